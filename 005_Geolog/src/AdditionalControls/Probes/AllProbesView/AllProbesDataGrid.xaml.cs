/*
 * Table of all probes. When an AllProbesViewProbeAdded message arrives, it focuses the depth cell
 * of the selected row and starts editing it. CleanUp removes its registration from the default
 * Messenger.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using GalaSoft.MvvmLight.Messaging;

namespace Geolog.AdditionalControls.Probes.AllProbesView
{
    /// <summary>
    /// Interaction logic for AllProbesDataGrid.xaml
    /// </summary>
    internal sealed partial class AllProbesDataGrid : ISupportCleanUp
    {
        public AllProbesDataGrid()
        {
            InitializeComponent();
            Messenger.Default.Register<AllProbesViewProbeAdded>(this, OnProbeAdded);
        }

        private void OnProbeAdded(AllProbesViewProbeAdded obj)
        {
            // DisplayIndex follows column reordering; when the cell is not found, for example with
            // no row selected, nothing happens.
            DataGridCell cell = DatagridHelper.GetCell(this.DataGrid, this.DataGrid.SelectedIndex, ProbeDepthCol.DisplayIndex);
            if (cell == null) return;
            Keyboard.Focus(cell);
            this.DataGrid.BeginEdit();
        }

        #region Implementation of ISupportCleanUp

        public void CleanUp()
        {
            // Stops the default Messenger from delivering further messages to this control.
            Messenger.Default.Unregister(this);
        }

        #endregion
    }
}
