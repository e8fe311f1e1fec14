/*
 * The size lists shared by every palette, the data folder read from the settings, and the XML
 * reading and writing of components.xml and of export files.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace iutility
{
    public static class GblVal
    {
        public static List<ComponentItem> listsizes2d = new List<ComponentItem>();
        public static List<ComponentItem> listsizes3d = new List<ComponentItem>();
        public static List<ComponentItem> listsizesranna2d = new List<ComponentItem>();
        public static List<ComponentItem> listsizesranna3d = new List<ComponentItem>();
        public static List<ComponentItem> listsizestrade2d = new List<ComponentItem>();
        public static List<ComponentItem> listsizestrade3d = new List<ComponentItem>();
        public static List<ComponentItem> listsizesfbk2d = new List<ComponentItem>();
        public static List<ComponentItem> listsizesfbk3d = new List<ComponentItem>();
        public static List<ComponentItem> listsizesfbk2dtyp2 = new List<ComponentItem>();
        public static List<ComponentItem> listsizesfbk3dtyp2 = new List<ComponentItem>();
        public static List<ComponentItem> listsizesbox3d = new List<ComponentItem>();
        public static List<ComponentItem> listsizescyl3d = new List<ComponentItem>();
        public static List<ComponentItem> listsizesbox3df = new List<ComponentItem>();
        public static List<ComponentItem> listsizescyl3df = new List<ComponentItem>();
        public static List<ComponentItem> listsizespipe3d = new List<ComponentItem>();

        public static string AppPath;
        public static string configFilename;
        public static Component3DList Globalcomponents;

        /// <summary>
        /// Reads an XML file written by SerialiseObject; a missing file or one that is not of this
        /// type gives null.
        /// </summary>
        public static T DeserialiseObject<T>(string path) where T : class
        {
            // Checking first means a missing path returns before any stream or serializer is
            // created, so no FileNotFoundException is raised.
            if (!File.Exists(path))
            {
                return null;
            }
            try
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    // XmlSerializer reports malformed XML or a root element that does not match T
                    // as an InvalidOperationException, which the catch below turns into null; I/O
                    // and access errors are not caught and reach the caller.
                    return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                }
            }
            catch (System.InvalidOperationException)
            {
                return null;
            }
        }

        /// <summary>
        /// The serializer is built from the runtime type of obj, so the file can be read back only
        /// with DeserialiseObject&lt;T&gt; where T is that same type.
        /// </summary>
        public static void SerialiseObject(object obj, string path)
        {
            // File.Create truncates an existing file, so a previous export or components.xml at
            // this path is replaced completely.
            using (FileStream stream = File.Create(path))
            {
                new XmlSerializer(obj.GetType()).Serialize(stream, obj);
            }
        }

        /// <summary>
        /// Writes one Component3DList file with a Component3D for each kind label chosen in the
        /// export dialog, with the type keys that Initialize and importall route by.
        /// </summary>
        public static void Export(string path, List<string> labels)
        {
            // Components starts as an empty list so Add can append to it; if no label matches, the
            // file still gets written with an empty Components element.
            Component3DList export = new Component3DList { Components = new List<Component3D>() };
            foreach (string label in labels)
            {
                // Lower-casing makes the match ignore case, so "Stege 3D" becomes "stege 3d" and
                // exports listsizes3d with Drawmode "3d" and type "stege"; unknown labels are
                // skipped silently, and a repeated label adds the same list twice.
                switch (label.ToLower())
                {
                    case "stege 2d": Add(export, listsizes2d, "2d", "stege"); break;
                    case "stege 3d": Add(export, listsizes3d, "3d", "stege"); break;
                    case "ränna 2d": Add(export, listsizesranna2d, "2d", "ranna"); break;
                    case "ränna 3d": Add(export, listsizesranna3d, "3d", "ranna"); break;
                    case "trådstege 2d": Add(export, listsizestrade2d, "2d", "tradstege"); break;
                    case "trådstege 3d": Add(export, listsizestrade3d, "3d", "tradstege"); break;
                    case "fbk 2d typ1": Add(export, listsizesfbk2d, "2d", "fbk"); break;
                    case "fbk 3d typ1": Add(export, listsizesfbk3d, "3d", "fbk"); break;
                    case "fbk 2d typ2": Add(export, listsizesfbk2dtyp2, "2d", "fbk2"); break;
                    case "fbk 3d typ2": Add(export, listsizesfbk3dtyp2, "3d", "fbk2"); break;
                    case "rektangulär armatur": Add(export, listsizesbox3d, "3d", "c3dbox"); break;
                    case "rund armatur": Add(export, listsizescyl3d, "3d", "c3dcyl"); break;
                    case "rektangulärt hål": Add(export, listsizesbox3df, "3d", "c3dboxhole"); break;
                    case "cirkulärt hål": Add(export, listsizescyl3df, "3d", "c3dcylhole"); break;
                    case "rör": Add(export, listsizespipe3d, "3d", "c3dpipe"); break;
                }
            }
            // Serialisation happens after the loop, so the file is written once with all chosen
            // kinds, in the order the labels were given.
            SerialiseObject(export, path);
        }

        private static void Add(Component3DList export, List<ComponentItem> list, string drawmode, string type)
        {
            // Only ItemString survives export; Id, SequenceNumber and the split parts are dropped,
            // and ToList takes a snapshot so later list edits do not alter this Component3D.
            export.Components.Add(new Component3D { List = list.Select(v => v.ItemString).ToList(), Drawmode = drawmode, ComponentType = type });
        }
    }

    public static class ListViewItemExtensions
    {
        /// <summary>
        /// The size text of column 1 without the " (n)" that GetNumberOfItems appends to repeats.
        /// </summary>
        public static string GetSubItemFirst(this ListViewItem item)
        {
            // The pattern is anchored to the end, so "100x60 (2)" gives "100x60", while a "(2)"
            // elsewhere in the text stays; the row must have at least two subitems or the index
            // throws.
            return Regex.Replace(item.SubItems[1].Text, @" \(\d+\)$", string.Empty);
        }
    }
}
