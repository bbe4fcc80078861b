/*
 * Keeps a SelectionTrackData object in step with a DataGrid in both directions. The grid writes
 * its SelectedItems into the object on first load and on each selection change, and writes its
 * visibility into IsTableVisible. In the other direction, the object's NeedToSelectItem event
 * makes the grid move to the item, take focus and make that item's cell current. Replacing the
 * bound object moves the event subscription from the old instance to the new one.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Xaml.Behaviors;

namespace Geolog.Helpers.Behaviors
{
    sealed class SelectionTrackBehavior : Behavior<DataGrid>
    {
        public SelectionTrackData SelectionData
        {
            private get { return GetValue(SelectionDataProperty) as SelectionTrackData; }
            set { SetValue(SelectionDataProperty, value); }
        }
        
        public static readonly DependencyProperty SelectionDataProperty = DependencyProperty.Register("SelectionData",
            typeof(SelectionTrackData), typeof(SelectionTrackBehavior), new PropertyMetadata(SelectionDataChanged));
        
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.SelectionChanged += OnSelectionChanged;
            AssociatedObject.Loaded += AssociatedObjectOnLoaded;
            AssociatedObject.IsVisibleChanged += OnVisibilityChanged;
        }

        private void OnVisibilityChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (SelectionData != null)
            {
                SelectionData.IsTableVisible = AssociatedObject.IsVisible;
            }
        }

        private void AssociatedObjectOnLoaded(object sender, RoutedEventArgs e)
        {
            // The handler unsubscribes at once, so only the first Loaded copies the selection;
            // after that, SelectionChanged keeps Data current.
            AssociatedObject.Loaded -= AssociatedObjectOnLoaded;
            if (SelectionData != null)
            {
                SelectionData.Data = AssociatedObject.SelectedItems;
            }
        }

        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SelectionData != null)
            {
                SelectionData.Data = AssociatedObject.SelectedItems;
            }
        }

        private static void SelectionDataChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SelectionTrackBehavior selectionTrackBehavior = (SelectionTrackBehavior)d;
            // Unsubscribing from the old object stops it from driving this grid once it has been
            // replaced.
            if (e.OldValue != null)
            {
                ((SelectionTrackData) e.OldValue).NeedToSelectItem -= selectionTrackBehavior.SelectGridItem;
            }
            if (e.NewValue != null)
            {
                ((SelectionTrackData)e.NewValue).NeedToSelectItem += selectionTrackBehavior.SelectGridItem;
            }
        }

        private void SelectGridItem(object itemToSelect)
        {
            // A null request is ignored.
            if (itemToSelect == null)
            {
                return;
            }
            AssociatedObject.Items.MoveCurrentTo(itemToSelect);
            AssociatedObject.Focus();
            // The current column is kept if there is one; otherwise the first column that is not
            // read-only is used. If every column is read-only, First throws
            // InvalidOperationException.
            AssociatedObject.CurrentCell = new DataGridCellInfo(itemToSelect, AssociatedObject.CurrentColumn ??
                     AssociatedObject.Columns.First(item => !item.IsReadOnly));
        }
    }
}
