/*
 * Creates the add-in's shared parameters that a document lacks, before the commands build rows
 * that bind to them: the circuit's (found by GUID), the wire type's (found by GUID) and the
 * circuit factors the rows find by name, FCA, FCT and VD (as the rows name them, hidden names
 * included). Parameters the document already has are left as they are. Needs an open transaction.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Resources;
using zalrator.Revit.ExtensibleParameter;
using zalrator.Revit.ExtensibleParameter.Services;
using zalrator.WireInConduit.Extensions.Parameters;
using zalrator.WireInConduit.Revit.Core.Circuit.Extensions;
using zalrator.WireInConduit.Revit.Core.SharedSetting.Parameters;

namespace zalrator.WireInConduit.Revit.Commands
{
    internal static class SharedParameters
    {
        public static void CreateMissing(Document document)
        {
            var definitions = new List<Definition>();
            var iterator = document.ParameterBindings.ForwardIterator();
            while (iterator.MoveNext())
                definitions.Add(iterator.Key);

            var wireTypeParameters = new IUnitParameter[]
            {
                new SharedTagMaterialName(), new SharedGroundLightingFixtures(), new SharedGroundLightingDevices(),
                new SharedGroundElectricalFixtures(), new SharedGroundElectricalEquipment(),
            };
            foreach (var parameter in Parameters.All.Concat(wireTypeParameters))
            {
                if (!definitions.OfType<ExternalDefinition>().Any(definition => definition.GUID == parameter.Guid))
                    parameter.Create(document);
            }

            var names = new[] { StringTable.LoadString365(), StringTable.LoadString367(), StringTable.GetString994(), "FCA", "FCT" };
            foreach (var name in names.Distinct().Where(name => definitions.All(definition => definition.Name != name)))
            {
                new SharedParameterService().Create(document, new SharedParameterSetting
                {
                    Name = name,
                    Type = ParameterType.Number,
                    Group = BuiltInParameterGroup.PG_ELECTRICAL,
                    Categories = new[] { BuiltInCategory.OST_ElectricalCircuit },
                });
            }
        }
    }
}
