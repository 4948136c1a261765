/*
 * The wires a window colours: one item per circuit that has wires drawn, holding the ids of its
 * wire elements and a colour of its own, the hues spread evenly over the circuits.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using zalrator.Revit.Mvvm;
using zalrator.WireInConduit.Revit.Extensions;

namespace zalrator.WireInConduit.Models
{
    public class WireViewModel : ObservableObject
    {
        private WireModel elementSelected;

        public ObservableCollection<WireModel> Wires { get; } = new ObservableCollection<WireModel>();

        public WireModel ElementSelected
        {
            get => elementSelected;
            set
            {
                elementSelected = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Replaces the list with the document's circuits that have wires, in panel and circuit order.
        /// </summary>
        public void LoadWires(Document document)
        {
            Wires.Clear();
            var circuits = new FilteredElementCollector(document)
                .OfClass(typeof(Wire))
                .Cast<Wire>()
                .Where(wire => wire.MEPSystem != null)
                .GroupBy(wire => wire.MEPSystem.Id)
                .Select(wires => wires.ToList())
                .OrderBy(wires => wires[0].MEPSystem.BaseEquipment?.Name)
                .ThenBy(wires => wires[0].MEPSystem.Name)
                .ToList();
            for (int i = 0; i < circuits.Count; i++)
            {
                var color = ColorExtension.FromHsl(255, 360f * i / circuits.Count, 1, 0.5f);
                var circuit = circuits[i][0].MEPSystem;
                Wires.Add(new WireModel(
                    $"{circuit.BaseEquipment?.Name} - {circuit.Name} {circuit.LoadName}",
                    circuits[i].Select(wire => wire.Id).ToList(),
                    new Color(color.R, color.G, color.B)));
            }
        }
    }

    public class WireModel
    {
        private readonly Color color;

        public WireModel(string name, ICollection<ElementId> elementIds, Color color)
        {
            Name = name;
            ElementIds = elementIds;
            this.color = color;
        }

        public string Name { get; }

        public ICollection<ElementId> ElementIds { get; }

        public Color GetColor() => color;

        public override string ToString() => Name;
    }
}
