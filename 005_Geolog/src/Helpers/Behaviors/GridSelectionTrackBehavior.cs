/*
 * Hands the associated DataGrid to a GridSelTrackData object bound through the GridSelectionData
 * dependency property. The hand-off happens both when the property changes and when the grid
 * loads, so the grid reaches the object whichever comes last, binding or attachment.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Xaml.Behaviors;

namespace Geolog.Helpers.Behaviors
{
    public sealed class GridSelectionTrackBehavior : Behavior<DataGrid>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.Loaded += AssociatedObjectOnLoaded;
        }

        /// <summary>
        /// This Loaded handler stays subscribed, so each later Loaded passes the grid to the object
        /// again.
        /// </summary>
        private void AssociatedObjectOnLoaded(object sender, RoutedEventArgs e)
        {
            if (GridSelectionData != null)
            {
                GridSelectionData.SetDataGrid(AssociatedObject);
            }
        }

        public GridSelTrackData GridSelectionData
        {
            private get { return GetValue(GridSelectionDataProperty) as GridSelTrackData; }
            set { SetValue(GridSelectionDataProperty, value); }
        }

        public static readonly DependencyProperty GridSelectionDataProperty = DependencyProperty.Register("GridSelectionData",
            typeof(GridSelTrackData), typeof(GridSelectionTrackBehavior), new PropertyMetadata(SelectionDataChanged));

        private static void SelectionDataChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            GridSelectionTrackBehavior selectionTrackBehavior = (GridSelectionTrackBehavior)d;
            if (selectionTrackBehavior.GridSelectionData != null)
            {
                // If the property is set before the behavior is attached, AssociatedObject is
                // still null here; the Loaded handler supplies the grid later.
                selectionTrackBehavior.GridSelectionData.SetDataGrid(selectionTrackBehavior.AssociatedObject);
            }
        }
    }
}
