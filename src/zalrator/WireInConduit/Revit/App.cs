/*
 * The add-in's entry class; Revit loads it (its IExternalApplication side is added with the start).
 */
using System.Windows.Media.Imaging;
using zalrator.Revit.UI;

namespace zalrator.WireInConduit.Revit
{
    public class App
    {
        public static BitmapSource Icon() => Resource.WireInConduitLogo.GetBitmapSource();
    }
}
