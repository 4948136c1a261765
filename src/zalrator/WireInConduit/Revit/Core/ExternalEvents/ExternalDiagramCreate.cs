/*
 * Makes the diagram view of each panel given: finds or creates the drafting view named after the
 * panel, clears its old annotations, and activates the last one. A missing panel (null) is
 * refused before anything is queued. The panels are used once: the next Raise needs them added
 * again.
 */
using System;
using System.Collections.Generic;
using App;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace zalrator.WireInConduit.Revit.Core.ExternalEvents
{
    public class ExternalDiagramCreate : ExternalEventHandler
    {
        private readonly List<Element> panels = new List<Element>();
        private View diagram;

        public void AddElement(Element panel) => panels.Add(panel ?? throw new ArgumentNullException(nameof(panel)));

        public void AddElements(IEnumerable<Element> elements) => panels.AddRange(elements);

        protected override void Execute(UIDocument uiDocument, Document document)
        {
            diagram = null;
            foreach (var panel in panels)
            {
                diagram = document.FindOrCreateDraftingView(panel.Name);
                diagram.DeleteElementsOfCategory();
            }
            panels.Clear();
        }

        protected override void Executed(UIDocument uiDocument)
        {
            if (diagram != null)
                uiDocument.SetActiveView(diagram);
        }
    }
}
