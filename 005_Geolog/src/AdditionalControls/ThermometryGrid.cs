/*
 * Code-behind for a DataGrid of thermometry records with one dynamically built column per
 * temperature measurement, each headed by a DatePicker bound two-way to that measurement's date.
 * The Thermometry dependency property hooks a weak collection-changed listener onto the view
 * model's measurement collection, and every notification rebuilds the measurement columns between
 * the first and last fixed columns. The current cell is tracked to remember which measurement
 * column the delete-measurement command targets. The add, delete-measurement and delete-record
 * commands call the view model, then move the current cell to a nearby column or row.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Geolog.AdditionalControls.DataGridColumns;
using Geolog.Helpers;
using Geolog.ViewModels.Holes.Thermometries;
using GalaSoft.MvvmLight.CommandWpf;

namespace Geolog.AdditionalControls
{
    /// <summary>
    /// Логика взаимодействия для ThermometryGrid.xaml
    /// </summary>
    internal sealed partial class ThermometryGrid
    {
        #region Fields

        /// <summary>
        /// Held in a field so it lives as long as the grid; the weak event manager only keeps a
        /// weak reference to it.
        /// </summary>
        private readonly CollectionChangedEventListener _measurementsChangedListener;
        /// <summary>
        /// The measurement column last made current; it stays set while the cursor is on columns
        /// that are neither measurement nor DoubleColumn.
        /// </summary>
        private ThermometryMeasurementColumn _currentMeasureColumn;

        #endregion

        #region Construct and Destruct

        public ThermometryGrid()
        {
            // Commands and the listener are created before InitializeComponent, so XAML bindings
            // to them resolve at load time.
            SelectionData = new SelectionTrackData<ThermometryRecordVM>(null);
            _measurementsChangedListener = new CollectionChangedEventListener(RebuildTemperatureColumns);
            AddMeasurementCmd = new RelayCommand(AddMeasurement_Execute, false);
            DelMeasurementCmd = new RelayCommand(DelMeasurement_Execute, false);
            DelRecordCmd = new RelayCommand(DelRecord_Execute, false);

            InitializeComponent();
            DataGrid.CurrentCellChanged += CurrentCellChanged;
        }

        #region DependencyProperties

        public static readonly DependencyProperty ThermometryProperty =
            DependencyProperty.Register("Thermometry", typeof(ThermometryVM), typeof(ThermometryGrid),
                new PropertyMetadata(null, ThermometryChangedCallback));

        #endregion

        #endregion

        #region Properties

        public ThermometryVM Thermometry
        {
            get { return (ThermometryVM) GetValue(ThermometryProperty); }
            set { SetValue(ThermometryProperty, value); }
        }

        #endregion

        #region ICommands implimentation

        public RelayCommand DelMeasurementCmd { get; private set; }
        public RelayCommand AddMeasurementCmd { get; private set; }
        public RelayCommand DelRecordCmd { get; private set; }
        public SelectionTrackData<ThermometryRecordVM> SelectionData { get; private set; }

        #endregion

        

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            // Enter typed in a header DatePicker's text box is swallowed, and editing starts in
            // that measurement's column on the first row.
            if (e.Key != Key.Return) return;

            var datePicker = Keyboard.FocusedElement as DatePickerTextBox;
            if (datePicker == null)
                return;
            e.Handled = true;

            if(DataGrid == null)
                return;

            var parent = WpfTreeHelpers.FindVisualUiParent<DatePicker>(datePicker);
            // Finds the column whose header contains the same DatePicker as the one holding the
            // focused text box; First throws if no header matches.
            var destCol = DataGrid.Columns.First(i =>
            {
                var header = i.Header as DependencyObject;
                return header != null && WpfTreeHelpers.FindVisualUiChild<DatePicker>(header) == parent;
            });

            // The first column is made current before focusing, so focus lands inside the grid;
            // only then is the current column switched to the target.
            DataGrid.CurrentColumn = DataGrid.Columns[0];
            DataGrid.Focus();
            DataGrid.SelectedItem = DataGrid.Items[0];
            DataGrid.CurrentItem = DataGrid.Items[0];
            DataGrid.CurrentColumn = destCol;
        }

        #region Private Members

        #region EventListenerClass

        /// <summary>
        /// Adapts weak collection-changed notifications to a plain callback and reports each event
        /// as handled.
        /// </summary>
        private sealed class CollectionChangedEventListener : IWeakEventListener
        {
            private readonly Action _action;

            public CollectionChangedEventListener(Action action)
            {
                _action = action;
            }

            public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
            {
                _action();
                return true;
            }
        }

        #endregion

        private void DelRecord_Execute()
        {
            if (SelectionData.HasSelection == false)
                return;

            if (DataGrid == null)
                return;
            // A missing current column maps to 0; DisplayIndex can be -1, which is checked below.
            var destColIndex = DataGrid.CurrentColumn == null ? 0 : DataGrid.CurrentColumn.DisplayIndex;
            // Aims at the row above the selected index, so with SelectedIndex 4 row 3 becomes
            // current after deletion; with SelectedIndex 0 the value is -1 and nothing is
            // reselected.
            var lastIndex = DataGrid.SelectedIndex - 1;
            // Copied to an array first because deleting records changes the live selection while
            // it is being walked.
            var curRecords = SelectionData.Selected.ToArray();
            foreach (var record in curRecords)
                Thermometry.DeleteRecord(record);

            if (lastIndex >= 0)
            {
                DataGrid.CurrentItem = DataGrid.Items[lastIndex];
                if (destColIndex >= 0)
                    DataGrid.CurrentCell = new DataGridCellInfo(DataGrid.CurrentItem, DataGrid.Columns[destColIndex]);
                DataGrid.SelectedIndex = lastIndex;
            }
        }

        private void AddMeasurement_Execute()
        {
            if (DataGrid == null)
                return;

            // The new measurement column is expected right after the current one: current
            // DisplayIndex 2 gives target 3, and no current column gives 0.
            var destCol = DataGrid.CurrentColumn == null ? 0 : DataGrid.CurrentColumn.DisplayIndex + 1;
            Thermometry.AddNewMeasurement();
            DataGrid.CurrentCell = new DataGridCellInfo(DataGrid.CurrentItem, DataGrid.Columns[destCol]);
        }

        private void CurrentCellChanged(object sender, EventArgs e)
        {
            if (DataGrid == null)
                return;
            var col = DataGrid.CurrentColumn;
            // Counts as a measurement column only when the grid has more than one column;
            // selecting a DoubleColumn clears the tracked column.
            if (col is ThermometryMeasurementColumn && DataGrid.Columns.Count > 1)
            {
                _currentMeasureColumn = col as ThermometryMeasurementColumn;
            }
            else if (col is DoubleColumn)
            {
                _currentMeasureColumn = null;
            }
        }

        private void DelMeasurement_Execute()
        {
            if (_currentMeasureColumn == null)
            {
                MsgSender.Error(Properties.Resources.NoSelectedMeasurements);
                return;
            }
            // The user must confirm before the measurement is deleted by its Guid.
            if (!MsgSender.Question(Properties.Resources.DeleteSelectedMeasurement_Question))
                return;
            Thermometry.DeleteMeasurement(_currentMeasureColumn.MeasurementGuid);

            var index = _currentMeasureColumn.DisplayIndex;
            // Moves the cursor one column left of the deleted one, but never onto column 0; the
            // tracked column is then cleared so a repeat press needs a new choice.
            if (index > 1)
                DataGrid.CurrentCell = new DataGridCellInfo(DataGrid.CurrentItem, DataGrid.Columns[index - 1]);
            _currentMeasureColumn = null;
        }

        private void OnInitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            // Each new row must be a ThermometryRecordVM, which the view model then initialises.
            var newItem = e.NewItem as ThermometryRecordVM;
            if (newItem == null)
                throw new NoNullAllowedException("Новая запись не может быть null");
            Thermometry.InitNewrecord(newItem);
        }

        private static void ThermometryChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as ThermometryGrid;
            if (ctrl == null)
                return;
            // Detaching from the old view model and attaching to the new one keeps exactly one
            // subscription; on null the columns are left as they are.
            if (e.OldValue != null)
            {
                CollectionChangedEventManager.RemoveListener(((ThermometryVM)e.OldValue).MeasurementsNotifyChanged, ctrl._measurementsChangedListener);
            }
            if (e.NewValue != null)
            {
                CollectionChangedEventManager.AddListener(((ThermometryVM)e.NewValue).MeasurementsNotifyChanged, ctrl._measurementsChangedListener);
                ctrl.RebuildTemperatureColumns();
            }
        }

        private void RebuildTemperatureColumns()
        {
            if (DataGrid == null)
                return;
            var columns = DataGrid.Columns;

            if(!columns.Any())
                return;
            // Removing at index 1 until two remain keeps only the first and last fixed columns,
            // dropping every earlier measurement column.
            while (columns.Count > 2)
                columns.RemoveAt(1);

            int currentColIndex = 1;
            foreach (var measurement in Thermometry.Measurements)
            {
                // The binding path comes from the Date property name via an expression, and the
                // source is that measurement.
                var vm = measurement;
                var bindDate = new Binding(CommonHelpers.GetInstancePropertyName(() => vm.Date))
                {
                    Source = measurement,
                    Mode = BindingMode.TwoWay
                };
                var dateCtrl = new DatePicker { BorderThickness = new Thickness(0), Width = 89 };
                dateCtrl.SetBinding(DatePicker.SelectedDateProperty, bindDate);
                var col =
                    new ThermometryMeasurementColumn(measurement.Guid)
                    {
                        Header = dateCtrl,
                        CellStyle = (Style) Application.Current.Resources["ContentRighAlignment"]
                    };
                // Measurement columns go in from index 1 in collection order, so they always sit
                // between the two fixed columns.
                columns.Insert(currentColIndex++, col);
            }
            // The last column is shown only with more than three columns, that is, with at least
            // two measurement columns.
            columns[columns.Count - 1].Visibility = columns.Count > 3 ? Visibility.Visible : Visibility.Collapsed;
        }

        #endregion
    }
}
