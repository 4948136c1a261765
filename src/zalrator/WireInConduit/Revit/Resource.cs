/*
 * Names of the images embedded from Resources/Images. Each is the end of a manifest resource
 * name, to be loaded with GetBitmapSource.
 */
namespace zalrator.WireInConduit.Revit
{
    internal static class Resource
    {
        public const string WireInConduitLogo = "WireInConduitLogo.png";
        public const string Select = "Select.png";
        public const string Paint = "Paint.png";
        public const string Reset = "Reset.png";
        public const string Sync = "Sync.png";
    }
}
