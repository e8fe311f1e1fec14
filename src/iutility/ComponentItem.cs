/*
 * One size entry of a palette list. ItemString is the colon-separated form that the palette shows
 * and stores; the other texts are its parts. Id ties each list view row (its Tag) to the entry.
 */
using System;
using System.Collections.Generic;

namespace iutility
{
    public class ComponentItem
    {
        public string ItemString { get; set; }
        public string DrawMode { get; set; }
        public string Dimension { get; set; }
        public string Position { get; set; }
        public string Alignment { get; set; }
        public string Beskrivning { get; set; }
        public int SequenceNumber { get; set; }
        /// <summary>
        /// Every new item gets its own Id, since nothing else assigns one and rows find their item by it.
        /// </summary>
        public Guid Id { get; set; } = Guid.NewGuid();
    }

    /// <summary>
    /// The XML form of one size list in components.xml and in export files: the kind, the draw mode
    /// and the item strings.
    /// </summary>
    public class Component3D
    {
        public string ComponentType { get; set; }
        public string Drawmode { get; set; }
        public List<string> List { get; set; }
    }

    public class Component3DList
    {
        public List<Component3D> Components { get; set; }
    }
}
