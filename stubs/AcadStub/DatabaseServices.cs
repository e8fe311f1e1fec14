// Stand-in for the AutoCAD .NET API (Autodesk.AutoCAD.DatabaseServices): only the members eiutility calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using AcException = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct TypedValue
    {
        public TypedValue(int typeCode, object value) { TypeCode = (short)typeCode; Value = value; }
        public short TypeCode { get; }
        public object Value { get; }
    }

    public sealed class ResultBuffer : IEnumerable, IDisposable
    {
        readonly List<TypedValue> values = new List<TypedValue>();
        public ResultBuffer() { }
        public ResultBuffer(params TypedValue[] values) { this.values.AddRange(values); }
        public void Add(TypedValue value) => values.Add(value);
        public TypedValue[] AsArray() => values.ToArray();
        public IEnumerator GetEnumerator() => values.GetEnumerator();
        /// <summary>
        /// Dispose does nothing here, whereas AutoCAD frees the buffer's native memory.
        /// </summary>
        public void Dispose() { }
    }

    public struct ObjectId
    {
        internal ObjectId(long value) { Value = value; }
        internal long Value { get; }
        public static ObjectId Null => default(ObjectId);
        public bool IsNull => Value == 0;
        public static bool operator ==(ObjectId a, ObjectId b) => a.Value == b.Value;
        public static bool operator !=(ObjectId a, ObjectId b) => a.Value != b.Value;
        public override bool Equals(object obj) => obj is ObjectId o && o.Value == Value;
        public override int GetHashCode() => Value.GetHashCode();
        public override string ToString() => "(" + Value + ")";
    }

    public enum OpenMode { ForRead = 0, ForWrite = 1, ForNotify = 2 }

    public abstract class DBObject : IDisposable
    {
        public ObjectId ObjectId { get; internal set; }
        internal Database Database;
        public void Dispose() { }
    }

    public abstract class Entity : DBObject
    {
        public string Layer { get; set; }
    }

    public abstract class Curve : Entity
    {
        public abstract Point3d StartPoint { get; }
        public virtual double StartParam => 0.0;
        public abstract Vector3d GetFirstDerivative(double param);
        internal virtual bool Closed => false;
    }

    public class Line : Curve
    {
        public Line(Point3d start, Point3d end) { StartPoint = start; EndPoint = end; }
        public override Point3d StartPoint { get; }
        public Point3d EndPoint { get; }
        public double Length => StartPoint.DistanceTo(EndPoint);
        public override Vector3d GetFirstDerivative(double param) => EndPoint - StartPoint;
    }

    /// <summary>
    /// A polyline is never closed here, since it keeps Curve's false, so Region.CreateFromCurves
    /// skips it, while in AutoCAD a polyline with Closed set can bound a region.
    /// </summary>
    public class Polyline : Curve
    {
        readonly List<Point2d> vertices = new List<Point2d>();
        public Polyline() { }

        /// <summary>
        /// Only the point is kept: bulge and widths are ignored, so every segment is straight,
        /// while AutoCAD stores them and a nonzero bulge makes an arc.
        /// </summary>
        public void AddVertexAt(int index, Point2d pt, double bulge, double startWidth, double endWidth)
        {
            if (index < 0 || index > vertices.Count) throw new AcException(ErrorStatus.InvalidIndex);
            vertices.Insert(index, pt);
        }

        public int NumberOfVertices => vertices.Count;
        internal Point3d VertexAt(int i) => new Point3d(vertices[i].X, vertices[i].Y, 0.0);
        public double Length => Enumerable.Range(1, Math.Max(0, vertices.Count - 1)).Sum(i => VertexAt(i).DistanceTo(VertexAt(i - 1)));
        public override Point3d StartPoint => vertices.Count > 0 ? VertexAt(0) : throw new AcException(ErrorStatus.InvalidIndex);

        public override Vector3d GetFirstDerivative(double param)
        {
            if (vertices.Count < 2) throw new AcException(ErrorStatus.InvalidInput);
            int i = Math.Max(0, Math.Min(vertices.Count - 2, (int)Math.Floor(param)));
            return VertexAt(i + 1) - VertexAt(i);
        }
    }

    public class Circle : Curve
    {
        readonly Vector3d xAxis, yAxis;

        public Circle(Point3d center, Vector3d normal, double radius)
        {
            if (normal.Length < 1e-12 || !(radius > 0)) throw new AcException(ErrorStatus.InvalidInput);
            Center = center; Normal = normal.Unit(); Radius = radius;
            // The arbitrary-axis rule gives the circle's own x axis, where parameter 0 lies.
            Vector3d n = Normal;
            xAxis = (Math.Abs(n.X) < 1.0 / 64 && Math.Abs(n.Y) < 1.0 / 64 ? new Vector3d(0, 1, 0).Cross(n) : new Vector3d(0, 0, 1).Cross(n)).Unit();
            yAxis = n.Cross(xAxis);
        }

        public Point3d Center { get; }
        public Vector3d Normal { get; }
        public double Radius { get; }
        public override Point3d StartPoint => Center.Add(xAxis.Scale(Radius));
        public override Vector3d GetFirstDerivative(double param) =>
            new Vector3d(-Math.Sin(param) * xAxis.X + Math.Cos(param) * yAxis.X, -Math.Sin(param) * xAxis.Y + Math.Cos(param) * yAxis.Y,
                -Math.Sin(param) * xAxis.Z + Math.Cos(param) * yAxis.Z).Scale(Radius);
        internal override bool Closed => true;
    }

    public class Region : Entity
    {
        Region(Curve boundary) { Boundary = boundary; }

        // Stand-in only: the closed curve the region was made from, for tests to inspect.
        public Curve Boundary { get; }

        /// <summary>
        /// Each closed curve becomes one region on its own and open curves are dropped; AutoCAD can
        /// also join open curves that meet end to end into one loop.
        /// </summary>
        public static DBObjectCollection CreateFromCurves(DBObjectCollection curves)
        {
            if (curves == null || curves.Count == 0) throw new AcException(ErrorStatus.InvalidInput);
            var regions = new DBObjectCollection();
            foreach (DBObject o in curves)
                if (o is Curve c && c.Closed) regions.Add(new Region(c));
            if (regions.Count == 0) throw new AcException(ErrorStatus.InvalidInput, "eInvalidInput: no closed curve");
            return regions;
        }
    }

    public class Solid3d : Entity
    {
        public Solid3d() { }

        public void ExtrudeAlongPath(Region region, Curve path, double taperAngle)
        {
            if (region == null || path == null) throw new AcException(ErrorStatus.InvalidInput);
            Profile = region; Path = path; TaperAngle = taperAngle;
        }

        // Stand-in only (there is no geometry kernel): what the solid was swept from, for tests to inspect.
        public Region Profile { get; private set; }
        public Curve Path { get; private set; }
        public double TaperAngle { get; private set; }
    }

    public class DBObjectCollection : IEnumerable
    {
        readonly List<DBObject> items = new List<DBObject>();
        public int Add(DBObject value) { items.Add(value); return items.Count - 1; }
        public DBObject this[int index] => items[index];
        public int Count => items.Count;
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class BlockTableRecord : DBObject
    {
        internal readonly List<Entity> Entities = new List<Entity>();

        public ObjectId AppendEntity(Entity entity)
        {
            if (Database == null) throw new AcException(ErrorStatus.NotInDatabase);
            if (!entity.ObjectId.IsNull) throw new AcException(ErrorStatus.AlreadyInDb);
            if (string.IsNullOrEmpty(entity.Layer)) entity.Layer = Database.CurrentLayer;
            Database.Register(entity);
            Entities.Add(entity);
            Database.LastEntity = entity.ObjectId;
            Database.RaiseAppended(entity);
            return entity.ObjectId;
        }
    }

    public class BlockReference : Entity
    {
        internal BlockReference(string name, Point3d position) { Name = name; Position = position; }
        public string Name { get; }
        public Point3d Position { get; }
    }

    public delegate void ObjectEventHandler(object sender, ObjectEventArgs e);

    public class ObjectEventArgs : EventArgs
    {
        internal ObjectEventArgs(DBObject obj) { DBObject = obj; }
        public DBObject DBObject { get; }
    }

    public sealed class Database
    {
        static long lastId;
        readonly Dictionary<ObjectId, DBObject> objects = new Dictionary<ObjectId, DBObject>();
        internal readonly BlockTableRecord ModelSpace = new BlockTableRecord();
        internal string CurrentLayer = "0";
        internal ObjectId LastEntity;

        internal Database()
        {
            TransactionManager = new TransactionManager(this);
            Register(ModelSpace);
        }

        public TransactionManager TransactionManager { get; }
        public ObjectId CurrentSpaceId => ModelSpace.ObjectId;
        public event ObjectEventHandler ObjectAppended;
        public event ObjectEventHandler ObjectModified;

        internal IEnumerable<Entity> Entities => ModelSpace.Entities;

        internal void Register(DBObject obj)
        {
            obj.ObjectId = new ObjectId(Interlocked.Increment(ref lastId));
            obj.Database = this;
            objects[obj.ObjectId] = obj;
        }

        internal DBObject Open(ObjectId id)
        {
            if (id.IsNull) throw new AcException(ErrorStatus.NullObjectId);
            if (!objects.TryGetValue(id, out DBObject obj)) throw new AcException(ErrorStatus.UnknownHandle);
            return obj;
        }

        internal void RaiseAppended(DBObject obj) => ObjectAppended?.Invoke(this, new ObjectEventArgs(obj));
        internal void RaiseModified(DBObject obj) => ObjectModified?.Invoke(this, new ObjectEventArgs(obj));
    }

    public sealed class TransactionManager
    {
        readonly Database db;
        internal TransactionManager(Database db) { this.db = db; }
        public Transaction StartTransaction() => new Transaction(db);
        /// <summary>
        /// Mode and openErased are ignored, so any object opens and can be changed at once, while
        /// AutoCAD opens for the requested mode and throws when an object opened for read is
        /// changed.
        /// </summary>
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased) => db.Open(id);
    }

    // Plain: what the code opens and appends is in the database at once; Commit and Dispose keep it.
    public sealed class Transaction : IDisposable
    {
        readonly Database db;

        internal Transaction(Database db) { this.db = db; }

        /// <summary>
        /// Ignores mode just as TransactionManager.GetObject does.
        /// </summary>
        public DBObject GetObject(ObjectId id, OpenMode mode) => db.Open(id);

        /// <summary>
        /// Only the database is checked and the flag is ignored; the transaction tracks nothing.
        /// </summary>
        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
            if (obj.Database != db) throw new AcException(ErrorStatus.NotInDatabase);
        }

        public void Commit() { }

        public void Dispose() { }
    }
}
