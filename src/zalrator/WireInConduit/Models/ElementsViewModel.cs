/*
 * The panels a window offers: the document's panelboards, ordered by name, with the one chosen in
 * the window's combo box.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using App;
using Autodesk.Revit.DB;
using zalrator.Revit.Mvvm;

namespace zalrator.WireInConduit.Models
{
    public class ElementsViewModel : ObservableObject
    {
        private Element selectedElement;

        public ObservableCollection<Element> Elements { get; } = new ObservableCollection<Element>();

        public Element SelectedElement
        {
            get => selectedElement;
            set
            {
                selectedElement = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Replaces the list with the document's panelboards and selects the first.
        /// </summary>
        public void LoadPanels(Document document)
        {
            Elements.Clear();
            var panels = new FilteredElementCollector(document)
                .OfCategory(BuiltInCategory.OST_ElectricalEquipment)
                .OfClass(typeof(FamilyInstance))
                .Cast<FamilyInstance>()
                .Where(panel => panel.GetPartType() == PartType.PanelBoard)
                .OrderBy(panel => panel.Name);
            foreach (var panel in panels)
                Elements.Add(panel);
            SelectedElement = Elements.FirstOrDefault();
        }

        public IList<Element> GetElements() => Elements.ToList();

        public Element GetSelectedElement() => SelectedElement;
    }
}
