/*
 * Geometry read from elements (solids and lines through nested instances, and the first instance's
 * own solids, lines and points) and the placement report printed for an element.
 */
using System;
using System.Globalization;
using System.Linq;
using App;
using Autodesk.Revit.DB;
using WireInConduit.Example;
using Xunit;

namespace zalrator.WireInConduit.Tests
{
    /// <summary>
    /// The class joins the console collection because Report captures Console.Out, so no other test
    /// in that collection prints into the captured lines while these run.
    /// </summary>
    [Collection(HelpersConsoleCollection.Name)]
    public class GeometryTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own model and its
        /// elements never meet another test's.
        /// </summary>
        private readonly StandInModel model = new StandInModel();

        private static Solid Solid(double volume) => new Solid(volume, null, null);

        /// <summary>
        /// Each line runs one unit along X from its start, and the tests tell lines apart only by
        /// that start point.
        /// </summary>
        private static Line Line(double x, double y, double z) => Autodesk.Revit.DB.Line.CreateBound(new XYZ(x, y, z), new XYZ(x + 1, y, z));

        private static GeometryElement Geometry(params GeometryObject[] objects) => new GeometryElement(objects);

        /// <summary>
        /// The instance moves its objects by x along X only, so Instance(10, Line(0, 1, 0)) puts
        /// that line's start at (10, 1, 0).
        /// </summary>
        private static GeometryInstance Instance(double x, params GeometryObject[] objects) =>
            new GeometryInstance(Geometry(objects), Transform.CreateTranslation(new XYZ(x, 0, 0)));

        private Element WithGeometry(params GeometryObject[] objects)
        {
            var element = new Element(model.Document, BuiltInCategory.OST_LightingFixtures);
            element.SetGeometry(Geometry(objects));
            return element;
        }

        /// <summary>
        /// The expected strings rely on XYZ.ToString printing each coordinate with nine decimals.
        /// </summary>
        private static string Start(Line line) => line.GetEndPoint(0).ToString();

        [Fact]
        public void SolidsAndLinesAreCollectedThroughNestedInstancesInPlace()
        {
            // Lines are reached through both instances: the nested shift of 10 plus the outer
            // shift of 100 moves the start (0, 1, 0) to (110, 1, 0).
            var nested = Instance(10, Solid(3), Solid(0), Line(0, 1, 0));
            var element = WithGeometry(Solid(2), Solid(0), Line(0, 0, 0), Point.Create(XYZ.Zero), Instance(100, nested, Line(0, 2, 0)));

            var geometry = element.GetGeometry();

            // Zero-volume solids and the point are dropped. Results keep object order, going into
            // each instance where it stands, so the nested instance's line comes before the outer
            // instance's own line.
            Assert.Equal(new[] { 2d, 3d }, geometry.GetSolids().Select(solid => solid.Volume));
            Assert.Equal(new[] { "(0.000000000, 0.000000000, 0.000000000)", "(110.000000000, 1.000000000, 0.000000000)", "(100.000000000, 2.000000000, 0.000000000)" },
                geometry.GetLines().Select(Start));
        }

        [Fact]
        public void InstanceHelpersLookOnlyAtTheFirstInstancesOwnObjects()
        {
            // Only the first instance counts here: its zero-volume solid is kept, its nested
            // instance at 5 is skipped, and the top-level objects and the second instance at 20
            // are ignored.
            var first = Instance(10, Solid(0), Solid(1), Line(0, 0, 0), Point.Create(new XYZ(1, 2, 3)), Instance(5, Solid(4), Line(0, 1, 0)));
            var element = WithGeometry(Solid(7), Line(0, 2, 0), first, Instance(20, Solid(5), Line(0, 3, 0)));
            var bare = WithGeometry(Solid(1), Line(0, 0, 0));

            Assert.Equal(new[] { 0d, 1d }, element.GetInstanceSolids().Select(solid => solid.Volume));
            Assert.Equal("(10.000000000, 0.000000000, 0.000000000)", Start(element.GetInstanceLines().Single()));
            Assert.Single(element.GetPoints());
            // The point (1, 2, 3) is moved by the first instance's shift of 10 to (11, 2, 3).
            Assert.Equal("(11.000000000, 2.000000000, 3.000000000)", element.GetPointCoordinates().Single().ToString());
            // An element with no instance and one with no geometry both give null, not an empty
            // list.
            foreach (var none in new[] { bare, new Element(model.Document, BuiltInCategory.OST_LightingFixtures) })
            {
                Assert.Null(none.GetInstanceSolids());
                Assert.Null(none.GetInstanceLines());
                Assert.Null(none.GetPoints());
                Assert.Null(none.GetPointCoordinates());
            }
        }

        /// <summary>
        /// The report is printed for a box family instance placed by the given transform, and the
        /// captured console lines are returned.
        /// </summary>
        private string[] Report(Transform placement)
        {
            var family = new Family(model.Document, "Box", BuiltInCategory.OST_LightingFixtures);
            var instance = new FamilyInstance(model.Document, new FamilySymbol(model.Document, family, "Box"), placement);
            return HelpersConsoleCollection.Lines(() => model.Document.ReportElementPlacement(instance));
        }

        /// <summary>
        /// Numbers are read with the current culture, which is the one double.ToString uses by
        /// default.
        /// </summary>
        private static double Number(string line) => double.Parse(line, CultureInfo.CurrentCulture);

        [Fact]
        public void PlacementReportPrintsTheRotationAndTheUprightTransform()
        {
            // A quarter turn about Z with origin (3, 4, 0) leaves the instance upright.
            var placement = Transform.CreateRotation(XYZ.BasisZ, Math.PI / 2);
            placement.Origin = new XYZ(3, 4, 0);
            // A plain element with a point location, not a family instance, prints a single line.
            var element = new Element(model.Document) { Location = new LocationPoint(XYZ.Zero, 7.0) };

            var lines = Report(placement);

            // An upright instance prints 29 lines.
            Assert.Equal(29, lines.Length);
            Assert.Equal(90, Number(lines[0]), 9);
            // The second line is the turned X axis: a quarter turn about Z sends (1, 0, 0) to (0,
            // 1, 0).
            Assert.Equal("(0.000000000, 1.000000000, 0.000000000)", lines[1]);
            // Rounding to nine places removes floating noise from the trigonometry before
            // comparing.
            Assert.Equal(new[] { 90d, 90d, 0d }, lines.Skip(9).Take(3).Select(line => Math.Round(Number(line), 9)));
            // A rotation past one turn is wrapped: 7 rad prints as about 41.07 degrees.
            Assert.Equal(41.07, Number(HelpersConsoleCollection.Lines(() => model.Document.ReportElementPlacement(element)).Single()), 2);
        }

        [Fact]
        public void PlacementReportOfATiltedInstanceAddsTheTiltBlock()
        {
            // A quarter turn about X tips the instance's Z axis over, so it is no longer upright.
            var lines = Report(Transform.CreateRotation(XYZ.BasisX, Math.PI / 2));

            // The tilt block adds 14 lines to the 29 of an upright report.
            Assert.Equal(43, lines.Length);
            Assert.Equal(new[] { "(1.000000000, 0.000000000, 0.000000000)", "(0.000000000, 0.000000000, 1.000000000)", "(0.000000000, -1.000000000, 0.000000000)" },
                lines.Skip(6).Take(3));
            Assert.Equal(new[] { 0d, 90d }, lines.Skip(18).Take(2).Select(line => Math.Round(Number(line), 9)));
        }
    }
}
