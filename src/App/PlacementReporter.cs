/*
 * Prints an element's placement to the console without changing the model. It writes the location
 * rotation and, for family instances, many views of the transform: basis vectors, their angles to
 * the world axes, the bases mapped back through inverse transforms, and in-plane headings.
 * ReportElementPlacement does all the output. The private helpers turn transforms and vectors into
 * radian angles or convert radians to degrees.
 */
using Autodesk.Revit.DB;


namespace App
{
    internal static class PlacementReporter
    {
        public static void ReportElementPlacement(this Document doc, Element element)
        {
            XYZ point = new XYZ();
            double rotation = 0.5;
            {
                if (element.Location is LocationPoint locationPoint)
                {
                    point = locationPoint.Point;
                    // Rotation is wrapped into one turn before it is printed in degrees. A
                    // rotation of 7.0 rad becomes about 0.717 rad and prints as about 41.1, while
                    // a negative value keeps its sign because % does.
                    rotation = locationPoint.Rotation % (2 * System.Math.PI);
                    System.Console.WriteLine(string.Format("{0}", rotation.Degrees()));
                }

                if (element.Location is LocationCurve locationCurve)
                {
                    XYZ start = locationCurve.Curve.GetEndPoint(0);
                }

                if (element is FamilyInstance instance)
                {
                    Transform t = instance.GetTransform();
                    XYZ hand = instance.HandOrientation;
                    XYZ facing = instance.FacingOrientation;
                    XYZ origin = t.Origin;

                    System.Console.WriteLine(string.Format("{0}", t.BasisX));
                    System.Console.WriteLine(string.Format("{0}", t.BasisY));
                    System.Console.WriteLine(string.Format("{0}", t.BasisZ));

                    // Prints the three world-to-basis angles in radians, then the same triple
                    // treated as a vector and mapped through the inverse transform.
                    System.Console.WriteLine(string.Format("{0}", t.AngleXYZ()));
                    System.Console.WriteLine(string.Format("{0}", t.Inverse.OfVector(t.AngleXYZ())));

                    // tiltAxis is the axis Z cross BasisZ, and angle is the tilt between BasisZ and world
                    // Z, so rotating by angle about tiltAxis takes world Z onto BasisZ. For BasisZ = X, tiltAxis
                    // = Y and angle is 90 degrees. When BasisZ is parallel to Z, the axis has zero
                    // length and the block is skipped.
                    XYZ tiltAxis = t.BasisZ.CrossProduct(-XYZ.BasisZ);
                    double angle = t.BasisZ.AngleTo(XYZ.BasisZ);
                    if (!tiltAxis.IsZeroLength())
                    {
                        Transform r = Transform.CreateRotationAtPoint(tiltAxis, angle, XYZ.Zero);

                        System.Console.WriteLine(string.Format("{0}", r.BasisX));
                        System.Console.WriteLine(string.Format("{0}", r.BasisY));
                        System.Console.WriteLine(string.Format("{0}", r.BasisZ));

                        System.Console.WriteLine(string.Format("{0}", t.BasisX));
                        System.Console.WriteLine(string.Format("{0}", t.BasisY));
                        System.Console.WriteLine(string.Format("{0}", t.BasisZ));

                        System.Console.WriteLine(string.Format("{0}", r.BasisX.AngleTo(t.BasisY).Degrees()));
                        System.Console.WriteLine(string.Format("{0}", r.BasisX.AngleTo(t.BasisX).Degrees()));
                        System.Console.WriteLine(string.Format("{0}", r.BasisY.AngleTo(t.BasisY).Degrees()));

                        System.Console.WriteLine(string.Format("{0}", r.Inverse.OfVector(t.BasisX)));
                        System.Console.WriteLine(string.Format("{0}", r.Inverse.OfVector(t.BasisY)));
                        System.Console.WriteLine(string.Format("{0}", r.Inverse.OfVector(t.BasisZ)));

                        // For an orthonormal transform, r.Inverse undoes the tilt and lays BasisX
                        // and BasisY flat in the XY plane. Atan2 of their Y and X parts then gives
                        // each one's heading in degrees, from -180 to 180.
                        var flatBasisX = r.Inverse.OfVector(t.BasisX);
                        var flatBasisY = r.Inverse.OfVector(t.BasisY);
                        System.Console.WriteLine(string.Format("{0}", System.Math.Atan2(flatBasisX.Y, flatBasisX.X).Degrees()));
                        System.Console.WriteLine(string.Format("{0}", System.Math.Atan2(flatBasisY.Y, flatBasisY.X).Degrees()));
                    }

                    System.Console.WriteLine(string.Format("{0}", t.Inverse.OfVector(t.BasisX)));
                    System.Console.WriteLine(string.Format("{0}", t.Inverse.OfVector(t.BasisY)));
                    System.Console.WriteLine(string.Format("{0}", t.Inverse.OfVector(t.BasisZ)));

                    // AngleTo gives unsigned angles from 0 to 180 degrees, so turns of +90 and -90
                    // about Z print the same value.
                    System.Console.WriteLine(string.Format("{0}", XYZ.BasisX.AngleTo(t.BasisX).Degrees()));
                    System.Console.WriteLine(string.Format("{0}", XYZ.BasisY.AngleTo(t.BasisY).Degrees()));
                    System.Console.WriteLine(string.Format("{0}", XYZ.BasisZ.AngleTo(t.BasisZ).Degrees()));

                    var diagonal = new XYZ(1, 1, 0);

                    System.Console.WriteLine(string.Format("{0}", XYZ.BasisZ.CrossProduct(t.BasisZ)));
                    System.Console.WriteLine(string.Format("{0}", t.BasisZ.BasisAngleXYZ()));

                    System.Console.WriteLine(string.Format("{0}", t.BasisZ));
                    System.Console.WriteLine(string.Format("{0}", XYZ.BasisZ));
                    System.Console.WriteLine(string.Format("{0}", t.Inverse.OfVector(XYZ.BasisZ)));

                    System.Console.WriteLine(string.Format("{0}", t.BasisY));
                    System.Console.WriteLine(string.Format("{0}", t.BasisX));
                    System.Console.WriteLine(string.Format("{0}", XYZ.BasisX));
                    System.Console.WriteLine(string.Format("{0}", t.Inverse.OfVector(XYZ.BasisX)));

                    System.Console.WriteLine(string.Format("{0}", t.Inverse.OfVector(t.BasisX)));
                    System.Console.WriteLine(string.Format("{0}", t.Inverse.OfVector(t.BasisY)));
                    System.Console.WriteLine(string.Format("{0}", t.Inverse.OfVector(t.BasisZ)));

                    System.Console.WriteLine(string.Format("{0}", t.MappedXAngle()));
                    System.Console.WriteLine(string.Format("{0}", t.AngleXYZ()));

                    // AngleOnPlaneTo measures a sweep about the given normal from 0 to 360
                    // degrees, so unlike the AngleTo lines it tells the turning direction apart.
                    System.Console.WriteLine(string.Format("{0}", XYZ.BasisX.AngleOnPlaneTo(t.BasisX, t.BasisZ).Degrees()));
                    System.Console.WriteLine(string.Format("{0}", XYZ.BasisY.AngleOnPlaneTo(t.BasisY, t.BasisZ).Degrees()));
                    System.Console.WriteLine(string.Format("{0}", XYZ.BasisZ.AngleOnPlaneTo(t.BasisX, t.BasisY).Degrees()));
                    hand.AngleOnPlaneTo(t.BasisX, t.BasisZ);

                    Line line = Line.CreateUnbound(origin, t.BasisZ);
                }
            }
        }

        /// <summary>
        /// Maps world X through t's linear part and returns its angle to t.BasisX, in radians.
        /// </summary>
        private static double MappedXAngle(this Transform t)
        {
            return t.OfVector(XYZ.BasisX).AngleTo(t.BasisX);
        }

        /// <summary>
        /// Packs three unsigned radian angles into an XYZ used only as a triple: world X to BasisX,
        /// Y to BasisY and Z to BasisZ. A 90 degree turn about Z gives (pi/2, pi/2, 0).
        /// </summary>
        private static XYZ AngleXYZ(this Transform t)
        {
            double a = XYZ.BasisX.AngleTo(t.BasisX);
            double b = XYZ.BasisY.AngleTo(t.BasisY);
            double c = XYZ.BasisZ.AngleTo(t.BasisZ);
            return new XYZ(a, b, c);
        }

        /// <summary>
        /// Gives the direction angles of one vector to each world axis, in radians. For (1, 1, 0)
        /// they are pi/4, pi/4 and pi/2.
        /// </summary>
        private static XYZ BasisAngleXYZ(this XYZ vector)
        {
            double a = XYZ.BasisX.AngleTo(vector);
            double b = XYZ.BasisY.AngleTo(vector);
            double c = XYZ.BasisZ.AngleTo(vector);
            return new XYZ(a, b, c);
        }

        /// <summary>
        /// Converts radians to degrees, so pi/2 gives 90.
        /// </summary>
        private static double Degrees(this double radians)
        {
            return radians * 180 / System.Math.PI;
        }
    }
}
