// Stand-in for AutoCAD's LISP reader and printer: just enough to type (function args...) lines into acadhost.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace AcadHost
{
    internal sealed class Symbol
    {
        public Symbol(string name) { Name = name; }
        public string Name { get; }
    }

    internal sealed class Quoted
    {
        public Quoted(object datum) { Datum = datum; }
        public object Datum { get; }
    }

    internal sealed class LispError : System.Exception
    {
        public LispError(string message) : base(message) { }
    }

    // Reads one expression: lists, 'quote, "strings", integers (long), reals (double) and symbols.
    internal sealed class LispReader
    {
        readonly string s;
        int i;

        LispReader(string text) { s = text; }

        public static object ReadAll(string text)
        {
            var r = new LispReader(text);
            object e = r.Read();
            r.SkipSpace();
            if (r.i < r.s.Length) throw new LispError("extra cdrs in dotted pair on input");
            return e;
        }

        void SkipSpace() { while (i < s.Length && char.IsWhiteSpace(s[i])) i++; }

        object Read()
        {
            SkipSpace();
            if (i >= s.Length) throw new LispError("malformed list on input");
            char c = s[i];
            if (c == '(')
            {
                i++;
                var list = new List<object>();
                while (true)
                {
                    SkipSpace();
                    if (i >= s.Length) throw new LispError("malformed list on input");
                    if (s[i] == ')') { i++; return list; }
                    list.Add(Read());
                }
            }
            if (c == ')') throw new LispError("extra right paren on input");
            if (c == '\'') { i++; return new Quoted(Read()); }
            if (c == '"')
            {
                var sb = new StringBuilder();
                for (i++; i < s.Length && s[i] != '"'; i++)
                {
                    if (s[i] == '\\' && i + 1 < s.Length)
                    {
                        char n = s[++i];
                        // Only \n, \t and \e are translated; any other escaped character is kept
                        // literally, so \r and octal escapes, which AutoCAD LISP understands, come
                        // out as plain characters.
                        sb.Append(n == 'n' ? '\n' : n == 't' ? '\t' : n == 'e' ? '\x1b' : n);
                    }
                    else sb.Append(s[i]);
                }
                if (i >= s.Length) throw new LispError("malformed string on input");
                i++;
                return sb.ToString();
            }
            int start = i;
            while (i < s.Length && !char.IsWhiteSpace(s[i]) && "()'\"".IndexOf(s[i]) < 0) i++;
            string atom = s.Substring(start, i - start);
            if (long.TryParse(atom, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long l)) return l;
            if (double.TryParse(atom, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) return d;
            return new Symbol(atom);
        }
    }

    internal static class LispValues
    {
        // Turns a number read from the line into the type AutoCAD hands over: short, else int, else double.
        public static object Number(long l) =>
            l >= short.MinValue && l <= short.MaxValue ? (object)(short)l : l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : (double)l;

        // A quoted datum as a value: lists stay lists, nil is null, T is true.
        public static object Datum(object d)
        {
            switch (d)
            {
                case long l: return Number(l);
                case Symbol sym when sym.Name.Equals("nil", StringComparison.OrdinalIgnoreCase): return null;
                case Symbol sym when sym.Name.Equals("T", StringComparison.OrdinalIgnoreCase): return true;
                case List<object> list: return list.Select(Datum).ToList();
                case Quoted q: return Datum(q.Datum);
                default: return d;
            }
        }

        public static void AddTo(ResultBuffer rb, object v)
        {
            switch (v)
            {
                case null: rb.Add(new TypedValue((int)LispDataType.Nil, null)); break;
                case bool b: rb.Add(b ? new TypedValue((int)LispDataType.T_atom, null) : new TypedValue((int)LispDataType.Nil, null)); break;
                case string s: rb.Add(new TypedValue((int)LispDataType.Text, s)); break;
                case short n: rb.Add(new TypedValue((int)LispDataType.Int16, n)); break;
                case int n: rb.Add(new TypedValue((int)LispDataType.Int32, n)); break;
                case double n: rb.Add(new TypedValue((int)LispDataType.Double, n)); break;
                case ObjectId id: rb.Add(new TypedValue((int)LispDataType.ObjectId, id)); break;
                case Point3d p: rb.Add(new TypedValue((int)LispDataType.Point3d, p)); break;
                case Point2d p: rb.Add(new TypedValue((int)LispDataType.Point2d, p)); break;
                case Symbol sym: rb.Add(new TypedValue((int)LispDataType.Text, sym.Name)); break;
                case TypedValue tv: rb.Add(tv); break;
                case ResultBuffer inner: foreach (TypedValue tv in inner) rb.Add(tv); break;
                case List<object> list:
                    rb.Add(new TypedValue((int)LispDataType.ListBegin, null));
                    foreach (object item in list) AddTo(rb, item);
                    rb.Add(new TypedValue((int)LispDataType.ListEnd, null));
                    break;
                default: rb.Add(new TypedValue((int)LispDataType.Text, v.ToString())); break;
            }
        }

        // The value (setq) stores: a list of 2 or 3 numbers is a point, another list a ResultBuffer.
        public static object ForSymbol(object v)
        {
            if (!(v is List<object> list)) return v;
            // Turning a two- or three-number list into a point differs from AutoCAD, where setq
            // keeps the list itself; here (setq a '(1 2)) stores the point (1.0 2.0 0.0).
            if ((list.Count == 2 || list.Count == 3) && list.All(IsNumber))
            {
                double[] c = list.Select(Convert.ToDouble).Concat(new[] { 0.0 }).ToArray();
                return new Point3d(c[0], c[1], c[2]);
            }
            var rb = new ResultBuffer();
            AddTo(rb, list);
            return rb;
        }

        static bool IsNumber(object o) => o is short || o is int || o is double;

        // AutoCAD-style printing: nil, T, "text", 12, 1.5, (1.0 2.0 3.0), <Entity name: 12>.
        // rawIds prints ObjectIds with ObjectId.ToString, as the [invoke] trace does.
        public static string Format(object v, bool rawIds = false)
        {
            switch (v)
            {
                case null: return "nil";
                case bool b: return b ? "T" : "nil";
                case string s: return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n").Replace("\x1b", "\\e") + "\"";
                case double d: return Real(d);
                case float f: return Real(f);
                case short _: case int _: case long _: return Convert.ToString(v, CultureInfo.InvariantCulture);
                // The entity name here shows the id's decimal Value, whereas AutoCAD prints a
                // hexadecimal address.
                case ObjectId id: return rawIds ? id.ToString() : "<Entity name: " + id.Value + ">";
                case Point3d p: return "(" + Real(p.X) + " " + Real(p.Y) + " " + Real(p.Z) + ")";
                case Point2d p: return "(" + Real(p.X) + " " + Real(p.Y) + ")";
                case Symbol sym: return sym.Name.ToUpperInvariant();
                case List<object> list: return "(" + string.Join(" ", list.Select(o => Format(o, rawIds))) + ")";
                case TypedValue tv: return Format(Value(tv), rawIds);
                case ResultBuffer rb:
                    List<object> items = Items(rb.AsArray());
                    return items.Count == 1 ? Format(items[0], rawIds) : Format(items, rawIds);
                default: return Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }

        static object Value(TypedValue tv) =>
            tv.TypeCode == (int)LispDataType.Nil ? null : tv.TypeCode == (int)LispDataType.T_atom ? (object)true : tv.Value;

        // Typed values back to nested lists (5016 ... 5017 become a List).
        public static List<object> Items(TypedValue[] values)
        {
            var stack = new Stack<List<object>>();
            var current = new List<object>();
            foreach (TypedValue tv in values)
            {
                if (tv.TypeCode == (int)LispDataType.ListBegin) { stack.Push(current); current = new List<object>(); }
                else if (tv.TypeCode == (int)LispDataType.ListEnd && stack.Count > 0) { List<object> done = current; current = stack.Pop(); current.Add(done); }
                else current.Add(Value(tv));
            }
            while (stack.Count > 0) { List<object> open = current; current = stack.Pop(); current.Add(open); }
            return current;
        }

        /// <summary>
        /// Reals print at full round-trip precision, whereas AutoCAD prints about six significant
        /// digits, so 3.14159265 appears here in full rather than as 3.14159.
        /// </summary>
        static string Real(double d) =>
            !double.IsInfinity(d) && !double.IsNaN(d) && Math.Floor(d) == d && Math.Abs(d) < 1e15 ? d.ToString("0.0", CultureInfo.InvariantCulture) : d.ToString("R", CultureInfo.InvariantCulture);
    }
}
