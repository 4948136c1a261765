/*
 * Writes the edited wire-type rows back to their wire types.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using zalrator.WireInConduit.Models;

namespace zalrator.WireInConduit.Revit.Core.ExternalEvents
{
    public class ExternalWireType : ExternalEventHandler
    {
        public WireTypeViewModel WireTypes { get; set; }

        protected override void Execute(UIDocument uiDocument, Document document)
        {
            foreach (var row in WireTypes)
                row.Apply();
        }
    }
}
