/*
 * Stand-in for Revit's views: View with its settings, element colour overrides and dependent
 * copies, drafting views and floor plans (of a level) created from their view family type, and
 * the Color the overrides and schedules use. View names are unique in a document, as in Revit.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Imitates Revit views on top of Element. View checks that its name is unique through a
    /// FilteredElementCollector and keeps element overrides in a dictionary, handing Document.Write
    /// a step that restores the earlier override. Drafting views and plans are created only from a
    /// ViewFamilyType of the matching family.
    /// </summary>
    public class View : Element
    {
        private readonly Dictionary<ElementId, OverrideGraphicSettings> overrides = new Dictionary<ElementId, OverrideGraphicSettings>();

        protected View(Document document, string name) : base(document, BuiltInCategory.OST_Views)
        {
            Name = name;
        }

        public override string Name
        {
            get => base.Name;
            set
            {
                if (new FilteredElementCollector(Document).OfClass(typeof(View)).Any(v => v != this && v.Name == value))
                    throw new ArgumentException("The name is already used by another view.");
                base.Name = value;
            }
        }

        public string Title => Name;
        public ElementId ViewTemplateId { get => Get(ElementId.InvalidElementId); set => Set(value); }
        public ViewDiscipline Discipline { get => Get(ViewDiscipline.Coordination); set => Set(value); }
        public int Scale { get => Get(100); set => Set(value > 0 ? value : throw new ArgumentException("The scale must be positive.")); }
        public ViewDetailLevel DetailLevel { get => Get(ViewDetailLevel.Medium); set => Set(value); }
        public BoundingBoxXYZ CropBox { get => Get<BoundingBoxXYZ>(); set => Set(value); }

        /// <summary>The view this one depends on, or InvalidElementId.</summary>
        public ElementId GetPrimaryViewId() => Get(ElementId.InvalidElementId, "PrimaryViewId");

        public ElementId Duplicate(ViewDuplicateOption option)
        {
            // Every option gives a drafting view here, whatever kind this view is, whereas Revit's
            // duplicate keeps the kind of view it copies.
            var copy = new ViewDrafting(Document, Name + " Copy");
            if (option == ViewDuplicateOption.AsDependent) copy.Set(Id, "PrimaryViewId");
            return copy.Id;
        }

        public OverrideGraphicSettings GetElementOverrides(ElementId elementId) =>
            overrides.TryGetValue(elementId, out var value) ? value : new OverrideGraphicSettings();

        public void SetElementOverrides(ElementId elementId, OverrideGraphicSettings settings)
        {
            var had = overrides.TryGetValue(elementId, out var old);
            Document.Write(() => { if (had) overrides[elementId] = old; else overrides.Remove(elementId); });
            overrides[elementId] = settings;
        }
    }

    public class ViewDrafting : View
    {
        internal ViewDrafting(Document document, string name) : base(document, name) { }

        /// <summary>Needs the id of a drafting view family type; the new view gets a free name.</summary>
        public static ViewDrafting Create(Document document, ElementId viewFamilyTypeId)
        {
            if (!(document.GetElement(viewFamilyTypeId) is ViewFamilyType type) || type.ViewFamily != ViewFamily.Drafting)
                throw new ArgumentException("The type is not a drafting view family type.");
            var names = new FilteredElementCollector(document).OfClass(typeof(View)).Select(v => v.Name).ToList();
            var number = 1;
            while (names.Contains("Drafting " + number)) number++;
            return new ViewDrafting(document, "Drafting " + number);
        }
    }

    public class ViewPlan : View
    {
        private ViewPlan(Document document, string name) : base(document, name) { }

        /// <summary>Needs the id of a floor plan view family type; the plan is named after its level.</summary>
        public static ViewPlan Create(Document document, ElementId viewFamilyTypeId, ElementId levelId)
        {
            if (!(document.GetElement(viewFamilyTypeId) is ViewFamilyType type) || type.ViewFamily != ViewFamily.FloorPlan)
                throw new ArgumentException("The type is not a floor plan view family type.");
            if (!(document.GetElement(levelId) is Level level))
                throw new ArgumentException("The element is not a level.");
            return new ViewPlan(document, level.Name);
        }
    }

    public class Level : Element
    {
        private Level(Document document) : base(document) { }

        public static Level Create(Document document, double elevation) => new Level(document) { Name = "Level " + elevation };
    }

    public class ViewFamilyType : ElementType
    {
        public ViewFamilyType(Document document, string name, ViewFamily viewFamily) : base(document, name)
        {
            ViewFamily = viewFamily;
        }

        public ViewFamily ViewFamily { get; }
    }

    public class OverrideGraphicSettings
    {
        public Color ProjectionLineColor { get; private set; } = Color.InvalidColorValue;

        public Color SurfaceForegroundPatternColor { get; private set; } = Color.InvalidColorValue;

        public OverrideGraphicSettings SetProjectionLineColor(Color color)
        {
            ProjectionLineColor = color;
            return this;
        }

        public OverrideGraphicSettings SetSurfaceForegroundPatternColor(Color color)
        {
            SurfaceForegroundPatternColor = color;
            return this;
        }
    }

    public class Color
    {
        public static Color InvalidColorValue => new Color();

        private Color() { }

        public Color(byte red, byte green, byte blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
            IsValid = true;
        }

        public byte Red { get; }
        public byte Green { get; }
        public byte Blue { get; }
        public bool IsValid { get; }
    }
}
