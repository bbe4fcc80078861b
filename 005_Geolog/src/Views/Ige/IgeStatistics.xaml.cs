/*
 * Shows an IGE's statistics next to the table of its soil probes and keeps the two in step. Group
 * and far-range (Dalniis) selections made in the probes table are forwarded to the statistics
 * table so it shows the matching columns, and each reset of the probes grid reapplies the shift
 * and Dalniis parameter display. Changing the chemistry units recalculates normatives of the bound
 * IGE.
 */
using System.Windows;
using System.Windows.Controls;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.OptionsVm.UI.ParamGroups;
using GalaSoft.MvvmLight.Messaging;
using Geolog.ViewModels.Probes;

namespace Geolog.Views.Ige
{
    internal sealed partial class IgeStatistics : UserControl, ISupportCleanUp
    {
        public IgeStatistics()
        {
            // Starts with no tracked probe selection.
            SelectionData = new SelectionTrackData<SoilProbeVM>(null);
            this.InitializeComponent();
            // The probes feed the IGE's statistics, so values and probes can be excluded here (F3/F4).
            ProbesTable.EnableExcluding = true;
            ProbesTable.SelectedGroupChanged += StatsTable.ShowColumns;
            ProbesTable.SelectedDalniisChanged += StatsTable.ShowDalniisColumns;
            // A reset rebuilds the grid's items, so the extra parameter columns have to be shown
            // again each time.
            ProbesTable.ExtDataGrid.ItemsReset += (o, args) =>
            {
                ProbesTable.ShowShiftParams();
                ProbesTable.ShowDalniisParams();
            };
        }

        public SelectionTrackData<SoilProbeVM> SelectionData { get; private set; }

        #region ISupportCleanUp
        public void CleanUp()
        {
            Messenger.Default.Unregister(this);
        }
        #endregion

        private void ChemUnitsComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // DataContext can be something other than an IgeVM, for example while it is being
            // replaced, in which case nothing is recalculated.
            var ige = DataContext as IgeVM;
            if (ige == null)
            {
                return;
            }
            ige.IgeStatisticsVM.RecalcNormatives();
        }
    }
}
