/*
 * Pulls geometry out of Revit elements and collects solids, lines and points from it. GetGeometry
 * reads geometry as the active view shows it. GetSolids and GetLines walk that tree and descend
 * into every nested GeometryInstance. The Instance helpers instead read geometry with default
 * options through GetInstances, and they look only at the first GeometryInstance's direct
 * children, without recursion. FindSymbolGeo walks each instance's symbol geometry using options
 * supplied by its caller.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace App
{
    internal static class GeometryExtensions
    {
        #region GeometryElement

        /// <summary>
        /// Geometry is read with the document's active view set on the options, so what comes back
        /// depends on which view is open when this runs.
        /// </summary>
        public static GeometryElement GetGeometry(this Element element)
        {
            Document doc = element.Document;
            Options options = new Options
            {
                View = doc.ActiveView
            };

            return element.get_Geometry(options);
        }

        /// <summary>
        /// Returns a flat list from a depth-first walk that drops zero-volume solids. An instance
        /// holding two solids and one empty solid yields two entries.
        /// </summary>
        public static List<Solid> GetSolids(this GeometryElement geoElement)
        {
            var solids = new List<Solid>();

            foreach (GeometryObject geoObj in geoElement)
            {
                // If Solid, add to List.
                if (geoObj is Solid solid && solid.Volume > 0)
                {
                    solids.Add(solid);
                }

                // Or If Instance, we need to call again.
                if (geoObj is GeometryInstance geoIns)
                {
                    // GetInstanceGeometry returns the instance's content already placed by its
                    // transform, so the recursive results share the caller's coordinates.
                    GeometryElement geoEle = geoIns.GetInstanceGeometry();
                    if (geoEle != null) solids.AddRange(GetSolids(geoEle));
                }
            }

            return solids;
        }

        /// <summary>
        /// Same walk as GetSolids but for Line objects only. Arcs and other curves are not
        /// collected, and lines with zero approximate length are skipped.
        /// </summary>
        public static List<Line> GetLines(this GeometryElement geoElement)
        {
            var lines = new List<Line>();

            foreach (GeometryObject geoObj in geoElement)
            {
                // If Line, add to List.
                if (geoObj is Line line && line.ApproximateLength > 0)
                {
                    lines.Add(line);
                }

                // Or If Instance, we need to call again.
                if (geoObj is GeometryInstance geoIns)
                {
                    GeometryElement geoEle = geoIns.GetInstanceGeometry();
                    if (geoEle != null) lines.AddRange(GetLines(geoEle));
                }
            }

            return lines;
        }

        #endregion GeometryElement

        #region Transform

        /// <summary>
        /// For each instance, takes solids from its symbol geometry and skips any without faces or
        /// edges. It then passes every face-mesh vertex and edge tessellation point through the
        /// instance transform.
        /// </summary>
        private static void FindSymbolGeo(Element element, Options options)
        {
            Autodesk.Revit.DB.GeometryElement geomElem = element.get_Geometry(options);
            foreach (GeometryObject geoObj in geomElem)
            {
                GeometryInstance geoInst = geoObj as GeometryInstance;
                if (null != geoInst)
                {
                    foreach (GeometryObject symbolObj in geoInst.SymbolGeometry)
                    {
                        Solid solid = symbolObj as Solid;
                        if (null == solid) continue;
                        if (solid.Faces.Size == 0 || solid.Edges.Size == 0) continue;
                        Transform solidTransform = geoInst.Transform;

                        foreach (Face face in solid.Faces)
                        {
                            Mesh mesh = face.Triangulate();
                            foreach (XYZ vertex in mesh.Vertices)
                            {
                                solidTransform.OfPoint(vertex);
                            }
                        }

                        foreach (Edge edge in solid.Edges)
                        {
                            IList<XYZ> points = edge.Tessellate();
                            foreach (XYZ point in points)
                            {
                                solidTransform.OfPoint(point);
                            }
                        }
                    }
                }
            }
        }

        #endregion Transform

        #region Instance

        /// <summary>
        /// The loop returns on its first pass, so only solids directly under the first
        /// GeometryInstance come back, unfiltered by volume. The result is null when the element
        /// has no instance.
        /// </summary>
        public static List<Solid> GetInstanceSolids(this Element element)
        {
            foreach (GeometryInstance geoIns in element.GetInstances())
            {
                return geoIns.GetInstanceGeometry().OfType<Solid>().ToList();
            }
            return null;
        }

        public static List<Line> GetInstanceLines(this Element element)
        {
            foreach (GeometryInstance geoIns in element.GetInstances())
            {
                return geoIns.GetInstanceGeometry().OfType<Line>().ToList();
            }
            return null;
        }

        /// <summary>
        /// A null from GetPoints passes straight through, so callers must test for null rather than
        /// an empty list.
        /// </summary>
        public static List<XYZ> GetPointCoordinates(this Element element)
        {
            List<Point> points = element.GetPoints();
            if (points == null) return null;
            return points.Select(point => point.Coord).ToList();
        }

        public static List<Point> GetPoints(this Element element)
        {
            foreach (GeometryInstance geoIns in element.GetInstances())
            {
                return geoIns.GetInstanceGeometry().OfType<Point>().ToList();
            }
            return null;
        }

        /// <summary>
        /// Uses default Options with no view, unlike GetGeometry, and lazily yields only top-level
        /// GeometryInstance objects; an element without geometry yields none.
        /// </summary>
        private static IEnumerable<GeometryInstance> GetInstances(this Element element)
        {
            Options options = new Options();
            return element.get_Geometry(options)?.OfType<GeometryInstance>() ?? Enumerable.Empty<GeometryInstance>();
        }

        #endregion Instance
    }
}
