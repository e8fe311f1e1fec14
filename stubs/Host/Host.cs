// Stand-in for AutoCAD itself: owns the window thread, loads the plug-in, runs typed lines and answers the stand-in API's calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AcadStub;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using WinApp = System.Windows.Forms.Application;
using Exception = System.Exception;

namespace AcadHost
{
    public class Host : IDisposable, IHostBridge
    {
        /// <summary>
        /// This is a fixed pick and snap radius in drawing units, whereas AutoCAD sizes its pick
        /// box and aperture in screen pixels.
        /// </summary>
        const double Aperture = 1.0;
        /// <summary>
        /// Only these seven words act as built-in commands here, and any other word must name a
        /// loaded plug-in command, whereas AutoCAD itself knows hundreds of commands.
        /// </summary>
        static readonly string[] BuiltIns = { "NEW", "CLAYER", "LINE", "PLINE", "INSERT", "HOVER", "QUIT" };
        static readonly object gate = new object();
        static Host running;

        readonly Thread ui;
        Control invoker;
        ApplicationContext loop;
        readonly DocumentCollection docs = new DocumentCollection();
        int drawings;
        readonly StringBuilder transcript = new StringBuilder();   // everything printed; Run returns its slice
        readonly StringBuilder log = new StringBuilder();          // the same, emptied by TakeLog
        readonly Dictionary<string, MethodInfo> commands = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, MethodInfo> lispFunctions = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<(Document, Type), object> instances = new Dictionary<(Document, Type), object>();
        readonly List<IExtensionApplication> apps = new List<IExtensionApplication>();
        readonly Queue<string> sent = new Queue<string>();
        int depth;
        volatile bool stopped;

        public Queue<string> Input { get; } = new Queue<string>();
        public Func<string> ReadInput { get; set; }
        public TextWriter Echo { get; set; }
        public Exception LastError { get; private set; }
        public Document ActiveDocument => docs.MdiActiveDocument;
        internal bool HasQuit => stopped;

        public Host()
        {
            lock (gate)
            {
                if (running != null) throw new InvalidOperationException("acadhost: another Host is running in this process; dispose it first.");
                running = this;
            }
            Exception failure = null;
            using (var ready = new ManualResetEvent(false))
            {
                ui = new Thread(() =>
                {
                    try
                    {
                        try { WinApp.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException); } catch (InvalidOperationException) { }
                        invoker = new Control();
                        invoker.CreateControl();
                        IntPtr handle = invoker.Handle;
                        loop = new ApplicationContext();
                        WinApp.ThreadException += OnThreadException;
                    }
                    catch (Exception e) { failure = e; ready.Set(); return; }
                    ready.Set();
                    WinApp.Run(loop);
                    WinApp.ThreadException -= OnThreadException;
                    invoker.Dispose();
                }) { IsBackground = true, Name = "acadhost window thread" };
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                ready.WaitOne();
            }
            if (failure != null)
            {
                lock (gate) running = null;
                throw new InvalidOperationException("acadhost: the window thread could not start (no display? run under xvfb-run): " + failure.Message, failure);
            }
            Bridge.Documents = docs;
            Bridge.Host = this;
            docs.MdiActiveDocument = NewDocument();
        }

        // ---- public entry points -------------------------------------------------------------

        public void Load(string dllPath) => OnUi(() =>
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(dllPath));
            // Like NETLOAD, the plug-in's own folder serves the assemblies it brings along.
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                string file = Path.Combine(dir, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            Assembly asm = Assembly.LoadFrom(Path.GetFullPath(dllPath));
            Type[] types = asm.GetExportedTypes();
            foreach (Type t in types)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
                {
                    foreach (CommandMethodAttribute a in m.GetCustomAttributes<CommandMethodAttribute>()) commands[a.GlobalName] = m;
                    foreach (LispFunctionAttribute a in m.GetCustomAttributes<LispFunctionAttribute>()) lispFunctions[a.GlobalName] = m;
                }
            foreach (Type t in types.Where(t => t.IsClass && !t.IsAbstract && typeof(IExtensionApplication).IsAssignableFrom(t)))
            {
                var app = (IExtensionApplication)Activator.CreateInstance(t);
                apps.Add(app);
                app.Initialize();
            }
        });

        public string Run(string line) => Call(() =>
        {
            if (!AtLineStart) Append("\n");
            int start = transcript.Length;
            Scope(() => { Execute(line); return 0; });
            return transcript.ToString(start, transcript.Length - start);
        });

        public T OnUi<T>(Func<T> f) => Call(() => Scope(f));
        public void OnUi(Action a) => Call(() => Scope(() => { a(); return 0; }));
        // The instance AutoCAD loaded as the extension application, else the active document's.
        public object Instance(Type t) => Call(() => apps.FirstOrDefault(t.IsInstanceOfType) ?? InstanceOf(t));

        public string TakeLog()
        {
            lock (log) { string s = log.ToString(); log.Clear(); return s; }
        }

        public void Quit()
        {
            if (!stopped) Call(() => { QuitNow(); return 0; });
            if (Thread.CurrentThread != ui) ui.Join(5000);
        }

        public void Dispose() => Quit();

        // ---- the window thread ---------------------------------------------------------------

        T Call<T>(Func<T> f)
        {
            if (Thread.CurrentThread == ui) return f();
            if (stopped) throw new ObjectDisposedException(nameof(Host), "acadhost has quit");
            T result = default(T);
            ExceptionDispatchInfo error = null;
            invoker.Invoke((MethodInvoker)delegate
            {
                try { result = f(); } catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
            });
            error?.Throw();
            return result;
        }

        // Runs one action; when the outermost one finishes, the strings sent meanwhile are run.
        T Scope<T>(Func<T> f)
        {
            depth++;
            try { return f(); }
            finally { if (--depth == 0) Drain(); }
        }

        void Drain()
        {
            depth++;
            try
            {
                while (sent.Count > 0 && !stopped)
                {
                    string s = sent.Dequeue().TrimStart('\x1b').Trim();   // leading escapes only cancel
                    // A sent string that names no known command or LISP function is dropped
                    // without any message, where AutoCAD would report an unknown command.
                    if (s.Length > 0 && IsKnown(s)) Execute(s);
                }
            }
            finally { depth--; }
        }

        bool IsKnown(string line)
        {
            if (line.StartsWith("("))
            {
                string fn = new string(line.Skip(1).SkipWhile(char.IsWhiteSpace).TakeWhile(c => !char.IsWhiteSpace(c) && "()'\"".IndexOf(c) < 0).ToArray());
                return lispFunctions.ContainsKey(fn) || fn.Equals("setq", StringComparison.OrdinalIgnoreCase) || fn.Equals("entlast", StringComparison.OrdinalIgnoreCase);
            }
            string word = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)[0];
            return commands.ContainsKey(word) || BuiltIns.Contains(word.ToUpperInvariant());
        }

        void OnThreadException(object sender, ThreadExceptionEventArgs e) => Report(e.Exception);

        void QuitNow()
        {
            if (stopped) return;
            foreach (IExtensionApplication app in apps)
            {
                try { app.Terminate(); } catch (Exception e) { Report(e); }
            }
            foreach (Form f in WinApp.OpenForms.Cast<Form>().ToArray()) f.Dispose();
            stopped = true;
            loop.ExitThread();
            if (Bridge.Host == this) { Bridge.Host = null; Bridge.Documents = null; }
            lock (gate) running = null;
        }

        // ---- typed lines ---------------------------------------------------------------------

        void Execute(string line)
        {
            try { Dispatch(line); }
            catch (Exception e) { Report(e); }
        }

        void Report(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            LastError = e;
            Line(e is LispError ? "; error: " + e.Message : "; error: " + e.GetType().FullName + ": " + e.Message);
        }

        void Dispatch(string line)
        {
            line = line.Trim();
            if (line.Length == 0) return;
            if (line[0] == '(')
            {
                object expr = LispReader.ReadAll(line);
                ActiveDocument.RaiseLispWillStart(line);
                Line(LispValues.Format(Eval(expr)));
                return;
            }
            if (line[0] == '!')
            {
                Line(LispValues.Format(ActiveDocument.GetLispSymbol(line.Substring(1).Trim())));
                return;
            }
            bool cancelled = line.IndexOf('\x1b') >= 0;
            List<string> words = line.Replace('\x1b', ' ').Split((char[])null, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (words.Count == 0) return;
            string typed = words[0], name = typed.ToUpperInvariant();
            words.RemoveAt(0);
            if (words.Count > 0 && words[words.Count - 1].Equals("ESC", StringComparison.OrdinalIgnoreCase))
            {
                cancelled = true;
                words.RemoveAt(words.Count - 1);
            }
            Document doc = ActiveDocument;
            switch (name)
            {
                case "NEW":
                    Document created = NewDocument();
                    docs.RaiseDocumentCreated(created);
                    docs.MdiActiveDocument = created;
                    return;
                case "CLAYER":
                    if (words.Count == 0) Line(doc.Database.CurrentLayer); else doc.Database.CurrentLayer = words[0];
                    return;
                case "LINE": DrawLine(doc, words, cancelled); return;
                case "PLINE": DrawPolyline(doc, words, cancelled); return;
                case "INSERT": Insert(doc, words); return;
                // HOVER is not an AutoCAD command; it stands in for moving the cursor and raises
                // PointMonitor once for the given point.
                case "HOVER": Hover(doc, words); return;
                case "QUIT": QuitNow(); return;
            }
            if (!commands.TryGetValue(name, out MethodInfo m))
            {
                Line("Unknown command \"" + typed + "\".");
                return;
            }
            try { m.Invoke(m.IsStatic ? null : InstanceOf(m.DeclaringType), null); }
            catch
            {
                doc.RaiseCommandCancelled(name);
                throw;
            }
            doc.RaiseCommandEnded(name);
        }

        // Like AutoCAD: instance commands and LISP functions run on one instance of their class per
        // document, made on first use; the extension application has its own.
        object InstanceOf(Type t)
        {
            if (!instances.TryGetValue((ActiveDocument, t), out object o)) instances[(ActiveDocument, t)] = o = Activator.CreateInstance(t);
            return o;
        }

        Document NewDocument()
        {
            var d = new Document("Drawing" + ++drawings + ".dwg");
            docs.Documents.Add(d);
            return d;
        }

        // ---- LISP ----------------------------------------------------------------------------

        object Eval(object e)
        {
            switch (e)
            {
                case long l: return LispValues.Number(l);
                case Quoted q: return LispValues.Datum(q.Datum);
                case Symbol s:
                    if (s.Name.Equals("nil", StringComparison.OrdinalIgnoreCase)) return null;
                    if (s.Name.Equals("T", StringComparison.OrdinalIgnoreCase)) return true;
                    return ActiveDocument.GetLispSymbol(s.Name);
                case List<object> list:
                    if (list.Count == 0) return null;
                    if (!(list[0] is Symbol head)) throw new LispError("bad function: " + LispValues.Format(Eval(list[0])));
                    // Only setq and entlast are built into this evaluator, so every other AutoCAD
                    // LISP function must come from a loaded LispFunction method.
                    if (head.Name.Equals("setq", StringComparison.OrdinalIgnoreCase))
                    {
                        if (list.Count % 2 == 0) throw new LispError("too few arguments");
                        object value = null;
                        for (int i = 1; i < list.Count; i += 2)
                        {
                            if (!(list[i] is Symbol target)) throw new LispError("bad argument type: symbolp " + LispValues.Format(Eval(list[i])));
                            value = LispValues.ForSymbol(Eval(list[i + 1]));
                            ActiveDocument.SetLispSymbol(target.Name, value);
                        }
                        return value;
                    }
                    if (head.Name.Equals("entlast", StringComparison.OrdinalIgnoreCase))
                    {
                        ObjectId last = ActiveDocument.Database.LastEntity;
                        return last.IsNull ? null : (object)last;
                    }
                    if (!lispFunctions.TryGetValue(head.Name, out MethodInfo m)) throw new LispError("no function definition: " + head.Name.ToUpperInvariant());
                    var args = new ResultBuffer();
                    foreach (object arg in list.Skip(1)) LispValues.AddTo(args, Eval(arg));
                    return CallLisp(m, args);
                default: return e;   // strings and reals
            }
        }

        object CallLisp(MethodInfo m, ResultBuffer args)
        {
            object target = m.IsStatic ? null : InstanceOf(m.DeclaringType);
            try { return m.Invoke(target, m.GetParameters().Length == 0 ? null : new object[] { args }); }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        // ---- drawing ---------------------------------------------------------------------------

        static void Append(Database db, Entity entity)
        {
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
                space.AppendEntity(entity);
                tr.AddNewlyCreatedDBObject(entity, true);
                tr.Commit();
            }
        }

        bool Point(string word, out Point3d p)
        {
            if (Editor.TryParsePoint(word, out p)) return true;
            Line("Invalid point: " + word);
            return false;
        }

        void DrawLine(Document doc, List<string> words, bool cancelled)
        {
            Point3d? previous = null;
            foreach (string w in words)
            {
                if (!Point(w, out Point3d p)) { cancelled = true; break; }
                if (previous != null) Append(doc.Database, new Autodesk.AutoCAD.DatabaseServices.Line(previous.Value, p));
                previous = p;
            }
            End(doc, "LINE", cancelled);
        }

        // Like AutoCAD: the polyline is appended with its first segment, later vertices modify it.
        void DrawPolyline(Document doc, List<string> words, bool cancelled)
        {
            Polyline pline = null;
            Point3d? first = null;
            foreach (string w in words)
            {
                if (!Point(w, out Point3d p)) { cancelled = true; break; }
                if (first == null) { first = p; continue; }
                if (pline == null)
                {
                    pline = new Polyline();
                    pline.AddVertexAt(0, new Point2d(first.Value.X, first.Value.Y), 0, 0, 0);
                    pline.AddVertexAt(1, new Point2d(p.X, p.Y), 0, 0, 0);
                    Append(doc.Database, pline);
                }
                else
                {
                    pline.AddVertexAt(pline.NumberOfVertices, new Point2d(p.X, p.Y), 0, 0, 0);
                    doc.Database.RaiseModified(pline);
                }
            }
            End(doc, "PLINE", cancelled);
        }

        void Insert(Document doc, List<string> words)
        {
            if (words.Count != 2) { Line("; error: usage: INSERT blockname x,y"); return; }
            if (!Point(words[1], out Point3d p)) return;
            // The block name is not looked up in the block table, so an undefined name still gives
            // a reference, whereas AutoCAD reports a block it cannot find.
            Append(doc.Database, new BlockReference(words[0], p));
            End(doc, "INSERT", false);
        }

        static void End(Document doc, string command, bool cancelled)
        {
            if (cancelled) doc.RaiseCommandCancelled(command); else doc.RaiseCommandEnded(command);
        }

        void Hover(Document doc, List<string> words)
        {
            if (words.Count != 1) { Line("; error: usage: HOVER x,y[,z]"); return; }
            if (!Point(words[0], out Point3d p)) return;
            List<Hit> hits = Hits(doc.Database, p);
            Hit snap = hits.Where(h => h.Snap != null).OrderBy(h => h.SnapDistance).FirstOrDefault();
            var picked = hits.Select(h => new FullSubentityPath(new[] { h.Entity.ObjectId })).ToArray();
            doc.Editor.RaisePointMonitor(new InputPointContext(picked, snap != null ? PointHistoryBits.ObjectSnapped : PointHistoryBits.DidNotPick, snap?.Snap ?? p));
        }

        sealed class Hit
        {
            public Entity Entity;
            public double Distance;
            public Point3d? Snap;
            public double SnapDistance;
        }

        // Entities whose geometry passes within the aperture of p, nearest first, measured in plan (x, y).
        static List<Hit> Hits(Database db, Point3d p)
        {
            var hits = new List<Hit>();
            foreach (Entity e in db.Entities)
            {
                List<Point3d> vertices;
                switch (e)
                {
                    case Autodesk.AutoCAD.DatabaseServices.Line l: vertices = new List<Point3d> { l.StartPoint, l.EndPoint }; break;
                    case Polyline pl: vertices = Enumerable.Range(0, pl.NumberOfVertices).Select(pl.VertexAt).ToList(); break;
                    // A block reference is hit only near its insertion point, not along the
                    // geometry it displays as it would be in AutoCAD.
                    case BlockReference br: vertices = new List<Point3d> { br.Position }; break;
                    default: continue;
                }
                if (vertices.Count == 0) continue;
                double d = vertices.Count == 1 ? Plan(p, vertices[0]) : Enumerable.Range(1, vertices.Count - 1).Min(i => ToSegment(p, vertices[i - 1], vertices[i]));
                if (d > Aperture) continue;
                var hit = new Hit { Entity = e, Distance = d };
                Point3d nearest = vertices.OrderBy(v => Plan(p, v)).First();
                // Only vertices and insertion points are snapped to; AutoCAD's other object snap
                // modes, such as midpoint or intersection, have no counterpart here.
                if (Plan(p, nearest) <= Aperture) { hit.Snap = nearest; hit.SnapDistance = Plan(p, nearest); }
                hits.Add(hit);
            }
            return hits.OrderBy(h => h.Distance).ToList();
        }

        static double Plan(Point3d a, Point3d b) => Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));

        static double ToSegment(Point3d p, Point3d a, Point3d b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, len2 = dx * dx + dy * dy;
            double t = len2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len2));
            return Plan(p, new Point3d(a.X + t * dx, a.Y + t * dy, 0));
        }

        // ---- output and the stand-in API's calls --------------------------------------------------

        bool AtLineStart => transcript.Length == 0 || transcript[transcript.Length - 1] == '\n';

        void Append(string text)
        {
            lock (log) { transcript.Append(text); log.Append(text); }
            if (Echo != null) { Echo.Write(text); Echo.Flush(); }
        }

        void Line(string text)
        {
            if (!AtLineStart) Append("\n");
            Append(text + "\n");
        }

        // The exe's own lines (the echoed command line) and a final line end.
        internal void Mark(string text) => Line(text);
        internal void EndLine() { if (!AtLineStart) Append("\n"); }

        void IHostBridge.Print(string text)
        {
            if (string.IsNullOrEmpty(text)) return;
            text = text.Replace("\r\n", "\n");
            if (AtLineStart && text[0] == '\n') text = text.Substring(1);
            Append(text);
        }

        string IHostBridge.Ask(string prompt)
        {
            if (!AtLineStart) Append("\n");
            Append((prompt ?? "").Replace("\r\n", "\n").TrimStart('\n'));
            string answer = Input.Count > 0 ? Input.Dequeue() : ReadInput?.Invoke();
            Append((answer == null || answer.Trim().Equals("ESC", StringComparison.OrdinalIgnoreCase) || answer.Contains('\x1b') ? "*Cancel*" : answer) + "\n");
            return answer;
        }

        ObjectId IHostBridge.Pick(Document doc, string answer)
        {
            Database db = doc.Database;
            if (answer.Equals("last", StringComparison.OrdinalIgnoreCase) || answer.Replace(" ", "").Equals("(entlast)", StringComparison.OrdinalIgnoreCase))
                return db.LastEntity;
            if (answer.StartsWith("#") && long.TryParse(answer.Substring(1), out long n))
                return db.Entities.Select(e => e.ObjectId).FirstOrDefault(id => id.Value == n);
            if (Editor.TryParsePoint(answer, out Point3d p))
                return Hits(db, p).Select(h => h.Entity.ObjectId).FirstOrDefault();
            return ObjectId.Null;
        }

        ResultBuffer IHostBridge.Invoke(ResultBuffer args)
        {
            TypedValue[] values = args?.AsArray() ?? new TypedValue[0];
            Line("[invoke] " + LispValues.Format(LispValues.Items(values), rawIds: true));
            if (values.Length > 0 && values[0].Value is string fn && lispFunctions.TryGetValue(fn, out MethodInfo m))
                CallLisp(m, new ResultBuffer(values.Skip(1).ToArray()));
            // The called function's result is discarded and null is always returned, unlike
            // AutoCAD's Application.Invoke, which hands back the function's result.
            return null;
        }

        void IHostBridge.Send(Document doc, string text)
        {
            Line("[send] " + (text ?? "").Replace("\x1b", "^["));
            sent.Enqueue(text ?? "");
            // Sent from a window event outside any Run/OnUi (a real click): run it once that event is done.
            if (depth == 0 && !stopped) invoker.BeginInvoke((MethodInvoker)delegate { if (depth == 0) Drain(); });
        }
    }
}
