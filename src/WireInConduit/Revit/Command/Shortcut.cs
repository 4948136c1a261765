/*
 * Holds three comma-separated keystroke-sequence strings, assigned by the static constructor
 * before first use, which code in the same assembly may read or reassign.
 */
using Resources;

namespace WireInConduit.Revit.Command
{
    internal class Shortcut
    {
        static Shortcut()
        {
            LoadKey = "Alt+M,L,ENTER";
            ConnectKey = "Alt+m,w,c";
            MaterialKey = "Alt+M,M,ENTER";
        }

        public static string ConnectKey { get; internal set; }
        public static string MaterialKey { get; internal set; }
        public static string LoadKey { get; internal set; }
    }
}
