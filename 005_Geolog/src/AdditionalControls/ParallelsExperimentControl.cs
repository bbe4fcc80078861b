/*
 * Code-behind for a control that shows one experiment's parallels as rows of a DataGrid, with a
 * result text box beside them. The width properties set the grid's row and header heights once it
 * loads, and the grid is capped at a set number of visible rows. Items-reset and current-item
 * events refresh a "position/count" label and the previous/next buttons. The keyboard handlers
 * move focus between the current grid cell and the result box for Tab, Shift+Tab and Enter.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Geolog.AdditionalControls.TextBoxes;
using Geolog.Helpers;

namespace Geolog.AdditionalControls
{
    /// <summary>
    ///     Логика взаимодействия для ParallelsExperimentControl.xaml
    /// </summary>
    internal partial class ParallelsExperimentControl
    {
        #region Dependency Properties

        /// <summary>
        /// Used as the DataGrid row height once the grid has loaded.
        /// </summary>
        public static readonly DependencyProperty ParallelsWidthProperty =
            DependencyProperty.Register("ParallelsWidth", typeof(double), typeof(ParallelsExperimentControl), new PropertyMetadata(50.0));

        public double ParallelsWidth
        {
            get { return (double) GetValue(ParallelsWidthProperty); }
            set { SetValue(ParallelsWidthProperty, value); }
        }

        /// <summary>
        /// Used as the DataGrid column header height once the grid has loaded.
        /// </summary>
        public static readonly DependencyProperty HeaderWidthProperty =
            DependencyProperty.Register("HeaderWidth", typeof(double), typeof(ParallelsExperimentControl), new PropertyMetadata(100.0));

        public double HeaderWidth
        {
            get { return (double) GetValue(HeaderWidthProperty); }
            set { SetValue(HeaderWidthProperty, value); }
        }

        /// <summary>
        /// Number of rows the grid may show before its MaxHeight caps it; it is read only inside
        /// the control.
        /// </summary>
        public static readonly DependencyProperty NumberVisibleParallelsProperty =
            DependencyProperty.Register("NumberVisibleParallels", typeof(int), typeof(ParallelsExperimentControl), new PropertyMetadata(3));

        public int NumberVisibleParallels
        {
            private get { return (int) GetValue(NumberVisibleParallelsProperty); }
            set { SetValue(NumberVisibleParallelsProperty, value); }
        }

        public static readonly DependencyProperty ResultStringFormatProperty =
            DependencyProperty.Register("ResultStringFormat", typeof(string), typeof(ParallelsExperimentControl));

        public string ResultStringFormat
        {
            get { return (string) GetValue(ResultStringFormatProperty); }
            set { SetValue(ResultStringFormatProperty, value); }
        }

        public static readonly DependencyProperty IsResultReadOnlyProperty =
            DependencyProperty.Register("IsResultReadOnly", typeof (bool), typeof (ParallelsExperimentControl),
                new PropertyMetadata(false));

        public bool IsResultReadOnly
        {
            get { return (bool)GetValue(IsResultReadOnlyProperty); }
            set { SetValue(IsResultReadOnlyProperty, value); }
        }

        /// <summary>
        /// Exposes the inner grid's column collection, so columns declared on this control go
        /// straight into the DataGrid.
        /// </summary>
        public ObservableCollection<DataGridColumn> Columns
        {
            get { return DataGrid.Columns; }
        }
        #endregion

        public ParallelsExperimentControl()
        {
            InitializeComponent();

            DataGrid.Loaded += OnDataGridLoaded;
            // Both a reset of the items and a move of the current item change the position label,
            // so both refresh it.
            DataGrid.ItemsReset += (sender, args) => UpdateParallelsScrollView();
            DataGrid.Items.CurrentChanged += (sender, args) => UpdateParallelsScrollView();

            DataGrid.SelectionChanged += DataGridOnSelectionChanged;
            DataGrid.GotKeyboardFocus += DataGridOnGotKeyboardFocus;
            PreviewKeyDown += OnPreviewKeyDown;
            // Named as a preview handler but attached to the bubbling LostKeyboardFocus event.
            ResultTextBox.LostKeyboardFocus += ResultTextBoxOnPreviewLostKeyboardFocus;
        }

        private void OnPreviewKeyDown(object sender, KeyEventArgs args)
        {
            if (args.Key == Key.Tab)
            {
                // Plain Tab from any grid cell jumps straight to the result box instead of walking
                // through the remaining cells.
                if (args.KeyboardDevice.Modifiers == ModifierKeys.None)
                {
                    var cell = args.OriginalSource as DataGridCell;
                    if (cell != null)
                    {
                        ResultTextBox.Focus();
                        args.Handled = true;
                    }
                }
                else if (args.KeyboardDevice.Modifiers == ModifierKeys.Shift && ResultTextBox.IsFocused)
                {
                    // Shift+Tab from the result box goes back to the first parallel and focuses
                    // its first cell; if the GetCell helper finds no cell there, the key is left
                    // unhandled and normal tab order applies.
                    DataGrid.Items.MoveCurrentToFirst();
                    var firstCell = DataGrid.GetCell(0, 0);
                    if (firstCell != null)
                    {
                        firstCell.Focus();
                        DataGrid.ScrollIntoView(DataGrid.SelectedItem, DataGrid.CurrentColumn);
                        args.Handled = true;
                    }
                }
            }
            
        }

        private void OnDataGridLoaded(object sender, RoutedEventArgs e)
        {
            DataGrid.RowHeight = ParallelsWidth;
            DataGrid.ColumnHeaderHeight = HeaderWidth;
            // With the defaults (header 100, row 50, three visible rows) MaxHeight is 100 + 50 * 3
            // = 250.
            DataGrid.MaxHeight = HeaderWidth + ParallelsWidth * NumberVisibleParallels;
        }

        private void DataGridOnSelectionChanged(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
        {
            // Only reacts while focus is inside this control, so selection set from the view model
            // does not pull focus here.
            if (IsKeyboardFocusWithin)
            {
                var selectedCell = DataGrid.GetCell(DataGrid.SelectedIndex, 0);
                // Moves keyboard focus onto the newly selected row's first cell when selection and
                // current item differ; if the grid is empty, focus goes to the result box.
                if (selectedCell != null && DataGrid.CurrentItem != DataGrid.SelectedItem)
                {
                    selectedCell.Focus();
                    DataGrid.ScrollIntoView(DataGrid.SelectedItem, DataGrid.CurrentColumn);
                }
                else if (DataGrid.Items.Count == 0)
                    ResultTextBox.Focus();
            }
        }

        private void DataGridOnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs args)
        {
            // Only when focus comes from outside the grid: if Enter or Tab lands on a cell that is
            // not selected, the current item moves to the first parallel.
            if ((args.OldFocus is DataGridCell) == false)
            {
                var newFocusedCell = args.NewFocus as DataGridCell;
                if (newFocusedCell != null && newFocusedCell.IsSelected == false)
                {
                    if (args.KeyboardDevice.IsKeyDown(Key.Return) || args.KeyboardDevice.IsKeyDown(Key.Tab))
                        DataGrid.Items.MoveCurrentToFirst();
                }
            }
        }

        private void ResultTextBoxOnPreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs args)
        {
            // When Enter leaves an emptied result box, the empty text is pushed to the source at
            // once, and focus is returned to the box.
            if (args.KeyboardDevice.IsKeyDown(Key.Return) && string.IsNullOrEmpty(ResultTextBox.Text))
            {
                var prop = ResultTextBox.GetBindingExpression(TextBox.TextProperty);
                if (prop != null && prop.IsDirty)
                {
                    prop.UpdateSource();
                    ResultTextBox.Focus();
                }
            }
        }

        private void UpdateParallelsScrollView()
        {
            var count = DataGrid.Items.Count;
            // The previous/next buttons are hidden for zero or one parallel; the whole scroll
            // panel is hidden only when there are none.
            var visibility = count <= 1 ? Visibility.Collapsed : Visibility.Visible;
            PreviousButton.Visibility = visibility;
            NextButton.Visibility = visibility;

            // CurrentPosition is zero-based, so the second of three items shows as "2/3".
            ParallelNumber.Text = $"{DataGrid.Items.CurrentPosition + 1}/{count}";
            ParallelsScroll.Visibility = count == 0 ? Visibility.Collapsed : Visibility.Visible;
        }
    }
}
