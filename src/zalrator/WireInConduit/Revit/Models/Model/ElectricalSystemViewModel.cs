/*
 * Holds a list of circuit rows in an observable collection so a bound list can track additions and
 * removals.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace zalrator.WireInConduit.Revit.Models.Model
{
    public class ElectricalSystemViewModel
    {

        private ObservableCollection<ElectricalSystemModel> view;

        public ElectricalSystemViewModel(IEnumerable<ElectricalSystemModel> electricalSystemModels)
        {
            // Copies the given sequence, so later changes to the source are not reflected.
            this.View = new ObservableCollection<ElectricalSystemModel>(electricalSystemModels);
        }

        public ObservableCollection<ElectricalSystemModel> View
        {
            get { return view; }
            set { view = value; }
        }
    }
}
