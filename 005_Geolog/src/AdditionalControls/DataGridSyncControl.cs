/*
 * Makes two data grids act as one table. The first grid is scrolled vertically through an external
 * scroll bar named VertScrollbar in the template, and its horizontal offset and column widths are
 * mirrored by the second grid. Setup runs once, on the first Loaded while visible or through an
 * explicit Init. FindParts locates the scroll bar, both grids and their scroll viewers.
 * InitializeGrids hides the first grid's own scroll bars, pads the second grid's columns and hooks
 * the scroll and mouse handlers. BindColumnWidths then ties the widths together. CleanUp detaches
 * what Init attached.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Management.Instrumentation;
using Common.Utils;
using Geolog.AdditionalControls.DataGridColumns;
using Geolog.Helpers;
using GalaSoft.MvvmLight;

namespace Geolog.AdditionalControls
{
    /// <summary>
    /// Элемент управления, содержащий две DataGrid, которые работают синхронно.
    /// </summary>
    [TemplatePart(Name = "VertScrollbar", Type = typeof(ScrollBar))]
    internal sealed class DataGridSyncControl : Control, ISupportCleanUp
    {
        public static readonly DependencyProperty FirstPanelProperty = DependencyProperty.Register(
            nameof(FirstPanel),
            typeof(FrameworkElement),
            typeof(DataGridSyncControl));

        /// <summary>
        /// Первая панель с DataGrid.
        /// </summary>
        public FrameworkElement FirstPanel
        {
            get => (FrameworkElement)GetValue(FirstPanelProperty);
            set => SetValue(FirstPanelProperty, value);
        }

        public static readonly DependencyProperty SecondPanelProperty = DependencyProperty.Register(
            nameof(SecondPanel),
            typeof(FrameworkElement),
            typeof(DataGridSyncControl));

        /// <summary>
        /// Вторая панель с DataGrid.
        /// </summary>
        public FrameworkElement SecondPanel
        {
            get => (FrameworkElement)GetValue(SecondPanelProperty);
            set => SetValue(SecondPanelProperty, value);
        }

        /// <summary>
        /// Read only by InitializeGrids, so it must be set before initialization; when false (the
        /// default), the second grid loses its column headers and keeps row headers only if the
        /// first grid shows them.
        /// </summary>
        public bool ShowColumnHeaders { private get; set; }

        private DataGrid _firstGrid;
        private DataGrid _secondGrid;
        private ScrollViewer _firstScrollViewer;
        private ScrollViewer _secondScrollViewer;
        private ScrollBar _scrollBar;
        /// <summary>
        /// True while the left button is held on the external scroll bar; the first viewer's scroll
        /// handler then does nothing, so dragging the thumb is not disturbed by recalculating the
        /// bar.
        /// </summary>
        private bool _isMouseDownOnScrollBar;
        private bool _isInitialized;
        /// <summary>
        /// Together with _currentChangingCol, records that a frozen column's width changed, so the
        /// mouse-up after a resize can refit once more.
        /// </summary>
        private bool _isColWidthChanging;
        private DataGridColumn _currentChangingCol;
        /// <summary>
        /// Copied from the first grid once during initialization; later changes to its
        /// FrozenColumnCount are not picked up.
        /// </summary>
        private int _frozenColumnCount;
        /// <summary>
        /// The second grid's own row header width, saved before it is overwritten and restored
        /// whenever the first grid has no items.
        /// </summary>
        private double _rowHeaderUserDefinedWidth;

        public DataGridSyncControl()
        {
            // Setup waits for Loaded because the parts are searched for in visual trees that must
            // already exist.
            Loaded += OnLoaded;
        }

        /// <summary>
        /// Returns false only in design mode when no template is available; every other missing
        /// part throws, so Init never goes on to attach handlers with a part missing.
        /// </summary>
        private bool FindParts()
        {
            if (Template == null)
            {
                ApplyTemplate();
            }

            if (Template == null)
            {
                return ViewModelBase.IsInDesignModeStatic
                    ? false
                    : throw new InvalidOperationException("Шаблон не задан.");
            }

            _scrollBar = Template.FindName("VertScrollbar", this) as ScrollBar;
            if (_scrollBar == null)
            {
                throw new ResourceReferenceKeyNotFoundException(
                    "Не удалось найти часть элемента управления в словаре стилей: VertScrollbar", "VertScrollbar");
            }

            // A panel may be the grid itself or any element containing one; the first DataGrid
            // found in its visual tree is used.
            _firstGrid = FirstPanel as DataGrid ?? FirstPanel.FindVisualUiChild<DataGrid>();
            if (_firstGrid == null)
            {
                throw new InvalidOperationException("Первый DataGrid не найден.");
            }

            _secondGrid = SecondPanel as DataGrid ?? SecondPanel.FindVisualUiChild<DataGrid>();
            if (_secondGrid == null)
            {
                throw new InstanceNotFoundException("Второй DataGrid не найден.");
            }

            // The scroll handlers work on these internal scroll viewers, not on the grids, so both
            // are required.
            _firstScrollViewer = _firstGrid.FindVisualUiChild<ScrollViewer>();
            _secondScrollViewer = _secondGrid.FindVisualUiChild<ScrollViewer>();
            if (_firstScrollViewer == null)
            {
                throw new InstanceNotFoundException("Элемент управления прокруткой первого DataGrid не найден.");
            }

            return _secondScrollViewer != null
                ? true
                : throw new InstanceNotFoundException("Элемент управления прокруткой второго DataGrid не найден.");
        }

        private void InitializeGrids()
        {
            _frozenColumnCount = _firstGrid.FrozenColumnCount;

            // Hidden rather than Disabled keeps programmatic scrolling working: vertical movement
            // comes from the template scroll bar and horizontal movement from the second grid's
            // viewer.
            _firstGrid.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
            _firstGrid.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;

            _firstGrid.PreviewMouseUp += FirstDataGrid_OnPreviewMouseUp;
            _firstScrollViewer.ScrollChanged += FirstScrollViewer_OnScrollChanged;
            _secondScrollViewer.ScrollChanged += SecondScrollViewer_OnScrollChanged;
            _scrollBar.ValueChanged += ScrollBar_OnValueChanged;
            _scrollBar.PreviewMouseLeftButtonDown += ScrollBar_OnPreviewMouseLeftButtonDown;
            _scrollBar.PreviewMouseLeftButtonUp += ScrollBar_OnPreviewMouseLeftButtonUp;

            // Pads the second grid with empty text columns so the same index addresses matching
            // columns in both; for example, 7 columns in the first and 4 in the second add 3. If
            // the second grid already has as many or more, nothing is added.
            int compensatingColsCount = _firstGrid.Columns.Count - _secondGrid.Columns.Count;

            for (int i = 0; i < compensatingColsCount; i++)
            {
                var col = new TextColumn();
                _secondGrid.Columns.Add(col);
            }

            // Gives the external scroll bar its starting range before the user scrolls.
            CalculateScrollbarProps();

            if (!ShowColumnHeaders)
            {
                _secondGrid.HeadersVisibility = _firstGrid.HeadersVisibility.HasFlag(DataGridHeadersVisibility.Row)
                    ? DataGridHeadersVisibility.Row
                    : DataGridHeadersVisibility.None;
            }

            // The second grid's row header width is matched to the first grid's while that grid
            // has items, and the saved value is used otherwise; the same rule is reapplied on
            // every vertical scroll change.
            _rowHeaderUserDefinedWidth = _secondGrid.RowHeaderWidth;
            _secondGrid.RowHeaderWidth = _firstGrid.HasItems
                ? _firstGrid.RowHeaderWidth
                : _rowHeaderUserDefinedWidth;
        }

        /// <summary>
        /// Frozen columns of the first grid, found by display position, are watched for Width
        /// changes. Every later column of the second grid gets a one-way binding of its Width to
        /// the ActualWidth of the first grid's column at the same collection index.
        /// </summary>
        private void BindColumnWidths()
        {
            // отслеживание изменения ширины "замороженных" колонок
            var dpd = DependencyPropertyDescriptor.FromProperty(DataGridColumn.WidthProperty, typeof(DataGridColumn));
            for (int i = 0; i < _frozenColumnCount; i++)
            {
                DataGridColumn firstCol = _firstGrid.Columns.FirstOrDefault(col => col.DisplayIndex == i);
                if (firstCol != null)
                {
                    // Removing before adding keeps a column from getting the handler twice if this
                    // method runs again.
                    dpd.RemoveValueChanged(firstCol, ColWidth_OnChanged);
                    dpd.AddValueChanged(firstCol, ColWidth_OnChanged);
                }
            }

            // Columns[i] exists in the second grid because InitializeGrids padded it to at least
            // the first grid's column count.
            for (int i = _frozenColumnCount; i < _firstGrid.Columns.Count; i++)
            {
                DataGridColumn secondCol = _secondGrid.Columns[i];
                DataGridColumn firstCol = _firstGrid.Columns[i];
                var width = new Binding
                {
                    Mode = BindingMode.OneWay,
                    Source = firstCol,
                    Path = new PropertyPath(DataGridColumn.ActualWidthProperty),
                };
                BindingOperations.ClearBinding(secondCol, DataGridColumn.WidthProperty);
                BindingOperations.SetBinding(secondCol, DataGridColumn.WidthProperty, width);
            }


            FitFirstColumn();
        }

        /// <summary>
        /// Widens the second grid's column at index frozenCount - 1 to the sum of the first grid's
        /// frozen column widths. For example, two frozen columns 80 and 120 wide make column 1 of
        /// the second grid 200 wide. Nothing changes when no column is frozen, when the grids'
        /// column counts differ, or when some display index below the frozen count has no column.
        /// </summary>
        private void FitFirstColumn()
        {
            if (_frozenColumnCount <= 0 || _secondGrid.Columns.Count != _firstGrid.Columns.Count)
            {
                return;
            }

            DataGridColumn[] cols = new DataGridColumn[_frozenColumnCount];

            for (int i = 0; i < _frozenColumnCount; i++)
            {
                cols[i] = _firstGrid.Columns.FirstOrDefault(col => col.DisplayIndex == i);
            }

            if (cols.Any(it => it == null))
            {
                return;
            }

            double colWidths = cols.Sum(it => it.ActualWidth);
            _secondGrid.Columns[_frozenColumnCount - 1].Width = colWidths;
        }

        /// <summary>
        /// Copies the first viewer's vertical geometry to the external bar. Maximum is the
        /// scrollable height, so Value is a vertical offset as it stands. For example, an extent of
        /// 1000 and a viewport of 300 give Maximum 700 and ViewportSize 300, and the bar is shown
        /// only because 1000 &gt; 300.
        /// </summary>
        private void CalculateScrollbarProps()
        {
            _scrollBar.Visibility = _firstScrollViewer.ExtentHeight > _firstScrollViewer.ViewportHeight
                ? Visibility.Visible
                : Visibility.Collapsed;
            _scrollBar.ViewportSize = _firstScrollViewer.ViewportHeight;
            _scrollBar.Value = _firstScrollViewer.VerticalOffset;
            _scrollBar.Maximum = _firstScrollViewer.ScrollableHeight;
        }

        /// <summary>
        /// Инициализация как можно позже.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The handler stays attached, so a later Loaded while visible can still initialize.
            if (!IsVisible)
            {
                return;
            }

            if (DesignerProperties.GetIsInDesignMode(this))
            {
                ApplyTemplate();
            }

            // Unsubscribing before Init makes this path run at most once.
            Loaded -= OnLoaded;

            Init();
        }

        private void ScrollBar_OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _isMouseDownOnScrollBar = true;
        }

        private void ScrollBar_OnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _isMouseDownOnScrollBar = false;
        }

        /// <summary>
        /// Moving the bar scrolls the first grid; that viewer's ScrollChanged then recalculates the
        /// bar unless the mouse button is still down on it.
        /// </summary>
        private void ScrollBar_OnValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            _firstScrollViewer.ScrollToVerticalOffset(_scrollBar.Value);
        }

        /// <summary>
        /// The second grid keeps a usable horizontal scroll bar, and its offset is passed to the
        /// first grid.
        /// </summary>
        private void SecondScrollViewer_OnScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            _firstScrollViewer.ScrollToHorizontalOffset(e.HorizontalOffset);
        }

        private void FirstScrollViewer_OnScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (_isMouseDownOnScrollBar)
            {
                return;
            }

            // Comparing with a tolerance of 1e-7 stops the two viewers from echoing each other's
            // horizontal offset once they agree.
            if (!_firstScrollViewer.HorizontalOffset.Equals(_secondScrollViewer.HorizontalOffset, 0.0000001))
            {
                _secondScrollViewer.ScrollToHorizontalOffset(_firstScrollViewer.HorizontalOffset);
            }

            // The second grid's horizontal scroll bar is shown only while the first grid has rows.
            _secondScrollViewer.HorizontalScrollBarVisibility = _firstGrid.HasItems
                ? ScrollBarVisibility.Visible
                : ScrollBarVisibility.Hidden;

            // A purely horizontal change ends here; row header width and scroll bar range are
            // recomputed only when the vertical offset, extent or viewport changed.
            if (e.VerticalChange.IsZero(0.0000001) && e.ExtentHeightChange.IsZero(0.0000001) &&
                e.ViewportHeightChange.IsZero(0.0000001))
            {
                return;
            }

            _secondGrid.RowHeaderWidth = _firstGrid.HasItems
                ? _firstGrid.RowHeaderWidth
                : _rowHeaderUserDefinedWidth;
            CalculateScrollbarProps();
        }

        /// <summary>
        /// Called on every Width change of a watched frozen column. The display index is checked
        /// again because columns may have been reordered since they were subscribed.
        /// </summary>
        private void ColWidth_OnChanged(object sender, EventArgs e)
        {
            _isColWidthChanging = true;

            _currentChangingCol = sender as DataGridColumn;
            if (_currentChangingCol != null && _currentChangingCol.DisplayIndex < _frozenColumnCount)
            {
                FitFirstColumn();
            }
        }

        /// <summary>
        /// After a resize drag ends, refits once more with the column recorded during the drag,
        /// then clears the flag and the column.
        /// </summary>
        private void FirstDataGrid_OnPreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (!_isColWidthChanging)
            {
                return;
            }

            _isColWidthChanging = false;
            if (_currentChangingCol.DisplayIndex < _frozenColumnCount)
            {
                FitFirstColumn();
            }

            _currentChangingCol = null;
        }

        /// <summary>
        /// Public so a host can initialize before Loaded. The flag is set before FindParts, so a
        /// design-time or throwing attempt is not repeated.
        /// </summary>
        public void Init()
        {
            if (_isInitialized)
            {
                return;
            }

            _isInitialized = true;

            if (!FindParts())
            {
                return;
            }

            InitializeGrids();

            BindColumnWidths();
        }

        /// <summary>
        /// Does nothing if Init never ran. Otherwise it removes the handlers Init added, finding
        /// frozen columns again by display index, and drops the references to all parts.
        /// </summary>
        public void CleanUp()
        {
            if (!_isInitialized)
            {
                return;
            }

            _firstGrid.PreviewMouseUp -= FirstDataGrid_OnPreviewMouseUp;
            var dpd = DependencyPropertyDescriptor.FromProperty(DataGridColumn.WidthProperty, typeof(DataGridColumn));
            for (int i = 0; i < _frozenColumnCount; i++)
            {
                DataGridColumn firstCol = _firstGrid.Columns.FirstOrDefault(col => col.DisplayIndex == i);
                if (firstCol != null)
                {
                    dpd.RemoveValueChanged(firstCol, ColWidth_OnChanged);
                }
            }

            _firstScrollViewer.ScrollChanged -= FirstScrollViewer_OnScrollChanged;
            _secondScrollViewer.ScrollChanged -= SecondScrollViewer_OnScrollChanged;
            _scrollBar.ValueChanged -= ScrollBar_OnValueChanged;
            _scrollBar.PreviewMouseLeftButtonDown -= ScrollBar_OnPreviewMouseLeftButtonDown;
            _scrollBar.PreviewMouseLeftButtonUp -= ScrollBar_OnPreviewMouseLeftButtonUp;

            // Removes the bindings set on this control itself, such as bindings of FirstPanel and
            // SecondPanel.
            BindingOperations.ClearAllBindings(this);
            _firstGrid = null;
            _secondGrid = null;
            _firstScrollViewer = null;
            _secondScrollViewer = null;
            _scrollBar = null;
        }

        /// <summary>
        /// Enumerating this control's logical children lists the two panels first, then the base
        /// enumeration.
        /// </summary>
        protected override System.Collections.IEnumerator LogicalChildren
        {
            get
            {
                yield return FirstPanel;
                yield return SecondPanel;
                yield return base.LogicalChildren;
            }
        }
    }
}
