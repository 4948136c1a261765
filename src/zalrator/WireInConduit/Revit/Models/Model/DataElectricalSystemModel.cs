/*
 * Wraps one Revit electrical circuit as an editable row, reading most values live from the circuit
 * and writing edits straight back to it. Each setter returns early when the value is unchanged.
 * Otherwise it captures any dependent value (Name or WireSize), applies the change, and then
 * reports the change with old and new values, dependent property first. Panels and wire types are
 * choice lists rebuilt from the document on every read. Tooltip and tint are fixed at
 * construction.
 */
using App;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using ManifestResources;
using zalrator.WireInConduit.Extensions;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace zalrator.WireInConduit.Revit.Models.Model
{
    public class DataElectricalSystemModel : BaseTransactionModel
    {
        private ElectricalSystem electricalSystem;
        private string toolTip;
        private string background;

        /// <summary>
        /// The tooltip starts as the load name, and the tint is chosen once from the system type.
        /// Neither is refreshed when the circuit is edited later.
        /// </summary>
        public DataElectricalSystemModel(ElectricalSystem electricalSystem)
        {
            SetDocument(electricalSystem.Document);
            this.electricalSystem = electricalSystem;
            this.WireType = electricalSystem.WireType;

            this.ToolTip = electricalSystem.LoadName;
            this.Background = this.GetBackground();
        }

        [DisplayName("Name")]
        [ReadOnly(true)]
        public string Name => ElectricalSystemFormatter.GetName(electricalSystem);

        [DisplayName("Panel")]
        [Browsable(true)]
        public FamilyInstance Panel
        {
            get => electricalSystem.BaseEquipment;
            // Name depends on the panel, so it is read before the switch and reported as changed
            // too. A null value disconnects the circuit from its panel instead of selecting one.
            set
            {
                var oldPanel = this.Panel;

                if (Equals(Panel, value)) return;

                var oldName = this.Name;
                if (value != null) electricalSystem.SelectPanel(value);
                else electricalSystem.DisconnectPanel();

                this.OnPropertyChanged(nameof(Name), oldName, this.Name);
                this.OnPropertyChanged(nameof(Panel), oldPanel, this.Panel);
            }
        }

        [DisplayName("PanelName")]
        [Browsable(false)]
        public string PanelName
        {
            // Yields null when the circuit has no panel.
            get => electricalSystem.BaseEquipment?.Name;
            // Renames the panel element itself through its panel-name parameter. The Name property
            // is not reported as changed here.
            set
            {
                var oldPanelName = this.PanelName;

                if (string.Equals(PanelName, value)) return;

                ParameterWriter.SetParameterValue(electricalSystem.BaseEquipment, BuiltInParameter.RBS_ELEC_PANEL_NAME, value);

                this.OnPropertyChanged(nameof(PanelName), oldPanelName, this.PanelName);
            }
        }

        [DisplayName("LoadName")]
        [Browsable(true)]
        public string LoadName
        {
            get => electricalSystem.LoadName;
            // Name depends on the load name, so its old value is captured before the write and
            // announced alongside LoadName.
            set
            {
                var oldLoadName = this.LoadName;

                if (string.Equals(LoadName, value)) return;

                var oldName = this.Name;
                electricalSystem.LoadName = value;

                this.OnPropertyChanged(nameof(Name), oldName, this.Name);
                this.OnPropertyChanged(nameof(LoadName), oldLoadName, this.LoadName);
            }
        }

        [DisplayName("System")]
        [ReadOnly(true)]
        public string System => GetSystemName();

        [DisplayName("WireType")]
        [Browsable(true)]
        public WireType WireType
        {
            get => electricalSystem.WireType;
            // Changing the wire type can change the reported wire size, so the size is captured
            // first and announced before WireType.
            set
            {
                var oldWireType = this.WireType;

                if (Equals(WireType, value)) return;

                var oldWireSize = this.WireSize;
                electricalSystem.WireType = value;

                this.OnPropertyChanged(nameof(WireSize), oldWireSize, this.WireSize);
                this.OnPropertyChanged(nameof(WireType), oldWireType, this.WireType);
            }
        }

        [ReadOnly(true)]
        [Browsable(false)]
        public IList<WireType> WireTypes => WireTypeCatalog.GetElectricalWireType(this.electricalSystem.Document.Settings.ElectricalSetting);

        [DisplayName("WireSize")]
        [Browsable(true)]
        public string WireSize => ElectricalSystemFormatter.GetWireSize(electricalSystem);

        [DisplayName("Length")]
        [Browsable(false)]
        public string Length => this.GetConvertedLength();

        [ReadOnly(true)]
        [Browsable(false)]
        public IList<FamilyInstance> Panels => this.GetPanels();

        [ReadOnly(true)]
        [Browsable(false)]
        public string ToolTip
        {
            get
            {
                return toolTip;
            }
            set
            {
                var oldToolTip = this.ToolTip;

                if (string.Equals(toolTip, value)) return;

                toolTip = value;
                this.OnPropertyChanged(nameof(ToolTip), oldToolTip, this.ToolTip);
            }
        }

        /// <summary>
        /// Raises no change notification, unlike ToolTip.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        public string Background
        {
            get { return background; }
            set { background = value; }
        }

        /// <summary>
        /// Scans the whole document on each call and keeps electrical-equipment family instances
        /// whose part type is PanelBoard, returning a new list every time.
        /// </summary>
        private List<FamilyInstance> GetPanels()
        {
            return new FilteredElementCollector(this.electricalSystem.Document)
                .OfCategory(BuiltInCategory.OST_ElectricalEquipment)
                .OfClass(typeof(FamilyInstance))
                .Cast<FamilyInstance>()
                .Where(e => PartTypeResolver.GetPartType(e) == PartType.PanelBoard)
                .ToList();
        }

        /// <summary>
        /// The raw length is multiplied by the document's length conversion factor. If that lookup
        /// throws, the unconverted value is formatted instead. The format rounds to three decimals
        /// with an " m" suffix, so 12.3456 becomes "12.346 m".
        /// </summary>
        private string GetConvertedLength()
        {
            var length = electricalSystem.Length;
            var doc = electricalSystem.Document;
            try
            {
                length = length * UtilUnits.UnitsConvertFactorLength(doc);
            }
            catch
            {
            }
            return string.Format("{0:0.000 m}", length);
        }

        /// <summary>
        /// Prefers the display string of the circuit instance-name parameter and falls back to the
        /// enum name of the system type when that parameter is absent.
        /// </summary>
        private string GetSystemName()
        {
            var parameter = electricalSystem.get_Parameter(BuiltInParameter.RBS_ELEC_CKT_INSTANCE_NAME);
            if (parameter != null)
                return parameter.AsValueString();

            return electricalSystem.SystemType.ToString();
        }

        private string GetBackground()
        {
            // Any system type not listed here gets black, which is still translucent at the
            // default alpha.
            switch (electricalSystem.SystemType)
            {
                case ElectricalSystemType.PowerBalanced:
                    return GetColor(0, 255, 0);
                case ElectricalSystemType.PowerUnBalanced:
                    return GetColor(0, 0, 255);
                case ElectricalSystemType.ControlCircuit:
                    return GetColor(0, 128, 255);
                case ElectricalSystemType.Telephone:
                    return GetColor(255, 0, 0);
                case ElectricalSystemType.CommunicationCircuit:
                    return GetColor(255, 0, 255);
                case ElectricalSystemType.LightningProtection:
                    return GetColor(0, 255, 255);
                case ElectricalSystemType.Security:
                    return GetColor(255, 255, 0);
            }
            return GetColor(0, 0, 0);
        }

        /// <summary>
        /// Builds an "#AARRGGBB" string, padding each byte to two hex digits. For example, (0, 128,
        /// 255) with the default alpha 64 gives "#400080FF".
        /// </summary>
        private string GetColor(byte R, byte G, byte B, byte A = 64)
        {
            return string.Format(@"#{0}{1}{2}{3}",
                (A.ToString("X").Length == 1 ? string.Format(@"0{0}", A.ToString("X")) : A.ToString("X")),
                (R.ToString("X").Length == 1 ? string.Format(@"0{0}", R.ToString("X")) : R.ToString("X")),
                (G.ToString("X").Length == 1 ? string.Format(@"0{0}", G.ToString("X")) : G.ToString("X")),
                (B.ToString("X").Length == 1 ? string.Format(@"0{0}", B.ToString("X")) : B.ToString("X"))
            );
        }

        public override string ToString()
        {
            // Yields "PanelName > Name", with an empty left part when there is no panel.
            return $@"{PanelName} > {Name}";
        }
    }
}
