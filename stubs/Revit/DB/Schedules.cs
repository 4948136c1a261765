/*
 * Stand-in for Revit's schedules: a ViewSchedule with its ScheduleDefinition (fields in a display
 * order), fields with heading, alignment, width, units and cell style, and the table sections the
 * schedule shows. Fields that need a parameter must be given one, as in Revit.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Imitates Revit's schedules. A ViewSchedule owns one ScheduleDefinition and one TableData.
    /// The definition keeps the fields and a separate list of their ids in display order, and each
    /// field keeps its settings in a ValueStore on the document. Adding fields, reordering them,
    /// inserting rows and setting cell text each hand Document.Write a step that puts back the
    /// earlier state.
    /// </summary>
    public enum ScheduleFieldType { Instance, ElementType, Count }

    public enum ScheduleHorizontalAlignment { Left, Center, Right }

    public enum ScheduleFieldDisplayType { Standard, Totals }

    public enum SectionType { Header, Summary }

    public class ViewSchedule : View
    {
        private readonly TableData tableData;

        private ViewSchedule(Document document, ElementId categoryId) : base(document, "Schedule " + categoryId)
        {
            Definition = new ScheduleDefinition(this);
            tableData = new TableData(this);
        }

        public static ViewSchedule CreateSchedule(Document document, ElementId categoryId) => new ViewSchedule(document, categoryId);

        public ScheduleDefinition Definition { get; }

        public TableData GetTableData() => tableData;
    }

    public class ScheduleFieldId : IEquatable<ScheduleFieldId>
    {
        public ScheduleFieldId(int id) { IntegerValue = id; }
        public int IntegerValue { get; }
        public bool Equals(ScheduleFieldId other) => other != null && other.IntegerValue == IntegerValue;
        public override bool Equals(object obj) => Equals(obj as ScheduleFieldId);
        public override int GetHashCode() => IntegerValue;
    }

    public class ScheduleDefinition
    {
        private readonly ViewSchedule schedule;
        private readonly List<ScheduleField> fields = new List<ScheduleField>();
        private List<ScheduleFieldId> order = new List<ScheduleFieldId>();

        internal ScheduleDefinition(ViewSchedule schedule)
        {
            this.schedule = schedule;
        }

        /// <summary>Only a field that needs no parameter (Count) can be added this way.</summary>
        public ScheduleField AddField(ScheduleFieldType fieldType)
        {
            if (fieldType == ScheduleFieldType.Instance || fieldType == ScheduleFieldType.ElementType)
                throw new ArgumentException("This field type needs a parameter.");
            return Add(fieldType, ElementId.InvalidElementId);
        }

        public ScheduleField AddField(ScheduleFieldType fieldType, ElementId parameterId)
        {
            if (fieldType != ScheduleFieldType.Instance && fieldType != ScheduleFieldType.ElementType)
                throw new ArgumentException("This field type takes no parameter.");
            return Add(fieldType, parameterId);
        }

        public int GetFieldCount() => order.Count;

        public IList<ScheduleFieldId> GetFieldOrder() => order.ToList();

        public void SetFieldOrder(IList<ScheduleFieldId> fieldOrder)
        {
            if (fieldOrder.Count != order.Count || fieldOrder.Except(order).Any())
                throw new ArgumentException("The order must list every field once.");
            var old = order;
            schedule.Document.Write(() => order = old);
            order = fieldOrder.ToList();
        }

        public ScheduleField GetField(ScheduleFieldId fieldId) => fields.First(f => f.FieldId.Equals(fieldId));

        public ScheduleField GetField(int index) => GetField(order[index]);

        private ScheduleField Add(ScheduleFieldType fieldType, ElementId parameterId)
        {
            var field = new ScheduleField(schedule, new ScheduleFieldId(fields.Count), fieldType, parameterId);
            var old = order;
            schedule.Document.Write(() => { fields.Remove(field); order = old; });
            fields.Add(field);
            order = order.Concat(new[] { field.FieldId }).ToList();
            return field;
        }
    }

    public class ScheduleField
    {
        private readonly ValueStore values;

        internal ScheduleField(ViewSchedule schedule, ScheduleFieldId fieldId, ScheduleFieldType fieldType, ElementId parameterId)
        {
            Schedule = schedule;
            FieldId = fieldId;
            FieldType = fieldType;
            ParameterId = parameterId;
            values = new ValueStore(schedule.Document);
        }

        public ViewSchedule Schedule { get; }
        public ScheduleDefinition Definition => Schedule.Definition;
        public ScheduleFieldId FieldId { get; }
        public ScheduleFieldType FieldType { get; }
        public ElementId ParameterId { get; }
        public string ColumnHeading { get => values.Get(nameof(ColumnHeading), GetName()); set => values.Set(nameof(ColumnHeading), value); }
        public ScheduleHorizontalAlignment HorizontalAlignment { get => values.Get(nameof(HorizontalAlignment), ScheduleHorizontalAlignment.Left); set => values.Set(nameof(HorizontalAlignment), value); }
        public ScheduleFieldDisplayType DisplayType { get => values.Get(nameof(DisplayType), ScheduleFieldDisplayType.Standard); set => values.Set(nameof(DisplayType), value); }
        public bool IsHidden { get => values.Get(nameof(IsHidden), false); set => values.Set(nameof(IsHidden), value); }
        /// <summary>In feet; one inch by default.</summary>
        public double GridColumnWidth { get => values.Get(nameof(GridColumnWidth), 1 / 12d); set => values.Set(nameof(GridColumnWidth), value); }

        /// <summary>What the field measures: built-in parameters of length and current are known to the stand-in.</summary>
        public UnitType UnitType
        {
            get
            {
                switch ((BuiltInParameter)ParameterId.IntegerValue)
                {
                    case BuiltInParameter.RBS_ELEC_CIRCUIT_LENGTH_PARAM: return UnitType.UT_Length;
                    case BuiltInParameter.RBS_ELEC_APPARENT_CURRENT_PARAM: return UnitType.UT_Electrical_Current;
                    default: return FieldType == ScheduleFieldType.Count ? UnitType.UT_Number : UnitType.UT_Undefined;
                }
            }
        }

        /// <summary>A built-in parameter's label, or the name of the element standing for a shared parameter.</summary>
        public string GetName()
        {
            if (FieldType == ScheduleFieldType.Count) return "Count";
            if (ParameterId.IntegerValue < 0) return LabelUtils.GetLabelFor((BuiltInParameter)ParameterId.IntegerValue);
            return Schedule.Document.GetElement(ParameterId)?.Name ?? "";
        }

        public bool CanTotal() => UnitType != UnitType.UT_Undefined;

        /// <summary>Follows the project's units until options of its own are set.</summary>
        public FormatOptions GetFormatOptions()
        {
            var own = values.Get<FormatOptions>("FormatOptions");
            if (own != null) return new FormatOptions(own);
            var project = Schedule.Document.GetUnits().GetFormatOptions(UnitType == UnitType.UT_Undefined ? UnitType.UT_Number : UnitType);
            return new FormatOptions(project) { UseDefault = true };
        }

        public void SetFormatOptions(FormatOptions options) => values.Set("FormatOptions", new FormatOptions(options));

        public TableCellStyle GetStyle() => new TableCellStyle(values.Get("Style", new TableCellStyle()));

        public void SetStyle(TableCellStyle style) => values.Set("Style", new TableCellStyle(style));
    }

    /// <summary>
    /// Holds only a background colour and its override flag, while Revit's TableCellStyle also
    /// carries font, text colour, text size and border settings.
    /// </summary>
    public class TableCellStyle
    {
        private TableCellStyleOverrideOptions options = new TableCellStyleOverrideOptions();

        public TableCellStyle() { }

        internal TableCellStyle(TableCellStyle other)
        {
            BackgroundColor = other.BackgroundColor;
            options = new TableCellStyleOverrideOptions { BackgroundColor = other.options.BackgroundColor };
        }

        public Color BackgroundColor { get; set; } = new Color(255, 255, 255);

        public TableCellStyleOverrideOptions GetCellStyleOverrideOptions() => new TableCellStyleOverrideOptions { BackgroundColor = options.BackgroundColor };

        public void SetCellStyleOverrideOptions(TableCellStyleOverrideOptions value) => options = value;
    }

    public class TableCellStyleOverrideOptions
    {
        public bool BackgroundColor { get; set; }
    }

    public class TableData
    {
        private readonly Dictionary<SectionType, TableSectionData> sections = new Dictionary<SectionType, TableSectionData>();
        private readonly ViewSchedule schedule;

        internal TableData(ViewSchedule schedule) { this.schedule = schedule; }

        public TableSectionData GetSectionData(SectionType sectionType)
        {
            if (!sections.TryGetValue(sectionType, out var section))
                sections[sectionType] = section = new TableSectionData(schedule, sectionType);
            return section;
        }
    }

    /// <summary>One row at first, one column per field; only the header's cells take their own style.</summary>
    public class TableSectionData
    {
        private readonly ViewSchedule schedule;
        private readonly SectionType sectionType;
        private readonly Dictionary<Tuple<int, int>, string> texts = new Dictionary<Tuple<int, int>, string>();
        private int rows = 1;

        internal TableSectionData(ViewSchedule schedule, SectionType sectionType)
        {
            this.schedule = schedule;
            this.sectionType = sectionType;
        }

        public int FirstRowNumber => 0;
        public int FirstColumnNumber => 0;
        public int LastRowNumber => rows - 1;
        public int LastColumnNumber => Math.Max(1, schedule.Definition.GetFieldCount()) - 1;

        public void InsertRow(int index)
        {
            if (index < 0 || index > rows) throw new ArgumentOutOfRangeException(nameof(index));
            schedule.Document.Write(() => rows--);
            rows++;
        }

        public string GetCellText(int row, int column) => texts.TryGetValue(Tuple.Create(row, column), out var text) ? text : "";

        public void SetCellText(int row, int column, string text)
        {
            if (row > LastRowNumber || column > LastColumnNumber) throw new ArgumentOutOfRangeException(nameof(row));
            var key = Tuple.Create(row, column);
            var old = GetCellText(row, column);
            schedule.Document.Write(() => texts[key] = old);
            texts[key] = text;
        }

        public bool AllowOverrideCellStyle(int row, int column) => sectionType == SectionType.Header && row <= LastRowNumber && column <= LastColumnNumber;
    }
}
