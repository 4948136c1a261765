/*
 * Loads images embedded in the add-in assembly. The resource is found by the end of its manifest
 * name, ignoring case, so callers pass just the file name ("Select.png"). The image is decoded
 * fully and frozen, so the stream can close and the bitmap can cross threads.
 */
using System.Windows.Media.Imaging;
using ManifestResources;

namespace zalrator.Revit.UI
{
    public static class BitmapExtension
    {
        /// <summary>
        /// Returns null when the name is null or empty or no embedded resource ends with it.
        /// </summary>
        public static BitmapSource GetBitmapSource(this string resourceName)
        {
            if (string.IsNullOrEmpty(resourceName))
                return null;
            using (var stream = typeof(BitmapExtension).Assembly.OpenResourceStream(resourceName))
            {
                if (stream == null)
                    return null;
                var bitmap = new BitmapImage();
                bitmap.BeginInit();
                bitmap.CacheOption = BitmapCacheOption.OnLoad;
                bitmap.StreamSource = stream;
                bitmap.EndInit();
                bitmap.Freeze();
                return bitmap;
            }
        }
    }
}
