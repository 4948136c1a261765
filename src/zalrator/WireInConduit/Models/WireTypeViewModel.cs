/*
 * The wire types of a document as editable rows: each row reads the wire type's name, tag
 * material name and four ground flags through WireTypeExtension; ExternalWireType writes the
 * edited rows back. The rows' headers and the window's title come with the row class.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using App;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using zalrator.WireInConduit.Revit.Extensions;

namespace zalrator.WireInConduit.Models
{
    public class WireTypeViewModel : ObservableCollection<WireTypeModelDescription>
    {
        public WireTypeViewModel(Document document)
            : base(document.Settings.ElectricalSetting.GetElectricalWireType().Select(wireType => new WireTypeModelDescription(wireType)))
        {
        }
    }

    public class WireTypeModelDescription
    {
        public WireTypeModelDescription(WireType wireType)
        {
            WireType = wireType;
            TagMaterialName = wireType.TagMaterialNameParameter();
            GroundLightingFixtures = wireType.GroundLightingFixturesParameter();
            GroundLightingDevices = wireType.GroundLightingDevicesParameter();
            GroundElectricalFixtures = wireType.GroundElectricalFixturesParameter();
            GroundElectricalEquipment = wireType.GroundElectricalEquipmentParameter();
        }

        [Browsable(false)]
        public WireType WireType { get; }

        [ReadOnly(true)]
        public string Name => WireType.Name;

        public string TagMaterialName { get; set; }
        public bool GroundLightingFixtures { get; set; }
        public bool GroundLightingDevices { get; set; }
        public bool GroundElectricalFixtures { get; set; }
        public bool GroundElectricalEquipment { get; set; }

        /// <summary>
        /// Writes the row's values to its wire type; needs an open transaction.
        /// </summary>
        public void Apply()
        {
            WireType.TagMaterialNameParameter(TagMaterialName ?? string.Empty);
            WireType.GroundLightingFixturesParameter(GroundLightingFixtures);
            WireType.GroundLightingDevicesParameter(GroundLightingDevices);
            WireType.GroundElectricalFixturesParameter(GroundElectricalFixtures);
            WireType.GroundElectricalEquipmentParameter(GroundElectricalEquipment);
        }

        /// <summary>
        /// The column headers, in the order of the row's shown properties.
        /// </summary>
        public static IEnumerable<string> Headers() => new[]
        {
            "Wire type", "Tag material", "Ground: lighting fixtures", "Ground: lighting devices",
            "Ground: electrical fixtures", "Ground: electrical equipment",
        };

        public static string Title() => "Wire types";
    }
}
