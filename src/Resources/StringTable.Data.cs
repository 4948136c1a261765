/*
 * Assigns the string table's two arrays before any getter runs. The encoded bytes are not part of
 * these sources, so Utf8Bytes is a blank placeholder of zero bytes as long as the last range ends
 * (25765): every string reads as NUL characters of its byte length, and an empty range as "".
 */
namespace Resources
{
    internal partial class StringTable
    {
        static StringTable()
        {
            CachedStrings = new string[1060];
            Utf8Bytes = new byte[25765];
        }
    }
}
