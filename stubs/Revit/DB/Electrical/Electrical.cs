/*
 * Stand-in for Revit's electrical API: circuits (ElectricalSystem) that take slots on the panel
 * they are connected to, wire types added with a material, a temperature rating and an insulation
 * (only the temperature rating, which holds the wire sizes, is kept), and the document's
 * ElectricalSetting that holds them. As in Revit, a circuit's hot wire is the smallest in-use size
 * of its wire type whose ampacity is at least the circuit's rating, and WireSizeString reports it
 * with the conductor counts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class MEPSystem : Element
    {
        protected MEPSystem(Document document, BuiltInCategory category) : base(document, category) { }

        public ElementSet Elements { get; } = new ElementSet();
    }
}

namespace Autodesk.Revit.DB.Electrical
{
    public enum ElectricalSystemType
    {
        PowerBalanced, PowerUnBalanced, ControlCircuit, Telephone, CommunicationCircuit,
        LightningProtection, Security, FireAlarm,
    }

    public class ElectricalSystem : MEPSystem
    {
        private ElectricalSystem(Document document, ElectricalSystemType systemType) : base(document, BuiltInCategory.OST_ElectricalCircuit)
        {
            SystemType = systemType;
        }

        /// <summary>A circuit of the given elements, not yet connected to a panel.</summary>
        public static ElectricalSystem Create(Document document, IList<ElementId> elementIds, ElectricalSystemType systemType)
        {
            var system = new ElectricalSystem(document, systemType);
            foreach (var id in elementIds) system.Elements.Insert(document.GetElement(id));
            return system;
        }

        public ElectricalSystemType SystemType { get; }

        /// <summary>The circuit number: the slots it takes on its panel, such as "1,3,5".</summary>
        public override string Name
        {
            get => Slots.Count == 0 ? "<unnamed>" : string.Join(",", Slots);
            set => throw new InvalidOperationException("A circuit is numbered by its panel.");
        }

        public string LoadName { get => Get(""); set => Set(value); }
        public FamilyInstance BaseEquipment => Get<FamilyInstance>();
        public WireType WireType { get => Get<WireType>(); set => Set(value); }
        public double Rating { get => Get(20d); set => Set(value > 0 ? value : throw new ArgumentException("The rating must be positive.")); }
        public int HotConductorsNumber { get => Get(PolesNumber); set => Set(value); }
        public int NeutralConductorsNumber { get => Get(1); set => Set(value); }
        public int GroundConductorsNumber { get => Get(1); set => Set(value); }

        /// <summary>Stand-in: set by the caller, where Revit computes it from the loads.</summary>
        public double ApparentCurrent { get => Get(0d); set => Set(value); }
        /// <summary>Stand-in: set by the caller, in feet, where Revit measures the wiring.</summary>
        public double Length { get => Get(0d); set => Set(value); }
        /// <summary>Stand-in: set by the caller, where Revit reads the connectors.</summary>
        public int PolesNumber { get => Get(1); set => Set(value); }

        private List<int> Slots => Get(new List<int>());

        /// <summary>Takes the lowest free slots s, s+2, ... on the panel, one per pole.</summary>
        public void SelectPanel(FamilyInstance panel)
        {
            if (panel.Category?.Id != new ElementId(BuiltInCategory.OST_ElectricalEquipment))
                throw new ArgumentException("The element is not electrical equipment.");
            if (BaseEquipment != null) DisconnectPanel();
            var taken = new FilteredElementCollector(Document).OfClass(typeof(ElectricalSystem)).Cast<ElectricalSystem>()
                .Where(s => s.BaseEquipment?.Id == panel.Id).SelectMany(s => s.Slots).ToList();
            var first = 1;
            while (Enumerable.Range(0, PolesNumber).Any(i => taken.Contains(first + 2 * i))) first++;
            Set(Enumerable.Range(0, PolesNumber).Select(i => first + 2 * i).ToList(), nameof(Slots));
            Set(panel, nameof(BaseEquipment));
        }

        public void DisconnectPanel()
        {
            Set(new List<int>(), nameof(Slots));
            Set<FamilyInstance>(null, nameof(BaseEquipment));
        }

        /// <summary>The hot wire size with the conductor counts, such as "3-10, 1-10 N, 1-10 G".</summary>
        public string WireSizeString
        {
            get
            {
                var size = WireType?.TemperatureRating?.WireSizes.Cast<WireSize>().FirstOrDefault(s => s.InUse && s.Ampacity >= Rating)?.Size;
                if (size == null) return "";
                var text = $"{HotConductorsNumber}-{size}";
                if (NeutralConductorsNumber > 0) text += $", {NeutralConductorsNumber}-{size} N";
                if (GroundConductorsNumber > 0) text += $", {GroundConductorsNumber}-{size} G";
                return text;
            }
        }
    }

    public class WireType : ElementType
    {
        internal WireType(Document document, string name) : base(document, name, BuiltInCategory.OST_Wire) { }

        public TemperatureRatingType TemperatureRating { get => Get<TemperatureRatingType>(); set => Set(value); }
    }

    public class WireMaterialType : ElementType
    {
        internal WireMaterialType(Document document, string name) : base(document, name) { }
    }

    public class TemperatureRatingType : ElementType
    {
        internal TemperatureRatingType(Document document, string name) : base(document, name) { }

        public WireSizeSet WireSizes { get; } = new WireSizeSet();

        public WireSize AddWireSize(string size, double ampacity, bool inUse = true)
        {
            var wireSize = new WireSize(size, ampacity, inUse);
            Document.Write(() => WireSizes.Items.Remove(wireSize));
            WireSizes.Insert(wireSize);
            return wireSize;
        }
    }

    public class InsulationType : ElementType
    {
        internal InsulationType(Document document, string name) : base(document, name) { }
    }

    public class WireSize
    {
        internal WireSize(string size, double ampacity, bool inUse)
        {
            Size = size;
            Ampacity = ampacity;
            InUse = inUse;
        }

        public string Size { get; }
        public double Ampacity { get; }
        public bool InUse { get; }
    }

    /// <summary>Wire sizes in the order they were added.</summary>
    public class WireSizeSet : ApiObjectSet<WireSize> { }

    public class WireTypeSet : ApiObjectSet<WireType> { }

    /// <summary>The document's electrical settings; what it adds needs an open transaction.</summary>
    public class ElectricalSetting
    {
        private readonly Document document;

        internal ElectricalSetting(Document document) { this.document = document; }

        public WireTypeSet WireTypes { get; } = new WireTypeSet();

        public WireMaterialType AddWireMaterialType(string name) => new WireMaterialType(document, name);

        public TemperatureRatingType AddTemperatureRatingType(WireMaterialType material, string name) => new TemperatureRatingType(document, name);

        public InsulationType AddInsulationType(TemperatureRatingType temperatureRating, string name) => new InsulationType(document, name);

        public WireType AddWireType(string name, WireMaterialType material, TemperatureRatingType temperatureRating, InsulationType insulation)
        {
            var type = new WireType(document, name) { TemperatureRating = temperatureRating };
            document.Write(() => WireTypes.Items.Remove(type));
            WireTypes.Insert(type);
            return type;
        }
    }

    /// <summary>A wire drawn in a view for a circuit.</summary>
    public class Wire : Element
    {
        public Wire(Document document, WireType wireType, ElectricalSystem circuit, View view) : base(document, BuiltInCategory.OST_Wire, view)
        {
            MEPSystem = circuit;
        }

        public ElectricalSystem MEPSystem { get; }
    }
}
