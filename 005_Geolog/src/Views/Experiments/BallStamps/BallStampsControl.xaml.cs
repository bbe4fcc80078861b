/*
 * Keeps the paired data grids of two item lists, LongItemsControl and ShortItemsControl, at
 * matching heights row by row. On each update event, OnUpdate walks the item indices and fetches
 * the ExtendedDataGrid generated for each index in both lists through GetDataGridSeriesChild. The
 * grid with more rows then sizes itself, and the other copies its rendered height.
 */
namespace Geolog.Views.Experiments.BallStamps
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using AdditionalControls;
    using Helpers;

    /// <summary>
    /// Interaction logic for BallStampsControl.xaml
    /// </summary>
    internal sealed partial class BallStampsControl
    {
        public BallStampsControl()
        {
            this.InitializeComponent();
        }

        private void OnUpdate(object sender, EventArgs eventArgs)
        {
            // Picks the list with at least as many items, so every index on either side is
            // visited; indices past the other list's end yield a null grid there.
            var smallListControl = ShortItemsControl.Items.Count >= LongItemsControl.Items.Count ? ShortItemsControl : LongItemsControl;
            for (var i = 0; i < smallListControl.Items.Count; i++)
            {
                var dataGrid = GetDataGridSeriesChild(LongItemsControl, i);
                var dataGrid2 = GetDataGridSeriesChild(this.ShortItemsControl, i);

                if (dataGrid != null && dataGrid2 != null)
                {
                    // Example: 5 rows against 3. The 5-row grid goes back to auto height (NaN),
                    // and the 3-row grid takes its ActualHeight. Equal counts leave both
                    // untouched.
                    if (dataGrid.Items.Count > dataGrid2.Items.Count)
                    {
                        dataGrid.Height = double.NaN;
                        dataGrid2.Height = dataGrid.ActualHeight;
                    }
                    else if (dataGrid2.Items.Count > dataGrid.Items.Count)
                    {
                        dataGrid2.Height = double.NaN;
                        dataGrid.Height = dataGrid2.ActualHeight;
                    }
                }
                else if(dataGrid == null)
                {
                    if (dataGrid2 != null)
                        dataGrid2.Height = double.NaN;
                }
                else
                {
                    dataGrid.Height = double.NaN;
                }
            }
        }

        private static ExtendedDataGrid GetDataGridSeriesChild(ItemsControl control, int index)
        {
            // Null when no container is generated for that index, including an index past the
            // list's end.
            var el = (UIElement)control.ItemContainerGenerator.ContainerFromIndex(index);
            if (el != null)
                return WpfTreeHelpers.FindVisualUiChild<ExtendedDataGrid>(el);
            return null;
        }
    }
}
