/*
 * Loads images embedded in the add-in assembly. The resource is found by the end of its manifest
 * name, ignoring case, so callers pass just the file name ("Select.png"). The image is decoded
 * fully and frozen, so the stream can close and the bitmap can cross threads.
 */
using System;
using System.Linq;
using System.Windows.Media.Imaging;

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
            var assembly = typeof(BitmapExtension).Assembly;
            var name = assembly.GetManifestResourceNames()
                .FirstOrDefault(n => n.EndsWith(resourceName, StringComparison.OrdinalIgnoreCase));
            if (name == null)
                return null;
            using (var stream = assembly.GetManifestResourceStream(name))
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
