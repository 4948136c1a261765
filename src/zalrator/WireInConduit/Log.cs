/*
 * Writes a line to the console with the member, file and line it comes from.
 */
using System;

namespace zalrator.WireInConduit
{
    internal static class Log
    {
        public static void WriteLine(string message, string member, string file, int line)
        {
            Console.WriteLine("{0}({1}) {2}: {3}", file, line, member, message);
        }
    }
}
