/*
 * Labels DataGrid row headers with one-based measurement numbers through the ShowParallelsHeader
 * attached property. Setting it to true subscribes two handlers. One sets the header as each row
 * container loads. The other relabels every row in the visual tree when the items change, because
 * an insert or removal shifts the indices of the rows after it. When either handler fires while
 * the property is false, it unsubscribes itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Geolog.Helpers.Behaviors
{
    sealed class ParallelsDataGridBehavior
    {
        public static readonly DependencyProperty ShowParallelsHeaderProperty =
            DependencyProperty.RegisterAttached("ShowParallelsHeader", typeof(bool), typeof(ParallelsDataGridBehavior),
                new FrameworkPropertyMetadata(false, OnShowParallelsNameChanged));

        public static bool GetShowParallelsHeader(DependencyObject target)
        {
            return (bool)target.GetValue(ShowParallelsHeaderProperty);
        }

        public static void SetShowParallelsHeader(DependencyObject target, bool value)
        {
            target.SetValue(ShowParallelsHeaderProperty, value);
        }

        private static void OnShowParallelsNameChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            var dataGrid = target as DataGrid;

            // Switching the property to false does nothing here; the handlers remove themselves
            // the next time they run.
            if (dataGrid == null || !((bool)e.NewValue))
            {
                return;
            }
            // The handler is declared as null first so that the lambda can refer to itself when it
            // unsubscribes.
            EventHandler<DataGridRowEventArgs> loadedRowHandler = null;
            loadedRowHandler = (sender, ea) =>
            {
                if (!GetShowParallelsHeader(dataGrid))
                {
                    dataGrid.LoadingRow -= loadedRowHandler;
                    return;
                }
                ea.Row.Header = GetParallelHeader(ea.Row.GetIndex());
            };
            dataGrid.LoadingRow += loadedRowHandler;

            ItemsChangedEventHandler itemsChangedHandler = null;
            itemsChangedHandler = (sender, ea) =>
            {
                if (!GetShowParallelsHeader(dataGrid))
                {
                    dataGrid.ItemContainerGenerator.ItemsChanged -= itemsChangedHandler;
                    return;
                }
                // Only realized rows are found here; rows loaded later get their header from the
                // LoadingRow handler.
                foreach (var row in dataGrid.FindVisualUiChildren<DataGridRow>())
                {
                    row.Header = GetParallelHeader(row.GetIndex());
                }
            };
            dataGrid.ItemContainerGenerator.ItemsChanged += itemsChangedHandler;
        }

        private static string GetParallelHeader(int rowIndex)
        {
            // Row index 0 gives "Замер 1" and index 4 gives "Замер 5".
            return "Замер " + (rowIndex + 1);
        }
    }
}
