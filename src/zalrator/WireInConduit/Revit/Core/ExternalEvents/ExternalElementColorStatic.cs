/*
 * Colours elements in the active view: the elements added since the last Clear get their colour
 * as an override of their projection lines (lines) and surface pattern (surface), and the ones
 * coloured before that are no longer in the set lose their override in each view they were
 * coloured in. With SelectElements on, the coloured elements are also selected.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace zalrator.WireInConduit.Revit.Core.ExternalEvents
{
    public class ExternalElementColorStatic : ExternalEventHandler
    {
        private readonly bool surface;
        private readonly bool lines;
        private readonly Dictionary<ElementId, Color> colors = new Dictionary<ElementId, Color>();
        private readonly HashSet<(View View, ElementId ElementId)> colored = new HashSet<(View, ElementId)>();

        public ExternalElementColorStatic(bool surface, bool lines)
        {
            this.surface = surface;
            this.lines = lines;
        }

        public static bool SelectElements { get; set; }

        public void Add(ICollection<ElementId> elementIds, Color color)
        {
            foreach (var elementId in elementIds)
                colors[elementId] = color;
        }

        public void Clear() => colors.Clear();

        protected override void Execute(UIDocument uiDocument, Document document)
        {
            foreach (var old in colored.Where(c => !colors.ContainsKey(c.ElementId)).ToList())
            {
                old.View.SetElementOverrides(old.ElementId, new OverrideGraphicSettings());
                colored.Remove(old);
            }
            var view = document.ActiveView;
            foreach (var elementColor in colors)
            {
                var settings = new OverrideGraphicSettings();
                if (lines) settings.SetProjectionLineColor(elementColor.Value);
                if (surface) settings.SetSurfaceForegroundPatternColor(elementColor.Value);
                view.SetElementOverrides(elementColor.Key, settings);
                colored.Add((view, elementColor.Key));
            }
            if (SelectElements)
                uiDocument.Selection.SetElementIds(colors.Keys.ToList());
        }
    }
}
