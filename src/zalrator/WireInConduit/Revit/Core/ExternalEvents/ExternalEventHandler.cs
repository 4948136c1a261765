/*
 * Base of the add-in's external events: a window fills the handler and calls Raise; Revit runs
 * Execute when it is idle, and Execute does its work in a transaction on the active document.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace zalrator.WireInConduit.Revit.Core.ExternalEvents
{
    public abstract class ExternalEventHandler : IExternalEventHandler
    {
        private readonly ExternalEvent externalEvent;

        protected ExternalEventHandler()
        {
            externalEvent = ExternalEvent.Create(this);
        }

        public ExternalEventRequest Raise() => externalEvent.Raise();

        public string GetName() => GetType().Name;

        public void Execute(UIApplication app)
        {
            var document = app.ActiveUIDocument.Document;
            using (var transaction = new Transaction(document, GetName()))
            {
                transaction.Start();
                Execute(app.ActiveUIDocument, document);
                transaction.Commit();
            }
            Executed(app.ActiveUIDocument);
        }

        protected abstract void Execute(UIDocument uiDocument, Document document);

        /// <summary>
        /// Runs after the transaction, where Revit lets the active view change.
        /// </summary>
        protected virtual void Executed(UIDocument uiDocument) { }
    }
}
