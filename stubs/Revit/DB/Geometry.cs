/*
 * Stand-in for Revit's geometry types: only the members this add-in calls, directly or through the
 * stand-in's own code, doing real vector and matrix arithmetic. Geometry is whatever the caller
 * gives an element (solids, faces and edges are built from supplied data, not computed from
 * shapes).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        private const double Tolerance = 1e-9;

        public XYZ() : this(0, 0, 0) { }

        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static XYZ Zero => new XYZ(0, 0, 0);
        public static XYZ BasisX => new XYZ(1, 0, 0);
        public static XYZ BasisY => new XYZ(0, 1, 0);
        public static XYZ BasisZ => new XYZ(0, 0, 1);

        public static XYZ operator +(XYZ a, XYZ b) => new XYZ(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static XYZ operator -(XYZ a, XYZ b) => new XYZ(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static XYZ operator -(XYZ a) => new XYZ(-a.X, -a.Y, -a.Z);
        public static XYZ operator *(XYZ a, double s) => new XYZ(a.X * s, a.Y * s, a.Z * s);
        public static XYZ operator /(XYZ a, double s) => new XYZ(a.X / s, a.Y / s, a.Z / s);

        public XYZ CrossProduct(XYZ o) =>
            new XYZ(Y * o.Z - Z * o.Y, Z * o.X - X * o.Z, X * o.Y - Y * o.X);

        public double DotProduct(XYZ o) => X * o.X + Y * o.Y + Z * o.Z;

        public double GetLength() => Math.Sqrt(DotProduct(this));

        public bool IsZeroLength() => GetLength() < Tolerance;

        // A zero-length vector has no direction; it normalizes to zero rather than NaN.
        public XYZ Normalize() => IsZeroLength() ? Zero : this / GetLength();

        public double AngleTo(XYZ o) =>
            IsZeroLength() || o.IsZeroLength() ? 0 : Math.Atan2(CrossProduct(o).GetLength(), DotProduct(o));

        public double AngleOnPlaneTo(XYZ right, XYZ normal)
        {
            XYZ n = normal.Normalize();
            XYZ a = this - n * DotProduct(n);
            XYZ b = right - n * right.DotProduct(n);
            // Signed angle about n: sin from the triple product, cos from the dot product.
            double angle = Math.Atan2(a.CrossProduct(b).DotProduct(n), a.DotProduct(b));
            if (angle < 0) angle += 2 * Math.PI;
            return angle >= 2 * Math.PI ? 0 : angle;
        }

        public bool IsAlmostEqualTo(XYZ o) => (this - o).GetLength() < Tolerance;

        public override string ToString() => "(" + Format(X) + ", " + Format(Y) + ", " + Format(Z) + ")";

        private static string Format(double v)
        {
            string s = v.ToString("0.000000000", CultureInfo.InvariantCulture);
            return s == "-0.000000000" ? "0.000000000" : s;
        }
    }

    public class Transform
    {
        private Transform() : this(XYZ.Zero, XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ) { }

        private Transform(XYZ origin, XYZ bx, XYZ by, XYZ bz)
        {
            Origin = origin;
            BasisX = bx;
            BasisY = by;
            BasisZ = bz;
        }

        public XYZ Origin { get; set; }
        public XYZ BasisX { get; set; }
        public XYZ BasisY { get; set; }
        public XYZ BasisZ { get; set; }

        public static Transform Identity => new Transform();

        public static Transform CreateTranslation(XYZ v) =>
            new Transform(v, XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ);

        public static Transform CreateRotation(XYZ axis, double angle) =>
            CreateRotationAtPoint(axis, angle, XYZ.Zero);

        public static Transform CreateRotationAtPoint(XYZ axis, double angle, XYZ origin)
        {
            if (axis.IsZeroLength()) throw new ArgumentException("Rotation axis has zero length.", nameof(axis));
            XYZ k = axis.Normalize();
            double c = Math.Cos(angle), s = Math.Sin(angle);
            // Rodrigues: v' = v cos + (k x v) sin + k (k.v)(1 - cos).
            XYZ Rotate(XYZ v) => v * c + k.CrossProduct(v) * s + k * (k.DotProduct(v) * (1 - c));
            var r = new Transform(XYZ.Zero, Rotate(XYZ.BasisX), Rotate(XYZ.BasisY), Rotate(XYZ.BasisZ));
            r.Origin = origin - r.OfVector(origin);
            return r;
        }

        public XYZ OfPoint(XYZ p) => Origin + OfVector(p);

        public XYZ OfVector(XYZ v) => BasisX * v.X + BasisY * v.Y + BasisZ * v.Z;

        public double Determinant => BasisX.DotProduct(BasisY.CrossProduct(BasisZ));

        public Transform Inverse
        {
            get
            {
                double det = Determinant;
                if (Math.Abs(det) < 1e-12) throw new InvalidOperationException("Transform is not invertible.");
                // Rows of the inverse matrix are the pairwise cross products of the basis columns / det.
                XYZ r0 = BasisY.CrossProduct(BasisZ) / det;
                XYZ r1 = BasisZ.CrossProduct(BasisX) / det;
                XYZ r2 = BasisX.CrossProduct(BasisY) / det;
                var inv = new Transform(XYZ.Zero,
                    new XYZ(r0.X, r1.X, r2.X), new XYZ(r0.Y, r1.Y, r2.Y), new XYZ(r0.Z, r1.Z, r2.Z));
                inv.Origin = -inv.OfVector(Origin);
                return inv;
            }
        }

        public Transform Multiply(Transform right) =>
            new Transform(OfPoint(right.Origin), OfVector(right.BasisX), OfVector(right.BasisY), OfVector(right.BasisZ));

        public static Transform operator *(Transform left, Transform right) => left.Multiply(right);
    }

    public abstract class GeometryObject
    {
        internal abstract GeometryObject Transformed(Transform t);
    }

    public class GeometryElement : GeometryObject, IEnumerable<GeometryObject>
    {
        private readonly List<GeometryObject> objects;

        public GeometryElement(IEnumerable<GeometryObject> objects)
        {
            if (objects == null) throw new ArgumentNullException(nameof(objects));
            this.objects = objects.ToList();
        }

        public IEnumerator<GeometryObject> GetEnumerator() => objects.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        internal override GeometryObject Transformed(Transform t) =>
            new GeometryElement(objects.Select(o => o.Transformed(t)));
    }

    public class GeometryInstance : GeometryObject
    {
        public GeometryInstance(GeometryElement symbolGeometry, Transform transform)
        {
            SymbolGeometry = symbolGeometry ?? throw new ArgumentNullException(nameof(symbolGeometry));
            Transform = transform ?? Transform.Identity;
        }

        public Transform Transform { get; }
        public GeometryElement SymbolGeometry { get; }

        public GeometryElement GetInstanceGeometry() => (GeometryElement)SymbolGeometry.Transformed(Transform);

        internal override GeometryObject Transformed(Transform t) => new GeometryInstance(SymbolGeometry, t * Transform);
    }

    public class Point : GeometryObject
    {
        private Point(XYZ coord) { Coord = coord; }

        public XYZ Coord { get; }

        public static Point Create(XYZ coord) => new Point(coord ?? throw new ArgumentNullException(nameof(coord)));

        internal override GeometryObject Transformed(Transform t) => new Point(t.OfPoint(Coord));
    }

    public abstract class Curve : GeometryObject
    {
        public abstract XYZ GetEndPoint(int index);
        public abstract double Length { get; }
        public virtual double ApproximateLength => Length;
        public abstract bool IsBound { get; }
    }

    public class Line : Curve
    {
        private readonly XYZ end;

        private Line(XYZ origin, XYZ end, XYZ direction)
        {
            Origin = origin;
            this.end = end;
            Direction = direction;
        }

        public XYZ Origin { get; }
        public XYZ Direction { get; }

        /// <summary>
        /// Only points closer than 1e-9 are refused here; Revit also refuses a line shorter than
        /// its short-curve tolerance.
        /// </summary>
        public static Line CreateBound(XYZ a, XYZ b)
        {
            if (a.IsAlmostEqualTo(b)) throw new ArgumentException("Line end points coincide.");
            return new Line(a, b, (b - a).Normalize());
        }

        public static Line CreateUnbound(XYZ origin, XYZ direction)
        {
            if (direction.IsZeroLength()) throw new ArgumentException("Line direction has zero length.", nameof(direction));
            return new Line(origin, null, direction.Normalize());
        }

        public override bool IsBound => end != null;

        public override double Length => IsBound ? (end - Origin).GetLength() : double.PositiveInfinity;

        public override XYZ GetEndPoint(int index)
        {
            if (!IsBound) throw new InvalidOperationException("An unbound line has no end points.");
            if (index == 0) return Origin;
            if (index == 1) return end;
            throw new ArgumentOutOfRangeException(nameof(index));
        }

        internal override GeometryObject Transformed(Transform t) =>
            IsBound ? CreateBound(t.OfPoint(Origin), t.OfPoint(end)) : CreateUnbound(t.OfPoint(Origin), t.OfVector(Direction));
    }

    public class Mesh : GeometryObject
    {
        public Mesh(IList<XYZ> vertices) { Vertices = vertices?.ToList() ?? new List<XYZ>(); }

        public IList<XYZ> Vertices { get; }

        internal override GeometryObject Transformed(Transform t) => new Mesh(Vertices.Select(t.OfPoint).ToList());
    }

    public class Face : GeometryObject
    {
        private readonly Mesh mesh;

        public Face(Mesh mesh) { this.mesh = mesh ?? new Mesh(null); }

        /// <summary>
        /// Returns the mesh given to the constructor rather than triangulating a surface as Revit
        /// does; a face built without a mesh gives an empty one.
        /// </summary>
        public Mesh Triangulate() => mesh;

        internal override GeometryObject Transformed(Transform t) => new Face((Mesh)mesh.Transformed(t));
    }

    public class Edge : GeometryObject
    {
        private readonly XYZ start, end;

        public Edge(XYZ start, XYZ end)
        {
            this.start = start;
            this.end = end;
        }

        /// <summary>
        /// Only the two end points are returned, so a curved edge comes back as a straight chord;
        /// Revit tessellates curved edges into many points.
        /// </summary>
        public IList<XYZ> Tessellate() => new List<XYZ> { start, end };

        internal override GeometryObject Transformed(Transform t) => new Edge(t.OfPoint(start), t.OfPoint(end));
    }

    public class FaceArray : ApiObjectSet<Face>
    {
        internal FaceArray(IEnumerable<Face> items) : base(items) { }
    }

    public class EdgeArray : ApiObjectSet<Edge>
    {
        internal EdgeArray(IEnumerable<Edge> items) : base(items) { }
    }

    public class Solid : GeometryObject
    {
        private readonly List<Face> faces;
        private readonly List<Edge> edges;

        /// <summary>
        /// The volume, faces and edges are stored as given and never derived from one another,
        /// whereas Revit computes them from the solid's shape. A null list becomes an empty one.
        /// </summary>
        public Solid(double volume, IList<Face> faces, IList<Edge> edges)
        {
            Volume = volume;
            this.faces = faces?.ToList() ?? new List<Face>();
            this.edges = edges?.ToList() ?? new List<Edge>();
        }

        public double Volume { get; }
        public FaceArray Faces => new FaceArray(faces);
        public EdgeArray Edges => new EdgeArray(edges);

        internal override GeometryObject Transformed(Transform t) =>
            new Solid(Volume * Math.Abs(t.Determinant),
                faces.Select(f => (Face)f.Transformed(t)).ToList(),
                edges.Select(e => (Edge)e.Transformed(t)).ToList());
    }

    public class BoundingBoxXYZ
    {
        public XYZ Min { get; set; } = XYZ.Zero;
        public XYZ Max { get; set; } = XYZ.Zero;
    }

    public class Outline
    {
        public Outline(XYZ min, XYZ max)
        {
            MinimumPoint = min ?? throw new ArgumentNullException(nameof(min));
            MaximumPoint = max ?? throw new ArgumentNullException(nameof(max));
        }

        public XYZ MinimumPoint { get; }
        public XYZ MaximumPoint { get; }

        public bool Intersects(Outline other, double tolerance) =>
            MinimumPoint.X <= other.MaximumPoint.X + tolerance && other.MinimumPoint.X <= MaximumPoint.X + tolerance
            && MinimumPoint.Y <= other.MaximumPoint.Y + tolerance && other.MinimumPoint.Y <= MaximumPoint.Y + tolerance
            && MinimumPoint.Z <= other.MaximumPoint.Z + tolerance && other.MinimumPoint.Z <= MaximumPoint.Z + tolerance;
    }

    public abstract class Location
    {
    }

    public class LocationPoint : Location
    {
        public LocationPoint(XYZ point, double rotation = 0)
        {
            Point = point ?? throw new ArgumentNullException(nameof(point));
            Rotation = rotation;
        }

        public XYZ Point { get; }
        public double Rotation { get; }
    }

    public class LocationCurve : Location
    {
        /// <summary>
        /// Nothing sets Curve in this stub, so it always reads null; in Revit a curve-based
        /// element's LocationCurve gives its curve and can be set.
        /// </summary>
        public Curve Curve { get; }
    }
}
