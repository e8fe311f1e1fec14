// Stand-in for the AutoCAD .NET API (Autodesk.AutoCAD.EditorInput): only the members eiutility calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AcadStub;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.EditorInput
{
    public enum PromptStatus { None = 5000, OK = 5100, Modeless = 5027, Other = 5028, Cancel = -5002, Error = -5001, Keyword = -5005 }

    public sealed class Editor
    {
        internal Editor(Document document) { Document = document; }

        public Document Document { get; }
        public event PromptEntityOptionsEventHandler PromptingForEntity;
        public event PromptEntityResultEventHandler PromptedForEntity;
        public event PointMonitorEventHandler PointMonitor;

        public void WriteMessage(string message, params object[] args) =>
            Bridge.Host?.Print(args == null || args.Length == 0 ? message : string.Format(message, args));

        /// <summary>
        /// Answers come from the host as text, not from a pick in a drawing; ESC or running out of
        /// answers gives Cancel, and an answer that picks nothing or a disallowed type asks again.
        /// </summary>
        public PromptEntityResult GetEntity(PromptEntityOptions options)
        {
            PromptingForEntity?.Invoke(this, new PromptEntityOptionsEventArgs(options));
            PromptEntityResult result = null;
            while (result == null)
            {
                string answer = Ask(options.Message);
                if (answer == null) { result = new PromptEntityResult(PromptStatus.Cancel, ObjectId.Null); break; }
                ObjectId id = Bridge.Host.Pick(Document, answer);
                if (id.IsNull) { WriteMessage("\nNothing selected."); continue; }
                if (!options.Allows(Document.Database.Open(id).GetType())) { WriteMessage(NewLine(options.RejectMessage)); continue; }
                result = new PromptEntityResult(PromptStatus.OK, id);
            }
            PromptedForEntity?.Invoke(this, new PromptEntityResultEventArgs(result));
            return result;
        }

        // A typed number, or two points "x,y[,z] x,y[,z]" whose distance is taken; empty or ESC cancels.
        public PromptDoubleResult GetDistance(string prompt)
        {
            while (true)
            {
                string answer = Ask(prompt);
                if (string.IsNullOrWhiteSpace(answer)) return new PromptDoubleResult(PromptStatus.Cancel, 0.0);
                if (double.TryParse(answer, NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
                    return new PromptDoubleResult(PromptStatus.OK, d);
                string[] pts = answer.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (pts.Length == 2 && TryParsePoint(pts[0], out Point3d a) && TryParsePoint(pts[1], out Point3d b))
                    return new PromptDoubleResult(PromptStatus.OK, a.DistanceTo(b));
                WriteMessage("\nRequires numeric distance or two points.");
            }
        }

        internal void RaisePointMonitor(InputPointContext context) => PointMonitor?.Invoke(this, new PointMonitorEventArgs(context));

        // The next answer, trimmed; null when there is none or it is ESC.
        static string Ask(string prompt)
        {
            string answer = Bridge.Host?.Ask(prompt)?.Trim();
            return answer == null || answer.Equals("ESC", StringComparison.OrdinalIgnoreCase) || answer.Contains('\x1b') ? null : answer;
        }

        static string NewLine(string s) => s != null && s.StartsWith("\n") ? s : "\n" + s;

        internal static bool TryParsePoint(string text, out Point3d point)
        {
            point = default(Point3d);
            string[] parts = text.Split(',');
            var c = new double[3];
            if (parts.Length < 2 || parts.Length > 3) return false;
            for (int i = 0; i < parts.Length; i++)
                if (!double.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out c[i])) return false;
            point = new Point3d(c[0], c[1], c[2]);
            return true;
        }
    }

    public class PromptEntityOptions
    {
        readonly List<KeyValuePair<Type, bool>> allowed = new List<KeyValuePair<Type, bool>>();

        public PromptEntityOptions(string message) { Message = message; }
        public string Message { get; set; }
        internal string RejectMessage { get; private set; }

        public void SetRejectMessage(string message) { RejectMessage = message; }

        public void AddAllowedClass(Type type, bool exactMatch)
        {
            if (RejectMessage == null) throw new Runtime.Exception(ErrorStatus.NotApplicable, "eNotApplicable: call SetRejectMessage first");
            allowed.Add(new KeyValuePair<Type, bool>(type, exactMatch));
        }

        internal bool Allows(Type type) => allowed.Count == 0 || allowed.Any(a => a.Value ? a.Key == type : a.Key.IsAssignableFrom(type));
    }

    public class PromptEntityResult
    {
        internal PromptEntityResult(PromptStatus status, ObjectId id) { Status = status; ObjectId = id; }
        public PromptStatus Status { get; }
        public ObjectId ObjectId { get; }
    }

    public class PromptDoubleResult
    {
        internal PromptDoubleResult(PromptStatus status, double value) { Status = status; Value = value; }
        public PromptStatus Status { get; }
        public double Value { get; }
    }

    public delegate void PromptEntityOptionsEventHandler(object sender, PromptEntityOptionsEventArgs e);
    public delegate void PromptEntityResultEventHandler(object sender, PromptEntityResultEventArgs e);
    public delegate void PointMonitorEventHandler(object sender, PointMonitorEventArgs e);

    public class PromptEntityOptionsEventArgs : EventArgs
    {
        internal PromptEntityOptionsEventArgs(PromptEntityOptions options) { Options = options; }
        public PromptEntityOptions Options { get; }
    }

    public class PromptEntityResultEventArgs : EventArgs
    {
        internal PromptEntityResultEventArgs(PromptEntityResult result) { Result = result; }
        public PromptEntityResult Result { get; }
    }

    public class PointMonitorEventArgs : EventArgs
    {
        internal PointMonitorEventArgs(InputPointContext context) { Context = context; }
        public InputPointContext Context { get; }
    }

    [Flags]
    public enum PointHistoryBits { DidNotPick = 0, ObjectSnapped = 0x200 }

    public class InputPointContext
    {
        readonly FullSubentityPath[] picked;

        internal InputPointContext(FullSubentityPath[] picked, PointHistoryBits history, Point3d computedPoint)
        {
            this.picked = picked; History = history; ComputedPoint = computedPoint;
        }

        public FullSubentityPath[] GetPickedEntities() => (FullSubentityPath[])picked.Clone();
        public PointHistoryBits History { get; }
        public Point3d ComputedPoint { get; }
    }

    public struct FullSubentityPath
    {
        readonly ObjectId[] ids;
        public FullSubentityPath(ObjectId[] objectIds) { ids = objectIds; }
        public ObjectId[] GetObjectIds() => (ObjectId[])(ids ?? new ObjectId[0]).Clone();
    }
}
