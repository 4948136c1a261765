/*
 * Wire sizes and ampacities of a circuit, from its wire type: the in-use sizes of the wire type's
 * temperature rating, in the order they are stored. Revit gives a circuit the first of them whose
 * ampacity covers the circuit's rating, so choosing a size means setting the rating to its ampacity.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Electrical;

namespace zalrator.WireInConduit.Revit.Services
{
    public class WireAmpacityService
    {
        public IList<string> GetWireSizeHots(ElectricalSystem electricalSystem)
        {
            return GetWireSizes(electricalSystem).Select(size => size.Size).ToList();
        }

        /// <summary>
        /// The circuit's hot wire size, or "" when no size covers its rating.
        /// </summary>
        public string GetWireSizeHotOrCableSizeName(ElectricalSystem electricalSystem)
        {
            return GetWireSizes(electricalSystem).FirstOrDefault(size => size.Ampacity >= electricalSystem.Rating)?.Size ?? string.Empty;
        }

        /// <summary>
        /// The ampacity of the circuit's hot wire size; the circuits' neutral and ground wires take
        /// the same size, so the answer is the same for them.
        /// </summary>
        public double GetWireAmpacity(ElectricalSystem electricalSystem, bool hot)
        {
            return GetWireAmpacity(electricalSystem, GetWireSizeHotOrCableSizeName(electricalSystem));
        }

        /// <summary>
        /// The ampacity of the named size, or 0 when the wire type has no such size in use.
        /// </summary>
        public double GetWireAmpacity(ElectricalSystem electricalSystem, string name)
        {
            return GetWireSizes(electricalSystem).FirstOrDefault(size => size.Size == name)?.Ampacity ?? 0;
        }

        public void SetWireAmpacity(ElectricalSystem electricalSystem, string name)
        {
            electricalSystem.Rating = GetWireAmpacity(electricalSystem, name);
        }

        private static IEnumerable<WireSize> GetWireSizes(ElectricalSystem electricalSystem)
        {
            var wireSizes = electricalSystem.WireType?.TemperatureRating?.WireSizes;
            return wireSizes == null ? Enumerable.Empty<WireSize>() : wireSizes.Cast<WireSize>().Where(size => size.InUse);
        }
    }
}
