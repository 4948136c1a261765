/*
 * The add-in's shared parameters of a circuit: its breaker (DI), residual current device (DR), the
 * breaker behind that device (DR DI) and its surge protector (DPS). Rows find them by GUID; the
 * commands create the ones a document lacks.
 */
using System;
using Autodesk.Revit.DB;
using zalrator.WireInConduit.Extensions.Parameters;

namespace zalrator.WireInConduit.Revit.Core.Circuit.Extensions
{
    public static class Parameters
    {
        public static readonly UnitParameterDouble DI_Current = new UnitParameterDouble { Name = nameof(DI_Current), Type = ForgeParameterTypeIdE.Current, Group = BuiltInParameterGroup.PG_ELECTRICAL, Category = BuiltInCategory.OST_ElectricalCircuit, Guid = new Guid("783152b9-812b-4791-bf0d-f8af9ed5c15c") };
        public static readonly UnitParameterString DI_Type = new UnitParameterString { Name = nameof(DI_Type), Type = ForgeParameterTypeIdE.Text, Group = BuiltInParameterGroup.PG_ELECTRICAL, Category = BuiltInCategory.OST_ElectricalCircuit, Guid = new Guid("9ae94e97-1834-42ca-8472-781d0b1a42cf") };
        public static readonly UnitParameterDouble DI_Short_Circuit = new UnitParameterDouble { Name = nameof(DI_Short_Circuit), Type = ForgeParameterTypeIdE.Current, Group = BuiltInParameterGroup.PG_ELECTRICAL, Category = BuiltInCategory.OST_ElectricalCircuit, Guid = new Guid("0c21acee-3727-44a8-966f-176bdd6a6a65") };
        public static readonly UnitParameterInt DR_Group = new UnitParameterInt { Name = nameof(DR_Group), Type = ForgeParameterTypeIdE.Integer, Group = BuiltInParameterGroup.PG_ELECTRICAL, Category = BuiltInCategory.OST_ElectricalCircuit, Guid = new Guid("1f60ea6f-0f8d-46f9-8f8b-133702f6de87") };
        public static readonly UnitParameterDouble DR_Current = new UnitParameterDouble { Name = nameof(DR_Current), Type = ForgeParameterTypeIdE.Current, Group = BuiltInParameterGroup.PG_ELECTRICAL, Category = BuiltInCategory.OST_ElectricalCircuit, Guid = new Guid("7833a3d7-4131-47f7-bf88-9288cc3f6161") };
        public static readonly UnitParameterString DR_Type = new UnitParameterString { Name = nameof(DR_Type), Type = ForgeParameterTypeIdE.Text, Group = BuiltInParameterGroup.PG_ELECTRICAL, Category = BuiltInCategory.OST_ElectricalCircuit, Guid = new Guid("647c3312-b884-496a-82f4-b41107f10c3f") };
        public static readonly UnitParameterDouble DR_Protection = new UnitParameterDouble { Name = nameof(DR_Protection), Type = ForgeParameterTypeIdE.Current, Group = BuiltInParameterGroup.PG_ELECTRICAL, Category = BuiltInCategory.OST_ElectricalCircuit, Guid = new Guid("5017a13c-7c70-4764-a6a2-8f711df0e8e6") };
        public static readonly UnitParameterInt DR_Poles = new UnitParameterInt { Name = nameof(DR_Poles), Type = ForgeParameterTypeIdE.Integer, Group = BuiltInParameterGroup.PG_ELECTRICAL, Category = BuiltInCategory.OST_ElectricalCircuit, Guid = new Guid("a8d82204-25fb-4a0f-8352-8fb558df82c8") };
        public static readonly UnitParameterDouble DR_DI_Current = new UnitParameterDouble { Name = nameof(DR_DI_Current), Type = ForgeParameterTypeIdE.Current, Group = BuiltInParameterGroup.PG_ELECTRICAL, Category = BuiltInCategory.OST_ElectricalCircuit, Guid = new Guid("4e4690b3-4c9f-4635-a947-abfb2fd839a9") };
        public static readonly UnitParameterString DR_DI_Type = new UnitParameterString { Name = nameof(DR_DI_Type), Type = ForgeParameterTypeIdE.Text, Group = BuiltInParameterGroup.PG_ELECTRICAL, Category = BuiltInCategory.OST_ElectricalCircuit, Guid = new Guid("b12fe876-5747-4b55-ba00-1ad107a95e67") };
        public static readonly UnitParameterDouble DR_DI_Short_Circuit = new UnitParameterDouble { Name = nameof(DR_DI_Short_Circuit), Type = ForgeParameterTypeIdE.Current, Group = BuiltInParameterGroup.PG_ELECTRICAL, Category = BuiltInCategory.OST_ElectricalCircuit, Guid = new Guid("685e4ce7-e8d8-4616-b293-740b0f73ba34") };
        public static readonly UnitParameterDouble DPS_Current = new UnitParameterDouble { Name = nameof(DPS_Current), Type = ForgeParameterTypeIdE.Current, Group = BuiltInParameterGroup.PG_ELECTRICAL, Category = BuiltInCategory.OST_ElectricalCircuit, Guid = new Guid("69d51f04-2825-44ed-962f-3007c743feee") };
        public static readonly UnitParameterString DPS_Voltage = new UnitParameterString { Name = nameof(DPS_Voltage), Type = ForgeParameterTypeIdE.Text, Group = BuiltInParameterGroup.PG_ELECTRICAL, Category = BuiltInCategory.OST_ElectricalCircuit, Guid = new Guid("fc112355-1d20-488d-9319-907c7dd703a3") };
        public static readonly UnitParameterString DPS_Type = new UnitParameterString { Name = nameof(DPS_Type), Type = ForgeParameterTypeIdE.Text, Group = BuiltInParameterGroup.PG_ELECTRICAL, Category = BuiltInCategory.OST_ElectricalCircuit, Guid = new Guid("89fa7732-fa10-47eb-a84b-c5b0d865d5fb") };

        public static IUnitParameter[] All => new IUnitParameter[]
        {
            DI_Current, DI_Type, DI_Short_Circuit, DR_Group, DR_Current, DR_Type, DR_Protection, DR_Poles,
            DR_DI_Current, DR_DI_Type, DR_DI_Short_Circuit, DPS_Current, DPS_Voltage, DPS_Type,
        };
    }
}
