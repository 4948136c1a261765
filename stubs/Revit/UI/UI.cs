/*
 * Stand-in for Revit's RevitAPIUI and AdWindows: the entry points an add-in implements
 * (IExternalApplication, IExternalCommand, IExternalEventHandler), the ribbon it fills at start,
 * the application and document it is handed, open views and selection, and external events.
 * ExternalEvent.Raise queues the handler; the host runs queued handlers, then the view change a
 * handler requested, when it is idle (UIApplication.Idle, which the stand-in's host calls).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    /// <summary>
    /// Revit's Result also has Failed (-1); this stub offers only Succeeded and Cancelled.
    /// </summary>
    public enum Result { Succeeded = 0, Cancelled = 1 }

    /// <summary>
    /// Revit's ExternalEventRequest also has Denied and TimedOut; Raise in this stub only ever
    /// returns Accepted or Pending.
    /// </summary>
    public enum ExternalEventRequest { Accepted, Pending }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public interface IExternalEventHandler
    {
        void Execute(UIApplication app);
        string GetName();
    }

    public class ExternalEvent
    {
        private static readonly List<ExternalEvent> pending = new List<ExternalEvent>();
        private readonly IExternalEventHandler handler;

        private ExternalEvent(IExternalEventHandler handler) { this.handler = handler; }

        public static ExternalEvent Create(IExternalEventHandler handler) => new ExternalEvent(handler);

        public bool IsPending => pending.Contains(this);

        public ExternalEventRequest Raise()
        {
            if (IsPending) return ExternalEventRequest.Pending;
            pending.Add(this);
            return ExternalEventRequest.Accepted;
        }

        internal static void RunPending(UIApplication app)
        {
            var queued = pending.ToList();
            pending.Clear();
            foreach (var externalEvent in queued) externalEvent.handler.Execute(app);
        }
    }

    public class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application) { Application = application; }
        public UIApplication Application { get; }
    }

    public class UIApplication
    {
        public UIApplication(UIDocument activeUIDocument) { ActiveUIDocument = activeUIDocument; }

        public UIDocument ActiveUIDocument { get; }

        /// <summary>Stand-in: what Revit does when idle, running the raised external events.</summary>
        public void Idle()
        {
            ExternalEvent.RunPending(this);
            ActiveUIDocument?.ApplyRequestedView();
        }
    }

    public class UIDocument
    {
        private readonly List<UIView> openViews = new List<UIView>();
        private View requested;

        public UIDocument(Document document)
        {
            Document = document;
            Selection = new Selection.Selection();
        }

        public Document Document { get; }
        public Selection.Selection Selection { get; }

        /// <summary>A view cannot be activated while a transaction is open, as in Revit.</summary>
        public View ActiveView
        {
            get => Document.ActiveView;
            set
            {
                if (Document.IsModifiable) throw new InvalidOperationException("The active view cannot change during a transaction.");
                Document.ActiveView = value;
                if (openViews.All(v => v.ViewId != value.Id)) openViews.Add(new UIView(this, value.Id));
            }
        }

        /// <summary>The view becomes active when the host is next idle.</summary>
        public void RequestViewChange(View view) => requested = view;

        public IList<UIView> GetOpenUIViews() => openViews.ToList();

        internal void Close(UIView view)
        {
            if (view.ViewId == ActiveView?.Id && openViews.Count == 1) throw new InvalidOperationException("The last open view cannot be closed.");
            openViews.Remove(view);
        }

        internal void ApplyRequestedView()
        {
            if (requested != null) ActiveView = requested;
            requested = null;
        }
    }

    public class UIView
    {
        private readonly UIDocument document;

        internal UIView(UIDocument document, ElementId viewId)
        {
            this.document = document;
            ViewId = viewId;
        }

        public ElementId ViewId { get; }

        public void Close() => document.Close(this);
    }

    public class UIControlledApplication
    {
        private readonly List<RibbonPanel> panels = new List<RibbonPanel>();

        public RibbonPanel CreateRibbonPanel(string panelName)
        {
            if (panels.Any(p => p.Name == panelName)) throw new ArgumentException("A ribbon panel of that name exists.");
            var panel = new RibbonPanel(panelName);
            panels.Add(panel);
            return panel;
        }

        public List<RibbonPanel> GetRibbonPanels() => panels.ToList();
    }

    public class RibbonPanel
    {
        private readonly List<RibbonItem> items = new List<RibbonItem>();

        internal RibbonPanel(string name) { Name = name; }

        public string Name { get; }

        public RibbonItem AddItem(RibbonItemData itemData)
        {
            if (items.Any(i => i.Name == itemData.Name)) throw new ArgumentException("An item of that name exists in the panel.");
            // Every item becomes a PushButton in this stub, and any other RibbonItemData throws an
            // InvalidCastException here, unlike Revit, which also builds pulldown, split and other
            // buttons from their data.
            var item = new PushButton((PushButtonData)itemData);
            items.Add(item);
            return item;
        }

        public IList<RibbonItem> GetItems() => items.ToList();
    }

    public abstract class RibbonItemData
    {
        protected RibbonItemData(string name) { Name = name; }
        public string Name { get; }
    }

    public class PushButtonData : RibbonItemData
    {
        public PushButtonData(string name, string text, string assemblyName, string className) : base(name)
        {
            Text = text;
            AssemblyName = assemblyName;
            ClassName = className;
        }

        public string Text { get; set; }
        public string AssemblyName { get; set; }
        public string ClassName { get; set; }
    }

    public abstract class RibbonItem
    {
        protected RibbonItem(RibbonItemData data)
        {
            Name = data.Name;
        }

        public string Name { get; }
        public string ItemText { get; set; }
    }

    public class PushButton : RibbonItem
    {
        internal PushButton(PushButtonData data) : base(data)
        {
            ItemText = data.Text;
            AssemblyName = data.AssemblyName;
            ClassName = data.ClassName;
        }

        public string AssemblyName { get; set; }
        public string ClassName { get; set; }
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public class Selection
    {
        private List<ElementId> ids = new List<ElementId>();

        public ICollection<ElementId> GetElementIds() => ids.ToList();

        public void SetElementIds(ICollection<ElementId> elementIds) => ids = elementIds.ToList();
    }
}

namespace Autodesk.Windows
{
    /// <summary>Revit's main window; the stand-in has none.</summary>
    public static class ComponentManager
    {
        public static IntPtr ApplicationWindow => IntPtr.Zero;
    }
}
