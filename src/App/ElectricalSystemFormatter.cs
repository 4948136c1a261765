/*
 * Texts of a circuit for its rows: its name (the circuit number), the phases of the panel slots it
 * takes and its wire size.
 */
using System.Linq;
using Autodesk.Revit.DB.Electrical;

namespace App
{
    internal static class ElectricalSystemFormatter
    {
        public static string GetName(ElectricalSystem electricalSystem)
        {
            return electricalSystem.Name;
        }

        /// <summary>
        /// Panel slots are fed in pairs, so slots 1 and 2 are on phase A, 3 and 4 on B, 5 and 6 on
        /// C, then A again: a circuit on slots 1,3,5 gives "ABC". A circuit without slots gives "".
        /// </summary>
        public static string Phases(this ElectricalSystem electricalSystem)
        {
            return string.Concat(electricalSystem.Name.Split(',')
                .Select(slot => int.TryParse(slot.Trim(), out int number) && number > 0 ? "ABC"[(number - 1) / 2 % 3].ToString() : string.Empty));
        }

        public static string GetWireSize(ElectricalSystem electricalSystem)
        {
            return electricalSystem.WireSizeString;
        }
    }
}
