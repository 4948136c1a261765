/*
 * Wraps one Revit electrical system for a property grid. The panel, load name, wire type and wire
 * size are read and written directly on the element. The other values go through one
 * ParameterFactory per parameter, found by GUID or, for FCA and FCT, by name. Every setter follows
 * one pattern: return if unchanged, capture old values of itself and of any computed properties
 * that depend on it, write, announce those dependents, then announce itself last. CurrentCalc,
 * CurrentWire and Background are recomputed on every read, so each setter that feeds them must
 * re-announce them.
 */
using App;
using zalrator.Revit.ExtensibleParameter.Parameters;
using zalrator.WireInConduit.Extensions.Parameters;
using Parameters = zalrator.WireInConduit.Revit.Core.Circuit.Extensions.Parameters;
using zalrator.WireInConduit.Revit.Extensions;
using zalrator.WireInConduit.Revit.Properties;
using zalrator.WireInConduit.Revit.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;

namespace zalrator.WireInConduit.Revit.Models.Model
{
    public class ElectricalSystemModelSpeed : BaseTransactionModel
    {
        #region Fields

        /// <summary>
        /// The element that every property reads from and writes to; it is assigned only in the
        /// constructor.
        /// </summary>
        private Autodesk.Revit.DB.Electrical.ElectricalSystem _electricalSystem;
        /// <summary>
        /// Supplies the ampacity and the conductor size names for this system; used by CurrentWire,
        /// Wire and Wires.
        /// </summary>
        private readonly WireAmpacityService _wireAmpacityService;

        /// <summary>
        /// Both factors multiply into CurrentWire and divide into CurrentCalc, so they act on both
        /// sides of the comparison in GetBackground.
        /// </summary>
        private readonly ParameterFactory<double> _FCA;
        private readonly ParameterFactory<double> _FCT;

        private readonly ParameterFactory<double> _DIcurrent;
        private readonly ParameterFactory<string> _DItype;
        private readonly ParameterFactory<double> _DIshort;

        private readonly ParameterFactory<int> _DRgroup;
        private readonly ParameterFactory<double> _DRcurrent;
        private readonly ParameterFactory<string> _DRtype;
        private readonly ParameterFactory<double> _DRprotection;
        private readonly ParameterFactory<int> _DRpoles;

        private readonly ParameterFactory<double> _DRDIcurrent;
        private readonly ParameterFactory<string> _DRDItype;
        private readonly ParameterFactory<double> _DRDIshort;

        private readonly ParameterFactory<double> _DPScurrent;
        private readonly ParameterFactory<string> _DPSvoltage;
        private readonly ParameterFactory<string> _DPStype;

        /// <summary>
        /// Held only in memory; unlike the other values it is never written to the element.
        /// </summary>
        private string _ToolTip;

        #endregion Fields

        public ElectricalSystemModelSpeed(Autodesk.Revit.DB.Electrical.ElectricalSystem electricalSystem)
        {
            // Passes the system's document to the base class before the fields are set up.
            SetDocument(electricalSystem.Document);

            _electricalSystem = electricalSystem;
            _wireAmpacityService = new WireAmpacityService();

            // These two are looked up by the strings produced by nameof, "FCA" and "FCT", so
            // renaming either property also changes which parameter it reads.
            _FCA = new ParameterFactory<double>(electricalSystem, nameof(FCA));
            _FCT = new ParameterFactory<double>(electricalSystem, nameof(FCT));

            // The remaining factories are keyed by the GUIDs in Parameters, so they do not depend
            // on parameter names.
            _DIcurrent = new ParameterFactory<double>(electricalSystem, Parameters.DI_Current.Guid);
            _DItype = new ParameterFactory<string>(electricalSystem, Parameters.DI_Type.Guid);
            _DIshort = new ParameterFactory<double>(electricalSystem, Parameters.DI_Short_Circuit.Guid);

            _DRgroup = new ParameterFactory<int>(electricalSystem, Parameters.DR_Group.Guid);
            _DRcurrent = new ParameterFactory<double>(electricalSystem, Parameters.DR_Current.Guid);
            _DRtype = new ParameterFactory<string>(electricalSystem, Parameters.DR_Type.Guid);
            _DRprotection = new ParameterFactory<double>(electricalSystem, Parameters.DR_Protection.Guid);
            _DRpoles = new ParameterFactory<int>(electricalSystem, Parameters.DR_Poles.Guid);

            _DRDIcurrent = new ParameterFactory<double>(electricalSystem, Parameters.DR_DI_Current.Guid);
            _DRDItype = new ParameterFactory<string>(electricalSystem, Parameters.DR_DI_Type.Guid);
            _DRDIshort = new ParameterFactory<double>(electricalSystem, Parameters.DR_DI_Short_Circuit.Guid);

            _DPScurrent = new ParameterFactory<double>(electricalSystem, Parameters.DPS_Current.Guid);
            _DPSvoltage = new ParameterFactory<string>(electricalSystem, Parameters.DPS_Voltage.Guid);
            _DPStype = new ParameterFactory<string>(electricalSystem, Parameters.DPS_Type.Guid);
        }

        #region System

        [DisplayName("Name")]
        public string Name => ElectricalSystemFormatter.GetName(_electricalSystem);

        /// <summary>
        /// Null when the system has no base equipment; used only by ToString.
        /// </summary>
        private string PanelName => _electricalSystem.BaseEquipment?.Name;

        [DisplayName("Panel")]
        public Autodesk.Revit.DB.FamilyInstance Panel
        {
            set
            {
                if (Equals(Panel, value)) return;

                // Panel, Phases, Name and Background are snapshotted before the change so that
                // each change event carries both the before and the after value.
                var oldPanel = Panel;
                var oldPhases = Phases;
                var oldName = Name;
                var oldBackground = Background;

                // Any exception from selecting or disconnecting is swallowed, and the
                // notifications below still run, reading whatever state the element is left in.
                try
                {
                    // A null value means disconnecting from the current panel rather than
                    // selecting a new one.
                    if (value != null)
                    {
                        _electricalSystem.SelectPanel(value);
                    }
                    else
                    {
                        _electricalSystem.DisconnectPanel();
                    }
                }
                catch { }

                OnPropertyChanged(nameof(Background), oldBackground, Background);

                OnPropertyChanged(nameof(Name), oldName, Name);

                OnPropertyChanged(nameof(Phases), oldPhases, Phases);

                // Panel is announced last, after the properties derived from it.
                OnPropertyChanged(nameof(Panel), oldPanel, Panel);
            }
            get => _electricalSystem.BaseEquipment;
        }

        /// <summary>
        /// Runs a fresh document query on every read; see GetElements.
        /// </summary>
        [Browsable(false)]
        public System.Collections.Generic.IList<Autodesk.Revit.DB.FamilyInstance> Panels => GetElements();

        [DisplayName("LoadName")]
        public string LoadName
        {
            set
            {
                if (string.Equals(LoadName, value)) return;

                var oldLoadName = LoadName;
                // Written straight to the element; no other property depends on it, so only
                // LoadName is announced.
                _electricalSystem.LoadName = value;

                OnPropertyChanged(nameof(LoadName), oldLoadName, LoadName);
            }
            get => _electricalSystem.LoadName;
        }

        [DisplayName(nameof(Autodesk.Revit.DB.Electrical.WireType))]
        [MinLength(196)]
        public Autodesk.Revit.DB.Electrical.WireType WireType
        {
            set
            {
                if (Equals(WireType, value)) return;

                // Wire, CurrentWire and Background are all derived from the system's wiring
                // through the service, so they are snapshotted here and re-announced after the
                // write.
                var oldWireType = WireType;
                var oldWire = this.Wire;
                var oldCurrentWire = CurrentWire;
                var oldBackground = this.Background;

                _electricalSystem.WireType = value;

                OnPropertyChanged(nameof(Wire), oldWire, Wire);

                OnPropertyChanged(nameof(CurrentWire), oldCurrentWire, CurrentWire);

                OnPropertyChanged(nameof(Background), oldBackground, Background);

                OnPropertyChanged(nameof(WireType), oldWireType, WireType);
            }
            get => _electricalSystem.WireType;
        }

        /// <summary>
        /// Read from the document's electrical settings on every access; the grid uses it as the
        /// choice list for WireType.
        /// </summary>
        [Browsable(false)]
        public System.Collections.Generic.IList<Autodesk.Revit.DB.Electrical.WireType> WireTypes => _electricalSystem.Document.Settings.ElectricalSetting.GetElectricalWireType();

        /// <summary>
        /// Apparent current of the system, rounded to two decimals; GetBackground compares it with
        /// DIcurrent.
        /// </summary>
        [DisplayName("Current (Ip)")]
        public double Current => System.Math.Round(_electricalSystem.ApparentCurrent, 2);

        #endregion System

        #region FCA

        [DisplayName("FCA")]
        [MaxLength(32)]
        public double FCA
        {
            set
            {
                if (FCA == value) return;

                var oldFCA = FCA;
                var oldCurrentCalc = CurrentCalc;
                var oldCurrentWire = CurrentWire;
                var oldBackground = this.Background;

                // The new factor changes CurrentCalc and CurrentWire, and through CurrentWire also
                // Background, so all three are re-announced with their captured old values.
                _FCA.Value = value;

                OnPropertyChanged(nameof(CurrentCalc), oldCurrentCalc, CurrentCalc);

                OnPropertyChanged(nameof(CurrentWire), oldCurrentWire, CurrentWire);

                OnPropertyChanged(nameof(Background), oldBackground, Background);

                OnPropertyChanged(nameof(FCA), oldFCA, FCA);
            }
            get => _FCA.Value;
        }

        #endregion FCA

        #region FCT

        [DisplayName("FCT")]
        [Browsable(true)]
        [MaxLength(32)]
        public double FCT
        {
            set
            {
                if (FCT == value) return;

                var oldFCT = FCT;
                var oldCurrentCalc = CurrentCalc;
                var oldCurrentWire = CurrentWire;
                var oldBackground = this.Background;

                // Same dependents as FCA, since both factors enter the same product.
                _FCT.Value = value;

                OnPropertyChanged(nameof(CurrentCalc), oldCurrentCalc, CurrentCalc);

                OnPropertyChanged(nameof(CurrentWire), oldCurrentWire, CurrentWire);

                OnPropertyChanged(nameof(Background), oldBackground, Background);

                OnPropertyChanged(nameof(FCT), oldFCT, FCT);
            }
            get => _FCT.Value;
        }

        [DisplayName("Ib")]
        [Browsable(false)]
        public double CurrentCalc => GetCurrentCalc();

        /// <summary>
        /// Divides the apparent current by FCT * FCA and rounds to two decimals; a current of 20
        /// with FCT 0.8 and FCA 1 gives 25. If either factor is 0, the double division gives
        /// infinity, or NaN when the current is also 0.
        /// </summary>
        private double GetCurrentCalc()
        {
            return System.Math.Round(_electricalSystem.ApparentCurrent / (FCT * FCA), 2);
        }

        #endregion FCT

        #region DI

        [DisplayName("Protection (In)")]
        [Browsable(true)]
        public double DIcurrent
        {
            set
            {
                if (DIcurrent == value) return;

                var oldDIcurrent = DIcurrent;
                // Only Background depends on this value, through the comparisons in GetBackground.
                var oldBackground = this.Background;
                _DIcurrent.Value = value;

                OnPropertyChanged(nameof(Background), oldBackground, Background);

                OnPropertyChanged(nameof(DIcurrent), oldDIcurrent, DIcurrent);
            }
            get => _DIcurrent.Value;
        }

        [DisplayName("Curve")]
        [MaxLength(40)]
        [Browsable(true)]
        public string DItype
        {
            set
            {
                if (string.Equals(DItype, value)) return;

                var oldDItype = DItype;
                _DItype.Value = value;

                OnPropertyChanged(nameof(DItype), oldDItype, DItype);
            }
            get => _DItype.Value;
        }

        [DisplayName("Short")]
        [MaxLength(40)]
        [Browsable(true)]
        public double DIshort
        {
            set
            {
                if (DIshort == value) return;

                var oldDIshort = DIshort;
                // Stored as the entered value times 1000 and divided by 1000 on read, so entering
                // 6 writes 6000 to the parameter and reads back as 6.
                _DIshort.Value = value * 1000d;

                OnPropertyChanged(nameof(DIshort), oldDIshort, DIshort);
            }
            get => _DIshort.Value / 1000d;
        }

        #endregion DI

        #region DR

        [Display(Name = "DR Group", GroupName = "DR")]
        [Browsable(true)]
        public int DRgroup
        {
            set
            {
                if (DRgroup == value) return;

                var oldDRgroup = DRgroup;
                _DRgroup.Value = value;

                OnPropertyChanged(nameof(DRgroup), oldDRgroup, DRgroup);
            }
            get => _DRgroup.Value;
        }

        [Display(Name = "DR Current", GroupName = "DR")]
        [Browsable(true)]
        public double DRcurrent
        {
            set
            {
                if (DRcurrent == value) return;

                var oldDRcurrent = DRcurrent;
                _DRcurrent.Value = value;

                OnPropertyChanged(nameof(DRcurrent), oldDRcurrent, DRcurrent);
            }
            get => _DRcurrent.Value;
        }

        [Display(Name = "DR Type", GroupName = "DR")]
        [Browsable(true)]
        public string DRtype
        {
            set
            {
                if (string.Equals(DRtype, value)) return;

                var oldDRtype = DRtype;
                _DRtype.Value = value;

                OnPropertyChanged(nameof(DRtype), oldDRtype, DRtype);
            }
            get => _DRtype.Value;
        }

        [Display(Name = "DR Protection", GroupName = "DR")]
        [Browsable(true)]
        public double DRprotection
        {
            set
            {
                if (DRprotection == value) return;

                var oldDRprotection = DRprotection;
                // Scaled the opposite way to DIshort: entering 30 stores 0.03, and reading
                // multiplies by 1000 again.
                _DRprotection.Value = value / 1000d;

                OnPropertyChanged(nameof(DRprotection), oldDRprotection, DRprotection);
            }
            get => _DRprotection.Value * 1000d;
        }

        /// <summary>
        /// The grid shows this as read-only, but code can still assign it through the setter.
        /// </summary>
        [Display(Name = "DR Poles", GroupName = "DR")]
        [Browsable(true)]
        [ReadOnly(true)]
        public int DRpoles
        {
            set
            {
                if (DRpoles == value) return;

                var oldDRpoles = DRpoles;
                _DRpoles.Value = value;

                OnPropertyChanged(nameof(DRpoles), oldDRpoles, DRpoles);
            }
            get => _DRpoles.Value;
        }

        [Display(Name = "DR DI Current", GroupName = "DRDI")]
        [Browsable(true)]
        public double DRDIcurrent
        {
            set
            {
                if (DRDIcurrent == value) return;

                var oldDRDIcurrent = DRDIcurrent;
                _DRDIcurrent.Value = value;

                OnPropertyChanged(nameof(DRDIcurrent), oldDRDIcurrent, DRDIcurrent);
            }
            get => _DRDIcurrent.Value;
        }

        [Display(Name = "DR DI Type", GroupName = "DRDI")]
        [Browsable(true)]
        public string DRDItype
        {
            set
            {
                if (string.Equals(DRDItype, value)) return;

                var oldDRDItype = DRDItype;
                _DRDItype.Value = value;

                OnPropertyChanged(nameof(DRDItype), oldDRDItype, DRDItype);
            }
            get => _DRDItype.Value;
        }

        [Display(Name = "DR DI Short", GroupName = "DRDI")]
        [Browsable(true)]
        public double DRDIshort
        {
            set
            {
                if (DRDIshort == value) return;

                var oldDRDIshort = DRDIshort;
                // Same times-1000 storage as DIshort.
                _DRDIshort.Value = value * 1000d;

                OnPropertyChanged(nameof(DRDIshort), oldDRDIshort, DRDIshort);
            }
            get => _DRDIshort.Value / 1000d;
        }

        #endregion DR

        #region DPS

        [Display(Name = "DPS Current", GroupName = "DPS")]
        [Browsable(true)]
        public double DPScurrent
        {
            set
            {
                if (DPScurrent == value) return;

                var oldDPScurrent = DPScurrent;
                // Same times-1000 storage as DIshort: entering 2 writes 2000.
                _DPScurrent.Value = value * 1000d;

                OnPropertyChanged(nameof(DPScurrent), oldDPScurrent, DPScurrent);
            }
            get => _DPScurrent.Value / 1000d;
        }

        [Display(Name = "DPS Voltage", GroupName = "DPS")]
        [Browsable(true)]
        public string DPSvoltage
        {
            set
            {
                if (string.Equals(DPSvoltage, value)) return;

                var oldDPSvoltage = DPSvoltage;
                _DPSvoltage.Value = value;

                OnPropertyChanged(nameof(DPSvoltage), oldDPSvoltage, DPSvoltage);
            }
            get => _DPSvoltage.Value;
        }

        [Display(Name = "DPS Type", GroupName = "DPS")]
        [Browsable(true)]
        public string DPStype
        {
            set
            {
                if (string.Equals(DPStype, value)) return;

                var oldDPStype = DPStype;
                _DPStype.Value = value;

                OnPropertyChanged(nameof(DPStype), oldDPStype, DPStype);
            }
            get => _DPStype.Value;
        }

        #endregion DPS

        #region Calc

        [DisplayName("Iz")]
        [Browsable(true)]
        public double CurrentWire => GetCurrentWire();

        /// <summary>
        /// Takes the service's ampacity for the system and multiplies it by FCT * FCA, rounding to
        /// two decimals; an ampacity of 32 with FCT 0.8 and FCA 1 gives 25.6.
        /// </summary>
        private double GetCurrentWire()
        {
            return System.Math.Round(_wireAmpacityService.GetWireAmpacity(_electricalSystem, true) * (FCT * FCA), 2);
        }

        [DisplayName("Wire")]
        [Browsable(true)]
        public WireModel Wire
        {
            set
            {
                if (Equals(Wire, value)) return;

                var oldWire = Wire;
                var oldBackground = this.Background;
                var oldCurrentWire = CurrentWire;
                // SetWire hands only the name to the service, which applies it to the system;
                // CurrentWire and Background are then read again for the events.
                SetWire(value);

                OnPropertyChanged(nameof(CurrentWire), oldCurrentWire, CurrentWire);

                OnPropertyChanged(nameof(Background), oldBackground, Background);

                OnPropertyChanged(nameof(Wire), oldWire, Wire);
            }
            get => GetWire();
        }

        [Browsable(false)]
        public System.Collections.Generic.IList<WireModel> Wires => GetWires();

        /// <summary>
        /// Builds a new WireModel from the service's current size name on every read.
        /// </summary>
        private WireModel GetWire()
        {
            var name = _wireAmpacityService.GetWireSizeHotOrCableSizeName(_electricalSystem);
            return new WireModel() { Name = name };
        }

        private void SetWire(WireModel wire)
        {
            _wireAmpacityService.SetWireAmpacity(_electricalSystem, wire.Name);
        }

        /// <summary>
        /// One WireModel per size name the service offers for this system, in the order the service
        /// returns them.
        /// </summary>
        private System.Collections.Generic.IList<WireModel> GetWires()
        {
            return _wireAmpacityService
                .GetWireSizeHots(_electricalSystem)
                .Select(name => new WireModel() { Name = name })
                .ToList();
        }

        #endregion Calc

        /// <summary>
        /// Recomputed on each read; the Panel setter re-announces it because it is read after the
        /// panel changes.
        /// </summary>
        [DisplayName("ABC")]
        [Browsable(true)]
        [MaxLength(32)]
        public string Phases => _electricalSystem.Phases();

        #region Overrides

        public override string ToString()
        {
            // PanelName is null when there is no panel, and string.Format renders a null argument
            // as empty text.
            return string.Format(Properties.Resources.ElectricalSystemModel_ToString, PanelName, Name);
        }

        #region Panels

        /// <summary>
        /// Keeps electrical equipment instances whose part type is panel board, transformer,
        /// switchboard or equipment switch and that have a distribution system assigned. The order
        /// of this list fixes each panel's colour in GetPanelColor.
        /// </summary>
        private System.Collections.Generic.List<Autodesk.Revit.DB.FamilyInstance> GetElements()
        {
            var panelTypes = new System.Collections.Generic.List<Autodesk.Revit.DB.PartType>()
            {
                Autodesk.Revit.DB.PartType.PanelBoard,
                Autodesk.Revit.DB.PartType.Transformer,
                Autodesk.Revit.DB.PartType.SwitchBoard,
                Autodesk.Revit.DB.PartType.EquipmentSwitch
            };
            return new Autodesk.Revit.DB.FilteredElementCollector(_electricalSystem.Document)
                  .OfCategory(Autodesk.Revit.DB.BuiltInCategory.OST_ElectricalEquipment)
                  .OfClass(typeof(Autodesk.Revit.DB.FamilyInstance))
                  .Cast<Autodesk.Revit.DB.FamilyInstance>()
                  .Where(fi => panelTypes.Contains(fi.GetPartType()) && HasDistributionSystem(fi))
                  .ToList();
        }

        /// <summary>
        /// True only when the instance has the distribution-system parameter and that parameter
        /// points to a valid element id.
        /// </summary>
        private static bool HasDistributionSystem(Autodesk.Revit.DB.FamilyInstance familyInstance)
        {
            var parameter = familyInstance.get_Parameter(Autodesk.Revit.DB.BuiltInParameter.RBS_FAMILY_CONTENT_DISTRIBUTION_SYSTEM);
            return parameter != null && parameter.AsElementId() != Autodesk.Revit.DB.ElementId.InvalidElementId;
        }

        #endregion Panels

        [ReadOnly(true)]
        [Browsable(false)]
        public string ToolTip
        {
            set
            {
                if (string.Equals(_ToolTip, value)) return;

                var oldToolTip = ToolTip;
                _ToolTip = value;

                OnPropertyChanged(nameof(ToolTip), oldToolTip, ToolTip);
            }
            get => _ToolTip;
        }

        /// <summary>
        /// Recomputed on each read, so every setter that can change it takes its old value before
        /// writing.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        public string Background => GetBackground();

        /// <summary>
        /// Checks in a fixed order. If CurrentWire is below DIcurrent, the row gets #40FF0000.
        /// Otherwise, if DIcurrent is below Current, it gets #40C80000. Otherwise it takes the
        /// panel colour. With CurrentWire 25.6 and DIcurrent 32, the first case applies.
        /// </summary>
        public string GetBackground()
        {
            if (CurrentWire < DIcurrent)
                return GetColorLoad(255, 0, 0);
            if (DIcurrent < Current)
                return GetColorLoad(200, 0, 0);

            return GetPanelColor();
        }

        /// <summary>
        /// Spreads hues evenly over the panel list. With 4 panels the step is 90, so the panel at
        /// index 2 gets hue 180. With no panels, or a panel that is not in the list, the loop finds
        /// no match and the result is #40FFFFFF; a count of 0 makes the step infinite, but the step
        /// is never used then.
        /// </summary>
        private string GetPanelColor()
        {
            var panels = this.Panels;
            // Panels runs a new document query here, so each Background read queries the document
            // once.
            var hueStep = 360d / panels.Count;
            for (int i = 0; i < panels.Count; i++)
            {
                if (panels[i].Id == Panel?.Id)
                {
                    return GetColorAlphaHue(hueStep * i);
                }
            }
            return GetColorLoad(255, 255, 255);
        }

        /// <summary>
        /// Starts from a default Color and applies the setHsl and toHex extensions with the hue and
        /// alpha 32, half of GetColorLoad's default alpha of 64.
        /// </summary>
        private string GetColorAlphaHue(double hueValue, int alpha = 32)
        {
            var color = default(System.Drawing.Color);
            return color.setHsl(alpha, hueValue, 1, 0.80).toHex();
        }

        /// <summary>
        /// Builds an #AARRGGBB string, padding each byte's hex to two digits; alpha 64, r 200, g 0,
        /// b 0 gives #40C80000.
        /// </summary>
        private string GetColorLoad(byte r, byte g, byte b, byte alpha = 64)
        {
            return $"#{(alpha.ToString("X").Length == 1 ? $"0{alpha.ToString("X")}" : alpha.ToString("X"))}" +
                $"{(r.ToString("X").Length == 1 ? $"0{r.ToString("X")}" : r.ToString("X"))}" +
                $"{(g.ToString("X").Length == 1 ? $"0{g.ToString("X")}" : g.ToString("X"))}" +
                $"{(b.ToString("X").Length == 1 ? $"0{b.ToString("X")}" : b.ToString("X"))}";
        }

        #endregion Overrides

        /// <summary>
        /// Carries only the size name that the service reads and writes, so the grid can list the
        /// wire sizes as objects. Two with the same name are equal.
        /// </summary>
        public class WireModel
        {
            public string Name { get; set; }
            public override bool Equals(object obj) => obj is WireModel wire && wire.Name == Name;
            public override int GetHashCode() => Name?.GetHashCode() ?? 0;
        }
    }
}
