/*
 * Builds and styles schedule columns through chainable ScheduleField extensions. Fields are added
 * centred with an optional heading, found by type, parameter id or name in display order, and
 * moved by rewriting the definition's whole field order. Further calls set headings, hide columns,
 * set widths in millimetres, switch metric length units to metres, and colour cell backgrounds
 * through a style override. Schedule-level helpers set header text, highlight a field and log
 * whether cells allow style overrides. The add methods return null on failure, so a chain that
 * starts from them needs a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using zalrator.WireInConduit;
using Resources;

namespace App
{
    internal static class ScheduleExtensions
    {
        /// <summary>
        /// Removes the first field with the given name and reinserts it, clamping position to the
        /// shortened list: with order A,B,C, moving A to 5 gives B,C,A. When no name matches, the
        /// order stays as it was.
        /// </summary>
        public static void MoveFieldToPosition(this ScheduleDefinition definition, string name, int position)
        {
            List<ScheduleFieldId> fieldOrder = definition.GetFieldOrder().ToList();
            ScheduleFieldId foundId = null;
            foreach (ScheduleFieldId fieldId in fieldOrder)
            {
                if (definition.GetField(fieldId).GetName().Equals(name))
                {
                    foundId = fieldId;
                    fieldOrder.Remove(fieldId);
                    break;
                }
            }
            if (foundId != null)
            {
                position = Math.Min(position, fieldOrder.Count);
                fieldOrder.Insert(position, foundId);
                definition.SetFieldOrder(fieldOrder);
            }
        }

        /// <summary>
        /// Any exception from AddField, such as a field type the schedule can't take, gives null
        /// instead of a field.
        /// </summary>
        public static ScheduleField AddFieldWithHeading(this ScheduleDefinition definition, ScheduleFieldType fieldType, string heading = "")
        {
            try
            {
                ScheduleField field = definition.AddField(fieldType);
                field.HorizontalAlignment = ScheduleHorizontalAlignment.Center;
                // When the heading equals the string table's value, the column keeps its default
                // heading.
                if (heading != StringTable.GetString9()) field.ColumnHeading = heading;
                return field;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static ScheduleField AddParameterField(this ScheduleDefinition definition, ScheduleFieldType fieldType, ElementId parameterId, string heading = "")
        {
            try
            {
                ScheduleField field = definition.AddField(fieldType, parameterId);
                field.HorizontalAlignment = ScheduleHorizontalAlignment.Center;
                if (heading != StringTable.GetString9()) field.ColumnHeading = heading;
                // Columns that can be totalled are switched to show totals.
                if (field.CanTotal()) field.DisplayType = ScheduleFieldDisplayType.Totals;
                return field;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the first field of that type in display order, or null when none matches.
        /// </summary>
        public static ScheduleField FindFieldByType(this ScheduleDefinition definition, ScheduleFieldType fieldType)
        {
            foreach (ScheduleFieldId fieldId in definition.GetFieldOrder())
            {
                ScheduleField field = definition.GetField(fieldId);
                if (field.FieldType.Equals(fieldType))
                {
                    return field;
                }
            }
            return null;
        }

        /// <summary>
        /// Fields that no parameter backs carry an invalid id, so passing InvalidElementId matches
        /// the first such field.
        /// </summary>
        public static ScheduleField FindFieldByParameterId(this ScheduleDefinition definition, ElementId parameterId)
        {
            foreach (ScheduleFieldId fieldId in definition.GetFieldOrder())
            {
                ScheduleField field = definition.GetField(fieldId);
                if (field.ParameterId.Equals(parameterId))
                {
                    return field;
                }
            }
            return null;
        }

        public static ScheduleField FindFieldByName(this ScheduleDefinition definition, string name)
        {
            foreach (ScheduleFieldId fieldId in definition.GetFieldOrder())
            {
                ScheduleField field = definition.GetField(fieldId);
                if (field.GetName().Equals(name))
                {
                    return field;
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the same clamp as MoveFieldToPosition: the id is removed before the index is
        /// bounded, so an index past the end puts the field last.
        /// </summary>
        public static ScheduleField MoveFieldToIndex(this ScheduleField field, int index)
        {
            ScheduleDefinition definition = field.Definition;
            List<ScheduleFieldId> fieldOrder = definition.GetFieldOrder().ToList();
            ScheduleFieldId fieldId = field.FieldId;
            fieldOrder.Remove(fieldId);
            index = Math.Min(index, fieldOrder.Count);
            fieldOrder.Insert(index, fieldId);
            definition.SetFieldOrder(fieldOrder);
            return field;
        }

        public static ScheduleField SetHeading(this ScheduleField field, string heading)
        {
            field.ColumnHeading = heading;
            return field;
        }

        public static ScheduleField SetHeadingFromParameter(this ScheduleField field, BuiltInParameter parameter)
        {
            field.ColumnHeading = LabelUtils.GetLabelFor(parameter);
            return field;
        }

        /// <summary>
        /// If the category lookup throws, the heading keeps its previous text.
        /// </summary>
        public static ScheduleField SetHeadingFromCategory(this ScheduleField field, BuiltInCategory category)
        {
            try
            {
                field.ColumnHeading = Autodesk.Revit.DB.Category.GetCategory(field.Schedule.Document, category).Name;
            }
            catch (Exception) { }
            return field;
        }

        public static ScheduleField Hide(this ScheduleField field)
        {
            field.IsHidden = true;
            return field;
        }

        public static ScheduleField SetColumnWidthMm(this ScheduleField field, double widthMm = 25.4)
        {
            // Revit stores widths in feet, and one millimetre is 1/304.8 ft, so the default 25.4
            // mm becomes about 0.0833 ft.
            field.GridColumnWidth = widthMm * 0.0032808398950131233;
            return field;
        }

        public static ScheduleField SetAlignment(this ScheduleField field, ScheduleHorizontalAlignment alignment = ScheduleHorizontalAlignment.Center)
        {
            field.HorizontalAlignment = alignment;
            return field;
        }

        /// <summary>
        /// Acts only on length fields that still follow the project default. Metric display units
        /// become metres at 0.01 accuracy, so 1234 mm shows as 1.23 m.
        /// </summary>
        public static ScheduleField NormalizeLengthUnits(this ScheduleField field)
        {
            if (field.UnitType == UnitType.UT_Length)
            {
                FormatOptions format = field.GetFormatOptions();
                if (format.UseDefault)
                {
                    format.UseDefault = false;
                    switch (format.DisplayUnits)
                    {
                        case DisplayUnitType.DUT_METERS:
                        case DisplayUnitType.DUT_CENTIMETERS:
                        case DisplayUnitType.DUT_MILLIMETERS:
                        case DisplayUnitType.DUT_METERS_CENTIMETERS:
                        case DisplayUnitType.DUT_DECIMETERS:
                            format.UseDefault = false;
                            format.DisplayUnits = DisplayUnitType.DUT_METERS;
                            format.Accuracy = 0.01;
                            format.UnitSymbol = UnitSymbolType.UST_M;
                            field.SetFormatOptions(format);
                            break;
                    }

                }
            }
            return field;
        }

        /// <summary>
        /// The override flag must be set for the colour to take effect. A null colour means light
        /// grey, and any failure leaves the field's style unchanged.
        /// </summary>
        public static ScheduleField SetBackgroundColor(this ScheduleField field, Color color = null)
        {
            try
            {
                TableCellStyle style = field.GetStyle();
                TableCellStyleOverrideOptions options = style.GetCellStyleOverrideOptions();
                if (color == null) color = new Color(221, 221, 221);
                options.BackgroundColor = true;
                style.BackgroundColor = color;

                style.SetCellStyleOverrideOptions(options);
                field.SetStyle(style);
            }
            catch { }
            return field;
        }

        /// <summary>
        /// The light tints raise one or two channels to 255 over a base of 221, and the Dark
        /// variants raise them only to 238.
        /// </summary>
        public static ScheduleField SetRedBackground(this ScheduleField field)
        {
            return field.SetBackgroundColor(new Color(255, 221, 221));
        }

        public static ScheduleField SetDarkRedBackground(this ScheduleField field)
        {
            return field.SetBackgroundColor(new Color(238, 221, 221));
        }

        public static ScheduleField SetBlueBackground(this ScheduleField field)
        {
            return field.SetBackgroundColor(new Color(221, 221, 255));
        }

        public static ScheduleField SetDarkBlueBackground(this ScheduleField field)
        {
            return field.SetBackgroundColor(new Color(221, 221, 238));
        }

        public static ScheduleField SetGreenBackground(this ScheduleField field)
        {
            return field.SetBackgroundColor(new Color(221, 255, 221));
        }

        public static ScheduleField SetDarkGreenBackground(this ScheduleField field)
        {
            return field.SetBackgroundColor(new Color(221, 238, 221));
        }

        public static ScheduleField SetYellowBackground(this ScheduleField field)
        {
            return field.SetBackgroundColor(new Color(255, 255, 221));
        }

        public static ScheduleField SetDarkYellowBackground(this ScheduleField field)
        {
            return field.SetBackgroundColor(new Color(238, 238, 221));
        }

        /// <summary>
        /// Writes into the top-left cell of the header section.
        /// </summary>
        public static void SetHeaderText(this ViewSchedule schedule, string text = "")
        {
            TableSectionData header = schedule.GetTableData().GetSectionData(SectionType.Header);
            header.SetCellText(header.FirstRowNumber, header.FirstColumnNumber, text);
        }

        public static void SetFieldHighlight(this ViewSchedule schedule, int fieldIndex)
        {
            // Sets a fixed pale blue background override on the field at fieldIndex. Unlike
            // SetBackgroundColor, this method passes failures on to the caller.
            ScheduleField field = schedule.Definition.GetField(fieldIndex);
            TableCellStyle style = field.GetStyle();
            TableCellStyleOverrideOptions options = style.GetCellStyleOverrideOptions();
            options.BackgroundColor = true;
            style.BackgroundColor = new Color(238, 238, 255);
            style.SetCellStyleOverrideOptions(options);
            double width = field.GridColumnWidth;
            field.SetStyle(style);
        }

        public static void LogSummaryCellOverrides(this ViewSchedule schedule)
        {
            // Writes one log line per cell of the summary section, stating whether that cell's
            // style may be overridden.
            TableSectionData section = schedule.GetTableData().GetSectionData(SectionType.Summary);
            for (int row = 0; row <= section.LastRowNumber; row++)
            {
                for (int column = 0; column <= section.LastColumnNumber; column++)
                {
                    Log.WriteLine(string.Format(StringTable.LoadString545(), row, column, section.AllowOverrideCellStyle(row, column)), StringTable.LoadString546(), StringTable.LoadString547(), 411);
                }
            }
        }
    }
}
