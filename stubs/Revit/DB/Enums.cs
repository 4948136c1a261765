/*
 * Stand-in for the enumerations of Revit's API that this add-in names. Only the members it uses
 * (and a few the stand-in itself needs) are listed; the numbers are the stand-in's own.
 */
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_ElectricalEquipment = -2000,
        OST_ElectricalFixtures = -2001,
        OST_LightingDevices = -2002,
        OST_LightingFixtures = -2003,
        OST_ElectricalCircuit = -2004,
        OST_Wire = -2005,
        OST_GenericAnnotation = -2006,
        OST_Views = -2007,
    }

    public enum BuiltInParameter
    {
        RBS_ELEC_CIRCUIT_TYPE = -1000,
        RBS_ELEC_CKT_INSTANCE_NAME = -1001,
        RBS_ELEC_PANEL_NAME = -1002,
        RBS_FAMILY_CONTENT_DISTRIBUTION_SYSTEM = -1003,
        FAMILY_CONTENT_PART_TYPE = -1004,
        RBS_ELEC_CIRCUIT_LENGTH_PARAM = -1005,
        RBS_ELEC_APPARENT_CURRENT_PARAM = -1006,
    }

    public enum StorageType { None, Integer, Double, String, ElementId }

    public enum ParameterType { Text, Integer, Number, Length, YesNo, ElectricalCurrent, ElectricalPotential, Material }

    public enum BuiltInParameterGroup { INVALID = -1, PG_ELECTRICAL, PG_DATA }

    public enum PartType { Undefined, PanelBoard, Transformer, SwitchBoard, EquipmentSwitch, OtherPanel }

    public enum ViewFamily { Drafting, FloorPlan }

    public enum ViewDiscipline { Mechanical = 4, Electrical = 8, Coordination = 4095 }

    public enum ViewDetailLevel { Coarse, Medium, Fine }

    public enum ViewDuplicateOption { AsDependent }

    public enum TransactionStatus { Uninitialized, Started, Committed, RolledBack }
}
