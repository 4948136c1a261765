/*
 * Holds the unit type, display unit, symbol and rounding accuracy that SetTheUnit applies to
 * format options.
 */
using Autodesk.Revit.DB;

namespace zalrator.WireInConduit.Extensions.Parameters
{
    public class UnitSymbol
    {
        private UnitType unitType;
        private DisplayUnitType displayUnitType;
        private UnitSymbolType unitSymbolType;

        public UnitType Spec { get { return this.unitType; } set { this.unitType = value; } }
        public DisplayUnitType Unit { get { return this.displayUnitType; } set { this.displayUnitType = value; } }
        public UnitSymbolType Symbol { get { return this.unitSymbolType; } set { this.unitSymbolType = value; } }
        /// <summary>
        /// Accuracy defaults to 1 when not set. It becomes FormatOptions.Accuracy, so 0.01 rounds
        /// to hundredths and 1 rounds to whole units.
        /// </summary>
        private double accuracy = 1;
        public double Accuracy { get { return this.accuracy; } set { this.accuracy = value; } }

        public UnitSymbol()
        {

        }
    }
}
