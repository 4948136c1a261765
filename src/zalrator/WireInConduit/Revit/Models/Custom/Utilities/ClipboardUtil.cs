/*
 * Reads the clipboard's text as a table, the way spreadsheets copy cells: one row per line and one
 * cell per tab. The line break after the last row adds no empty row, and a clipboard without text
 * gives no rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace zalrator.WireInConduit.Revit.Models.Custom.Utilities
{
    public static class ClipboardUtil
    {
        public static List<List<String>> GetTable()
        {
            var text = Clipboard.GetText();
            if (text.Length == 0)
                return new List<List<String>>();
            var lines = text.Replace("\r\n", "\n").Split('\n').ToList();
            if (lines.Count > 1 && lines.Last().Length == 0)
                lines.RemoveAt(lines.Count - 1);
            return lines.Select(line => line.Split('\t').ToList()).ToList();
        }
    }
}
