// Stand-in for the AutoCAD .NET API (Autodesk.AutoCAD.ApplicationServices and its Core.Application): only the members eiutility calls.
using System;
using System.Collections.Generic;
using AcadStub;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public sealed class Document
    {
        readonly Dictionary<string, object> symbols = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal Document(string name)
        {
            Name = name;
            Database = new Database();
            Editor = new Editor(this);
        }

        public string Name { get; }
        public Database Database { get; }
        public Editor Editor { get; }
        public event LispWillStartEventHandler LispWillStart;
        public event CommandEventHandler CommandEnded;
        public event CommandEventHandler CommandCancelled;

        public object GetLispSymbol(string name) => symbols.TryGetValue(name, out object value) ? value : null;

        public void SetLispSymbol(string name, object value)
        {
            if (value == null) symbols.Remove(name); else symbols[name] = value;
        }

        /// <summary>
        /// Hands the string to the host, if there is one, and otherwise drops it; the three flags,
        /// which in AutoCAD decide activation and echoing of the command, are ignored here.
        /// </summary>
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand) => Bridge.Host?.Send(this, command);

        internal void RaiseLispWillStart(string firstLine) => LispWillStart?.Invoke(this, new LispWillStartEventArgs(firstLine));
        internal void RaiseCommandEnded(string name) => CommandEnded?.Invoke(this, new CommandEventArgs(name));
        internal void RaiseCommandCancelled(string name) => CommandCancelled?.Invoke(this, new CommandEventArgs(name));
    }

    public delegate void LispWillStartEventHandler(object sender, LispWillStartEventArgs e);
    public delegate void CommandEventHandler(object sender, CommandEventArgs e);
    public delegate void DocumentCollectionEventHandler(object sender, DocumentCollectionEventArgs e);

    public class LispWillStartEventArgs : EventArgs
    {
        internal LispWillStartEventArgs(string firstLine) { FirstLine = firstLine; }
        public string FirstLine { get; }
    }

    public class CommandEventArgs : EventArgs
    {
        internal CommandEventArgs(string globalCommandName) { GlobalCommandName = globalCommandName; }
        public string GlobalCommandName { get; }
    }

    public class DocumentCollectionEventArgs : EventArgs
    {
        internal DocumentCollectionEventArgs(Document document) { Document = document; }
        public Document Document { get; }
    }

    public sealed class DocumentCollection
    {
        internal readonly List<Document> Documents = new List<Document>();
        internal DocumentCollection() { }

        public Document MdiActiveDocument { get; internal set; }
        public event DocumentCollectionEventHandler DocumentCreated;

        internal void RaiseDocumentCreated(Document document) => DocumentCreated?.Invoke(this, new DocumentCollectionEventArgs(document));
    }

    public static class Application
    {
        public static DocumentCollection DocumentManager => Bridge.Documents;
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        public static DocumentCollection DocumentManager => Bridge.Documents;

        public static ResultBuffer Invoke(ResultBuffer args) =>
            Bridge.Host != null ? Bridge.Host.Invoke(args) : throw new InvalidOperationException("Application.Invoke: no AutoCAD host is running");
    }
}
