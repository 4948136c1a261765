/*
 * Wraps one Revit electrical circuit as an editable row model. Its properties read and write the
 * circuit directly, or through custom parameters bound in the constructor. Every setter follows
 * one pattern: return when the value is unchanged, snapshot the property and every computed
 * property that depends on it, write the new value, then report each dependent and finally the
 * property itself with its old and new value. Wire sizes and ampacity come from a
 * WireAmpacityService. Ib and Iz combine current or ampacity with the FCA and FCT factors, and
 * Background compares them with the protection current to pick a colour.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;
using zalrator.Revit.ExtensibleParameter.Parameters;
using zalrator.WireInConduit.Extensions.Parameters;
using zalrator.WireInConduit.Revit.Core.Circuit.Extensions;
using zalrator.WireInConduit.Revit.Extensions;
using zalrator.WireInConduit.Revit.Services;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using zalrator.WireInConduit.Extensions;
using App;
using Resources;
using ManifestResources;

namespace zalrator.WireInConduit.Revit.Models.Model
{
    public class ElectricalSystemModel : BaseTransactionModel
    {
        #region BaseElectricalSystemModel
        /// <summary>
        /// The circuit every property reads from on each access; nothing is cached, so values
        /// always reflect the model's current state. It is assigned in the constructor after the
        /// parameter factories and before the first property assignment, which reads it.
        /// </summary>
        private ElectricalSystem m_ElectricalSystem;
        /// <summary>
        /// One service instance per model, used for ampacity, the hot wire size name and the list
        /// of available sizes.
        /// </summary>
        private readonly WireAmpacityService m_WireAmpacityService;

        /// <summary>
        /// Each factory is bound to the circuit once in the constructor, and its Value is read or
        /// written on every property access. Unit scaling for the short-circuit, protection and DPS
        /// current values happens in the properties, not here.
        /// </summary>
        private readonly ParameterFactory<double> m_parameterDIcurrent;
        private readonly ParameterFactory<string> m_parameterDItype;
        private readonly ParameterFactory<double> m_parameterDIshort;
        private readonly ParameterFactory<int> m_parameterDRgroup;
        private readonly ParameterFactory<double> m_parameterDRcurrent;
        private readonly ParameterFactory<string> m_parameterDRtype;
        private readonly ParameterFactory<double> m_parameterDRprotection;
        private readonly ParameterFactory<int> m_parameterDRpoles;
        private readonly ParameterFactory<double> m_parameterDRDIcurrent;
        private readonly ParameterFactory<string> m_parameterDRDItype;
        private readonly ParameterFactory<double> m_parameterDRDIshort;
        private readonly ParameterFactory<double> m_parameterDPScurrent;
        private readonly ParameterFactory<string> m_parameterDPSvoltage;
        private readonly ParameterFactory<string> m_parameterDPStype;
        private readonly ParameterFactory<double> m_parameterFCA;
        private readonly ParameterFactory<double> m_parameterFCT;
        private readonly ParameterFactory<double> m_parameterVD;
        /// <summary>
        /// Backing field for ToolTip, filled once from the load name at construction.
        /// </summary>
        private string m_ToolTip;


        /// <summary>
        /// SetDocument runs first so the base transaction model has the circuit's document. FCA and
        /// FCT are located by strings from StringTable, VD by a ParameterDoubleFactory (assignable
        /// to this field, so it derives from ParameterFactory&lt;double&gt;), and the rest by
        /// parameter GUIDs.
        /// </summary>
        public ElectricalSystemModel(ElectricalSystem electricalSystem)
        {
            this.m_WireAmpacityService = new WireAmpacityService();
            this.SetDocument(electricalSystem.Document);
            this.m_parameterFCA = new ParameterFactory<double>(electricalSystem, StringTable.LoadString365());
            this.m_parameterFCT = new ParameterFactory<double>(electricalSystem, StringTable.LoadString367());
            this.m_parameterVD = new ParameterDoubleFactory(electricalSystem, StringTable.GetString994());

            this.m_parameterDIcurrent = new ParameterFactory<double>(electricalSystem, Parameters.DI_Current.Guid);
            this.m_parameterDItype = new ParameterFactory<string>(electricalSystem, Parameters.DI_Type.Guid);
            this.m_parameterDIshort = new ParameterFactory<double>(electricalSystem, Parameters.DI_Short_Circuit.Guid);
            this.m_parameterDRgroup = new ParameterFactory<int>(electricalSystem, Parameters.DR_Group.Guid);
            this.m_parameterDRcurrent = new ParameterFactory<double>(electricalSystem, Parameters.DR_Current.Guid);
            this.m_parameterDRtype = new ParameterFactory<string>(electricalSystem, Parameters.DR_Type.Guid);
            this.m_parameterDRprotection = new ParameterFactory<double>(electricalSystem, Parameters.DR_Protection.Guid);
            this.m_parameterDRpoles = new ParameterFactory<int>(electricalSystem, Parameters.DR_Poles.Guid);
            this.m_parameterDRDIcurrent = new ParameterFactory<double>(electricalSystem, Parameters.DR_DI_Current.Guid);
            this.m_parameterDRDItype = new ParameterFactory<string>(electricalSystem, Parameters.DR_DI_Type.Guid);
            this.m_parameterDRDIshort = new ParameterFactory<double>(electricalSystem, Parameters.DR_DI_Short_Circuit.Guid);
            this.m_parameterDPScurrent = new ParameterFactory<double>(electricalSystem, Parameters.DPS_Current.Guid);
            this.m_parameterDPSvoltage = new ParameterFactory<string>(electricalSystem, Parameters.DPS_Voltage.Guid);
            this.m_parameterDPStype = new ParameterFactory<string>(electricalSystem, Parameters.DPS_Type.Guid);

            // The field must be set before the next two lines, because the WireType getter
            // dereferences it.
            this.m_ElectricalSystem = electricalSystem;
            // Assigning the circuit's own wire type hits the equality check in the setter and
            // returns, so no write or notification happens here.
            this.WireType = electricalSystem.WireType;
            // Raises a ToolTip change from null to the load name. Later LoadName edits go through
            // the LoadName setter, which does not touch ToolTip.
            this.ToolTip = electricalSystem.LoadName;
        }

        [DisplayName("Name")]
        [ReadOnly(true)]
        public string Name { get => m_ElectricalSystem.Name; }

        /// <summary>
        /// Hidden from property grids; the text comes from GetSystemType.
        /// </summary>
        [DisplayName("System")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string System { get => this.GetSystemType(); }

        [DisplayName("Panel")]
        [Browsable(true)]
        public FamilyInstance Panel
        {
            get => m_ElectricalSystem.BaseEquipment;
            // A null value disconnects the circuit from its panel, and any other value selects it
            // as the new panel. Background, Name and Phases are snapshotted along with Panel
            // because they are re-read from the circuit afterwards.
            set
            {
                if (Equals(Panel, value)) return;

                var oldPanel = Panel;
                var oldPhases = Phases;
                var oldName = Name;
                var oldBackground = Background;

                // An exception from SelectPanel or DisconnectPanel is caught here, and the
                // notifications below still run, comparing the snapshots with whatever the circuit
                // now reports.
                try
                {
                    if (value != null)
                        m_ElectricalSystem.SelectPanel(value);
                    else
                        m_ElectricalSystem.DisconnectPanel();
                }
                catch { }

                // Background is reported first because it depends on which panel the circuit now
                // uses, through GetBackgroundPanel.
                OnPropertyChanged(nameof(Background), oldBackground, Background);
                OnPropertyChanged(nameof(Name), oldName, Name);
                OnPropertyChanged(nameof(Phases), oldPhases, Phases);
                OnPropertyChanged(nameof(Panel), oldPanel, Panel);
            }
        }

        /// <summary>
        /// Rebuilt by a new document query on every read, so the list can change between reads.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        public IList<FamilyInstance> Panels => this.GetPanels();

        [DisplayName("PanelName")]
        [Browsable(false)]
        public string PanelName
        {
            // Null when the circuit has no panel.
            get => Panel?.Name;
            set
            {
                if (string.Equals(this.PanelName, value, StringComparison.Ordinal)) return;
                var oldPanelName = PanelName;
                // The name is written onto the panel element itself, not onto the circuit, through
                // ParameterWriter.SetParameterValue with the panel name parameter. Only PanelName is reported,
                // although ToString also uses it.
                ParameterWriter.SetParameterValue(m_ElectricalSystem.BaseEquipment, BuiltInParameter.RBS_ELEC_PANEL_NAME, value);
                OnPropertyChanged(nameof(PanelName), oldPanelName, PanelName);
            }
        }

        [DisplayName("LoadName")]
        [Browsable(true)]
        public string LoadName
        {
            get => m_ElectricalSystem.LoadName;
            set
            {
                // Ordinal comparison, so a change in letter case alone counts as a new value and
                // is written.
                if (string.Equals(this.LoadName, value, StringComparison.Ordinal)) return;
                var oldLoadName = LoadName;
                var oldPhases = Phases;
                var oldName = Name;
                // Name and Phases are snapshotted and reported too, since both are re-read from
                // the circuit after the load name changes.
                m_ElectricalSystem.LoadName = value;
                OnPropertyChanged(nameof(Name), oldName, Name);
                OnPropertyChanged(nameof(Phases), oldPhases, Phases);
                OnPropertyChanged(nameof(LoadName), oldLoadName, LoadName);
            }
        }

        [DisplayName("WireType")]
        [Browsable(true)]
        public WireType WireType
        {
            get => m_ElectricalSystem.WireType;
            set
            {
                // Changing the wire type changes the size name, the wire choice, the
                // ampacity-based Iz and the background colour, so all four are reported before
                // WireType itself.
                if (Equals(this.WireType, value)) return;
                var oldWireType = WireType;
                var oldBackground = Background;
                var oldCurrentWire = CurrentWire;
                var oldWire = Wire;
                var oldWireSize = WireSize;
                m_ElectricalSystem.WireType = value;
                OnPropertyChanged(nameof(WireSize), oldWireSize, WireSize);
                OnPropertyChanged(nameof(Wire), oldWire, Wire);
                OnPropertyChanged(nameof(CurrentWire), oldCurrentWire, CurrentWire);
                OnPropertyChanged(nameof(Background), oldBackground, Background);
                OnPropertyChanged(nameof(WireType), oldWireType, WireType);
            }
        }

        [DisplayName("Current (Ip)")]
        [Browsable(true)]
        public double Current
        { get => Math.Round(m_ElectricalSystem.ApparentCurrent, 2); }

        [DisplayName("FCA")]
        [Browsable(true)]
        [MaxLength(32)]
        public double FCA
        {
            get => m_parameterFCA.Value;
            set
            {
                // Exact double comparison. Any write here changes both Ib and Iz, which each
                // multiply or divide by FCT × FCA.
                if (FCA == value) return;
                var oldFCA = FCA;
                var oldBackground = Background;
                var oldCurrentWire = CurrentWire;
                var oldCurrentCalc = CurrentCalc;

                // Stored through the parameter factory; the circuit's own current and ampacity are
                // unchanged, and only the derived values move.
                m_parameterFCA.Value = value;

                OnPropertyChanged(nameof(CurrentCalc), oldCurrentCalc, CurrentCalc);
                OnPropertyChanged(nameof(CurrentWire), oldCurrentWire, CurrentWire);
                OnPropertyChanged(nameof(Background), oldBackground, Background);
                OnPropertyChanged(nameof(FCA), oldFCA, FCA);
            }
        }

        [DisplayName("FCT")]
        [Browsable(true)]
        [MaxLength(32)]
        public double FCT
        {
            get => m_parameterFCT.Value;
            set
            {
                // Mirrors the FCA setter: the product FCT × FCA feeds both CurrentCalc and
                // CurrentWire, so both are snapshotted and reported.
                if (FCT == value) return;
                var oldFCT = FCT;
                var oldBackground = Background;
                var oldCurrentWire = CurrentWire;
                var oldCurrentCalc = CurrentCalc;

                m_parameterFCT.Value = value;

                OnPropertyChanged(nameof(CurrentCalc), oldCurrentCalc, CurrentCalc);
                OnPropertyChanged(nameof(CurrentWire), oldCurrentWire, CurrentWire);
                OnPropertyChanged(nameof(Background), oldBackground, Background);
                OnPropertyChanged(nameof(FCT), oldFCT, FCT);
            }
        }

        [DisplayName("Ib")]
        [Browsable(false)]
        public double CurrentCalc
        {
            get => this.GetCurrentCalc();
        }
        /// <summary>
        /// Divides the apparent current by FCT × FCA and rounds to two places. For example, 18 A
        /// with FCT 0.94 and FCA 0.8 gives 18 / 0.752 = 23.936, shown as 23.94. If the product is
        /// zero, double division gives Infinity, or NaN when the current is also zero, and does not
        /// throw.
        /// </summary>
        private double GetCurrentCalc()
        {
            return Math.Round(m_ElectricalSystem.ApparentCurrent / (this.FCT * this.FCA), 2);
        }

        [DisplayName("Rating")]
        [Browsable(false)]
        public double Rating
        {
            // Reads and writes the circuit's Rating directly. SetWire also ends up here when a
            // wire size is chosen.
            get => m_ElectricalSystem.Rating;
            set
            {
                if (Rating == value) return;
                var oldRating = Rating;
                var oldWire = this.Wire;
                var oldBackground = Background;
                var oldCurrentWire = this.CurrentWire;
                var oldCurrentCalc = this.CurrentCalc;
                var oldWireSize = this.WireSize;

                // Writing the rating on the circuit affects the size and ampacity it reports, so
                // WireSize, Wire, Iz, Ib and Background are all snapshotted before and reported
                // after.
                m_ElectricalSystem.Rating = value;

                OnPropertyChanged(nameof(WireSize), oldWireSize, WireSize);
                OnPropertyChanged(nameof(CurrentCalc), oldCurrentCalc, CurrentCalc);
                OnPropertyChanged(nameof(CurrentWire), oldCurrentWire, CurrentWire);
                OnPropertyChanged(nameof(Background), oldBackground, Background);
                OnPropertyChanged(nameof(Wire), oldWire, Wire);
                OnPropertyChanged(nameof(Rating), oldRating, Rating);
            }
        }

        [DisplayName("Protection (In)")]
        [Browsable(true)]
        public double DIcurrent
        {
            get => m_parameterDIcurrent.Value;
            set
            {
                // Snapshots Rating, WireSize, Wire and the currents along with the protection
                // current, and reports all of them after the write, since they are re-read from
                // the circuit and the service afterwards.
                if (DIcurrent == value) return;
                var oldDIcurrent = DIcurrent;
                var oldCurrentCalc = this.CurrentCalc;
                var oldWire = this.Wire;
                var oldBackground = Background;
                var oldCurrentWire = this.CurrentWire;
                var oldRating = this.Rating;
                var oldWireSize = this.WireSize;

                // DIcurrent is the value Background checks against both Iz and Current, so a
                // change here can switch the row between warning and panel colours.
                m_parameterDIcurrent.Value = value;

                OnPropertyChanged(nameof(WireSize), oldWireSize, WireSize);
                OnPropertyChanged(nameof(Rating), oldRating, Rating);
                OnPropertyChanged(nameof(CurrentWire), oldCurrentWire, CurrentWire);
                OnPropertyChanged(nameof(Background), oldBackground, Background);
                OnPropertyChanged(nameof(Wire), oldWire, Wire);
                OnPropertyChanged(nameof(CurrentCalc), oldCurrentCalc, CurrentCalc);
                OnPropertyChanged(nameof(DIcurrent), oldDIcurrent, DIcurrent);
            }
        }

        [DisplayName("Curve")]
        [MaxLength(40)]
        [Browsable(true)]
        public string DItype
        {
            get => m_parameterDItype.Value;
            set
            {
                if (string.Equals(DItype, value, StringComparison.Ordinal)) return;
                var oldDItype = DItype;
                m_parameterDItype.Value = value;
                OnPropertyChanged(nameof(DItype), oldDItype, DItype);
            }
        }

        [DisplayName("Short")]
        [MaxLength(40)]
        [Browsable(true)]
        public double DIshort
        {
            // The stored value is divided by 1000 for display and multiplied back on write. A
            // stored 6000 shows as 6, and entering 10 stores 10000.
            get => m_parameterDIshort.Value / 1000;
            set
            {
                if (DIshort == value) return;
                var oldDIshort = DIshort;
                m_parameterDIshort.Value = value * 1000;
                OnPropertyChanged(nameof(DIshort), oldDIshort, DIshort);
            }
        }

        [Display(Name = "DR Group", GroupName = "DR")]
        [Browsable(true)]
        public int DRgroup
        {
            get => m_parameterDRgroup.Value;
            set
            {
                // Plain pass-through to the integer parameter, with no dependent properties to
                // report.
                if (DRgroup == value) return;
                var oldDRgroup = DRgroup;
                m_parameterDRgroup.Value = value;
                OnPropertyChanged(nameof(DRgroup), oldDRgroup, DRgroup);
            }
        }

        [Display(Name = "DR Current", GroupName = "DR")]
        [Browsable(true)]
        public double DRcurrent
        {
            get => m_parameterDRcurrent.Value;
            set
            {
                if (DRcurrent == value) return;
                var oldDRcurrent = DRcurrent;
                m_parameterDRcurrent.Value = value;
                OnPropertyChanged(nameof(DRcurrent), oldDRcurrent, DRcurrent);
            }
        }

        [Display(Name = "DR Type", GroupName = "DR")]
        [Browsable(true)]
        public string DRtype
        {
            get => m_parameterDRtype.Value;
            set
            {
                if (string.Equals(DRtype, value, StringComparison.Ordinal)) return;
                var oldDRtype = DRtype;
                m_parameterDRtype.Value = value;
                OnPropertyChanged(nameof(DRtype), oldDRtype, DRtype);
            }
        }

        [Display(Name = "DR Protection", GroupName = "DR")]
        [Browsable(true)]
        public double DRprotection
        {
            // Scaled the opposite way from the short-circuit values: a stored 0.03 shows as 30,
            // and entering 30 stores 0.03.
            get => m_parameterDRprotection.Value * 1000;
            set
            {
                if (DRprotection == value) return;
                var oldDRprotection = DRprotection;
                m_parameterDRprotection.Value = value / 1000;
                OnPropertyChanged(nameof(DRprotection), oldDRprotection, DRprotection);
            }
        }

        /// <summary>
        /// ReadOnly only marks the value for property grids; code can still assign it through this
        /// setter.
        /// </summary>
        [Display(Name = "DR Poles", GroupName = "DR")]
        [Browsable(true)]
        [ReadOnly(true)]
        public int DRpoles
        {
            get => m_parameterDRpoles.Value;
            set
            {
                if (DRpoles == value) return;
                var oldDRpoles = DRpoles;
                m_parameterDRpoles.Value = value;
                OnPropertyChanged(nameof(DRpoles), oldDRpoles, DRpoles);
            }
        }

        [Display(Name = "DR DI Current", GroupName = "DRDI")]
        [Browsable(true)]
        public double DRDIcurrent
        {
            get => m_parameterDRDIcurrent.Value;
            set
            {
                if (DRDIcurrent == value) return;
                var oldDRDIcurrent = DRDIcurrent;
                m_parameterDRDIcurrent.Value = value;
                OnPropertyChanged(nameof(DRDIcurrent), oldDRDIcurrent, DRDIcurrent);
            }
        }

        [Display(Name = "DR DI Type", GroupName = "DRDI")]
        [Browsable(true)]
        public string DRDItype
        {
            get => m_parameterDRDItype.Value;
            set
            {
                if (string.Equals(DRDItype, value, StringComparison.Ordinal)) return;
                var oldDRDItype = DRDItype;
                m_parameterDRDItype.Value = value;
                OnPropertyChanged(nameof(DRDItype), oldDRDItype, DRDItype);
            }
        }

        [Display(Name = "DR DI Short", GroupName = "DRDI")]
        [Browsable(true)]
        public double DRDIshort
        {
            // Same ×1000 scaling as DIshort: a stored 4500 shows as 4.5.
            get => m_parameterDRDIshort.Value / 1000;
            set
            {
                if (DRDIshort == value) return;
                var oldDRDIshort = DRDIshort;
                m_parameterDRDIshort.Value = value * 1000;
                OnPropertyChanged(nameof(DRDIshort), oldDRDIshort, DRDIshort);
            }
        }

        [Display(Name = "DPS Current", GroupName = "DPS")]
        [Browsable(true)]
        public double DPScurrent
        {
            // Same ×1000 scaling: entering 20 stores 20000.
            get => m_parameterDPScurrent.Value / 1000;
            set
            {
                if (DPScurrent == value) return;
                var oldDPScurrent = DPScurrent;
                m_parameterDPScurrent.Value = value * 1000;
                OnPropertyChanged(nameof(DPScurrent), oldDPScurrent, DPScurrent);
            }
        }

        [Display(Name = "DPS Voltage", GroupName = "DPS")]
        [Browsable(true)]
        public string DPSvoltage
        {
            get => m_parameterDPSvoltage.Value;
            set
            {
                if (string.Equals(DPSvoltage, value, StringComparison.Ordinal)) return;
                var oldDPSvoltage = DPSvoltage;
                m_parameterDPSvoltage.Value = value;
                OnPropertyChanged(nameof(DPSvoltage), oldDPSvoltage, DPSvoltage);
            }
        }

        [Display(Name = "DPS Type", GroupName = "DPS")]
        [Browsable(true)]
        public string DPStype
        {
            get => m_parameterDPStype.Value;
            set
            {
                if (string.Equals(DPStype, value, StringComparison.Ordinal)) return;
                var oldDPStype = DPStype;
                m_parameterDPStype.Value = value;
                OnPropertyChanged(nameof(DPStype), oldDPStype, DPStype);
            }
        }

        [DisplayName("Iz")]
        [Browsable(true)]
        public double CurrentWire
        {
            get => this.GetCurrentWire();
        }

        /// <summary>
        /// Multiplies the service's ampacity for the circuit by FCT × FCA and rounds to two places.
        /// For example, an ampacity of 30 with FCT 0.94 and FCA 0.8 gives 30 × 0.752 = 22.56.
        /// </summary>
        private double GetCurrentWire()
        {
            return Math.Round(m_WireAmpacityService.GetWireAmpacity(m_ElectricalSystem, true) * (this.FCT * this.FCA), 2);
        }

        /// <summary>
        /// Formats the stored value with two decimals and a literal percent sign, so 3.456 reads as
        /// "3.46 %".
        /// </summary>
        [DisplayName("VD")]
        [Display(Name = "Δ", GroupName = "VD")]
        [Browsable(true)]
        private string VD
        {
            get => m_parameterVD.Value.ToString("0.00 '%'");
        }

        [DisplayName("Wire")]
        [Browsable(true)]
        public WireModel Wire
        {
            // Each read builds a new WireModel from the service's hot wire size name.
            get => this.GetWire();
            set
            {
                if (Equals(Wire, value)) return;
                var oldWire = Wire;
                var oldBackground = Background;
                var oldCurrentWire = this.CurrentWire;
                var oldRating = Rating;

                // SetWire assigns Rating through its own setter, so the Rating setter's
                // notifications fire first and this setter's follow with its own snapshots.
                this.SetWire(value);

                OnPropertyChanged(nameof(CurrentWire), oldCurrentWire, CurrentWire);
                OnPropertyChanged(nameof(Background), oldBackground, Background);
                OnPropertyChanged(nameof(Rating), oldRating, Rating);
                OnPropertyChanged(nameof(Wire), oldWire, Wire);
            }
        }

        [Browsable(false)]
        public IList<WireModel> Wires
        {
            get => this.GetWires();
        }

        /// <summary>
        /// Holds only the size name shown in the wire list. Instances are created afresh by GetWire
        /// and GetWires, so two with the same name are equal.
        /// </summary>
        public class WireModel
        {
            private string m_Name;
            public string Name
            {
                get => m_Name;
                set
                {
                    m_Name = value;
                }
            }
            public override bool Equals(object obj) => obj is WireModel wire && wire.Name == Name;
            public override int GetHashCode() => Name?.GetHashCode() ?? 0;
        }

        private WireModel GetWire()
        {
            var name = this.m_WireAmpacityService.GetWireSizeHotOrCableSizeName(this.m_ElectricalSystem);
            return new WireModel { Name = name };
        }

        /// <summary>
        /// Converts the chosen size name into an ampacity through the service and stores it as the
        /// circuit's rating. The wire size is not written directly.
        /// </summary>
        private void SetWire(WireModel wire)
        {
            this.Rating = this.m_WireAmpacityService.GetWireAmpacity(this.m_ElectricalSystem, wire.Name);
        }

        /// <summary>
        /// One WireModel per size name the service offers for this circuit, in the service's order.
        /// </summary>
        private IList<WireModel> GetWires()
        {
            return m_WireAmpacityService.GetWireSizeHots(this.m_ElectricalSystem)
                .Select(name => new WireModel { Name = name }).ToList();
        }

        /// <summary>
        /// Read straight from the circuit's wire size text; used as a snapshot value by the
        /// WireType, Rating and DIcurrent setters.
        /// </summary>
        [DisplayName("WireSize")]
        [Browsable(false)]
        private string WireSize { get => this.m_ElectricalSystem.WireSizeString; }

        /// <summary>
        /// Text produced by ElectricalSystemFormatter.Phases from the circuit, re-read after panel and
        /// load name changes.
        /// </summary>
        [DisplayName("ABC")]
        [Browsable(true)]
        [MaxLength(32)]
        public string Phases { get => ElectricalSystemFormatter.Phases(this.m_ElectricalSystem); }

        [DisplayName("Length")]
        [Browsable(false)]
        private string Length
        {
            get => this.GetLengthText();
        }

        [ReadOnly(true)]
        [Browsable(false)]
        public IList<WireType> WireTypes { get => WireTypeCatalog.GetElectricalWireType(this.m_ElectricalSystem.Document.Settings.ElectricalSetting); }

        [ReadOnly(true)]
        [Browsable(false)]
        public string ToolTip
        {
            get => m_ToolTip; set
            {
                // Only a changed value is stored and reported, with its old and new text.
                if (string.Equals(m_ToolTip, value, StringComparison.Ordinal)) return;
                var oldToolTip = ToolTip;
                m_ToolTip = value;
                OnPropertyChanged(nameof(ToolTip), oldToolTip, ToolTip);
            }
        }

        #region Background
        [ReadOnly(true)]
        [Browsable(false)]
        public string Background
        {
            get => this.GetBackground();
        }

        /// <summary>
        /// Checks run in a fixed order, and the first match wins. If Iz is below In, the row is
        /// full red, for example Iz 20 with In 25. If In is below Ib's source current, the row is
        /// darker red, for example Iz 32, In 25 and Current 28. Otherwise the panel colour is used.
        /// </summary>
        private string GetBackground()
        {
            // Alpha 64 with full red gives "#40FF0000".
            if (CurrentWire < DIcurrent)
                return this.ToColorHex(255, 0, 0);

            // Red 200 gives "#40C80000".
            if (DIcurrent < Current)
                return this.ToColorHex(200, 0, 0);

            return this.GetBackgroundPanel();
        }
        #endregion
        /// <summary>
        /// Keeps electrical equipment family instances whose PartTypeResolver.GetPartType result is one of
        /// the four listed types and whose distribution system parameter exists and holds a valid
        /// id. Equipment without a distribution system is left out of the list.
        /// </summary>
        private List<FamilyInstance> GetPanels()
        {
            var panelTypes = new List<PartType>()
            {
                PartType.PanelBoard,
                PartType.Transformer,
                PartType.SwitchBoard,
                PartType.EquipmentSwitch
            };
            var Elements = m_ElectricalSystem.Elements;

            return new FilteredElementCollector(m_ElectricalSystem.Document)
                .OfCategory(BuiltInCategory.OST_ElectricalEquipment)
                .OfClass(typeof(FamilyInstance))
                .Cast<FamilyInstance>()
                .Where(e => panelTypes.Contains(PartTypeResolver.GetPartType(e)))
                .Where(e => e.get_Parameter(BuiltInParameter.RBS_FAMILY_CONTENT_DISTRIBUTION_SYSTEM) is Parameter parameter && parameter.AsElementId() != ElementId.InvalidElementId)
                .ToList();
        }

        /// <summary>
        /// Multiplies the circuit's length by the document's length conversion factor and formats
        /// it with two decimals and " m", so 12.3456 becomes "12.35 m". If the factor lookup
        /// throws, the unconverted value is formatted instead.
        /// </summary>
        private string GetLengthText()
        {
            var length = m_ElectricalSystem.Length;
            var document = m_ElectricalSystem.Document;
            try
            {
                length *= UtilUnits.UnitsConvertFactorLength(document);
            }
            catch { }

            return string.Format("{0:F2} m", length);
        }
        #endregion

        #region BaseElectricalSystem
        /// <summary>
        /// Prefers the display string of the circuit type parameter. When the circuit has no such
        /// parameter, it falls back to the name of the SystemType enum value.
        /// </summary>
        private string GetSystemType()
        {
            var parameter = m_ElectricalSystem
                .get_Parameter(BuiltInParameter.RBS_ELEC_CIRCUIT_TYPE);

            if (parameter != null) return parameter.AsValueString();

            return m_ElectricalSystem.SystemType.ToString();
        }
        #endregion

        #region Background
        /// <summary>
        /// Spreads hues evenly around 360 degrees by the panel's index in Panels. With 4 panels the
        /// step is 90, so the panel at index 2 gets hue 180. If the circuit has no panel, or its
        /// panel is not in the list, the result is semi-transparent white "#40FFFFFF".
        /// </summary>
        private string GetBackgroundPanel()
        {
            var panels = this.Panels;
            var hueStep = 360d / panels.Count;
            for (int i = 0; i < panels.Count; i++)
            {
                if (panels[i].Id == this.Panel?.Id)
                {
                    return this.ToColorHex(hueStep * i);
                }
            }
            return this.ToColorHex(255, 255, 255);
        }

        /// <summary>
        /// Passes the hue, an alpha defaulting to 32 and two fixed values to
        /// ColorExtension.setHsl on an empty Color, then turns the result into hex with toHex.
        /// </summary>
        private string ToColorHex(double hue, int alpha = 32)
        {
            return ColorExtension.toHex(ColorExtension.setHsl(global::System.Drawing.Color.Empty, alpha, hue, 1d, 0.8));
        }

        /// <summary>
        /// Builds "#AARRGGBB" with alpha first. Each byte is written as uppercase hex and padded to
        /// two digits, so 0 becomes "00" and the default alpha 64 becomes "40".
        /// </summary>
        private string ToColorHex(byte r, byte g, byte b, byte a = 64)
        {
            return $"#{(a.ToString("X").Length == 1 ? $"0{a.ToString("X")}" : a.ToString("X"))}{(r.ToString("X").Length == 1 ? $"0{r.ToString("X")}" : r.ToString("X"))}{(g.ToString("X").Length == 1 ? $"0{g.ToString("X")}" : g.ToString("X"))}{(b.ToString("X").Length == 1 ? $"0{b.ToString("X")}" : b.ToString("X"))}";
        }
        #endregion

        public override string ToString()
        {
            // With no panel, PanelName is null and prints as empty, giving " - " followed by the
            // circuit name.
            return $"{PanelName} - {Name}";
        }
    }
}
