/*
 * Columns of CarryingCapGrid that carry a ColumnId attached value get a cell style that paints
 * their text in the excluded-value colour when the row reports that value as excluded.
 * ExcludeValueCmd toggles exclusion for the current cell. The constructor reads the ColumnId tags
 * only after InitializeComponent, because the columns and their tags exist only after the XAML is
 * loaded. The view also listens for error-dialog messages and shows calculation errors in a modal
 * text window, but only when it is itself the sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.StatZnd.CarryingCapacity;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Sybedor.StatZnd.Calculations.CarryingCapacity;

namespace Geolog.Views.StatZnd
{
    /// <summary>
    /// Логика взаимодействия для CarryingCapacityView.xaml
    /// </summary>
    internal sealed partial class CarryingCapacityView : BaseItemPropsView
    {
        /// <summary>
        /// Created in the constructor before InitializeComponent, so it already exists when the
        /// XAML is built.
        /// </summary>
        public RelayCommand ExcludeValueCmd { get; private set; }

        #region ColumnId Attached Property (frontend)

        /// <summary>
        /// Columns left at the default Undefined get no exclusion styling, and
        /// ExcludeValue_CanExecute disables exclusion for them.
        /// </summary>
        public static readonly DependencyProperty ColumnIdProperty =
            DependencyProperty.RegisterAttached("ColumnId", typeof (CarryingCapacityValues), typeof (CarryingCapacityView),
                new PropertyMetadata(CarryingCapacityValues.Undefined));

        public static void SetColumnId(DataGridColumn element, CarryingCapacityValues value)
        {
            element.SetValue(ColumnIdProperty, value);
        }

        public static CarryingCapacityValues GetColumnId(DataGridColumn element)
        {
            return (CarryingCapacityValues)element.GetValue(ColumnIdProperty);
        }

        #endregion

        public CarryingCapacityView()
        {
            ExcludeValueCmd = new RelayCommand(ExcludeValue_Execute, ExcludeValue_CanExecute);

            InitializeComponent();

            foreach (DataGridColumn col in CarryingCapGrid.Columns)
            {
                CarryingCapacityValues id = GetColumnId(col);
                // Untagged columns keep their original cell style untouched.
                if (id == CarryingCapacityValues.Undefined) continue;

                SetExcludableBinding(col, id);
            }

            // The handler receives every message of this type, so it filters by sender itself.
            Messenger.Default.Register<ModalDialogMessage<CarryingCapacityCalcVariantErrorsVM>>(this, ShowErrorsWnd);
        }

        private void ShowErrorsWnd(ModalDialogMessage<CarryingCapacityCalcVariantErrorsVM> msg)
        {
            // Messages from any other sender are ignored, so only this view opens its error
            // window.
            if (!ReferenceEquals(this, msg.Sender)) return;

            // Each error goes on its own line. The main window owns the dialog.
            SimpleTextViewWnd wnd = new SimpleTextViewWnd
                                    {
                                        Text = String.Join("\n", msg.ViewModel.Errors),
                                        Owner = MainWindow.MainWnd,
                                        Title = Properties.Resources.CarryingCapacityErrorsLogView_WndTitle,
                                    };
            wnd.ShowDialog();
        }

        private void ExcludeValue_Execute()
        {
            // Does nothing when no cell is current.
            if (CarryingCapGrid.CurrentItem == null || CarryingCapGrid.CurrentColumn == null) return;

            CarryingCapacityValues columnId = GetColumnId(CarryingCapGrid.CurrentColumn);

            // The cast assumes every grid row is a CarryingCapacityResultVM. Because the call
            // toggles, running the command twice on the same cell restores the value.
            var pair = ((CarryingCapacityResultVM)CarryingCapGrid.CurrentItem);
            pair.ToggleExcludeValue(columnId);
        }

        private bool ExcludeValue_CanExecute()
        {
            if (CarryingCapGrid == null) return false;
            // Exactly one selected row is required, so the command is disabled while several rows
            // are selected.
            if (CarryingCapGrid.SelectedItems == null || CarryingCapGrid.SelectedItems.Count != 1) return false;
            if (CarryingCapGrid.CurrentColumn == null) return false;

            // Untagged, StatZndIndex and Depth columns can never be excluded.
            if (GetColumnId(CarryingCapGrid.CurrentColumn) == CarryingCapacityValues.Undefined ||
                GetColumnId(CarryingCapGrid.CurrentColumn) == CarryingCapacityValues.StatZndIndex ||
                GetColumnId(CarryingCapGrid.CurrentColumn) == CarryingCapacityValues.Depth) return false;

            return true;
        }

        private static void SetExcludableBinding(DataGridColumn col, CarryingCapacityValues id)
        {
            // The path is the ExcludedInfoAdapter property name taken from the lambda. The
            // converter gets the column id as its parameter, and the trigger applies when it
            // yields true.
            var binding =
                new Binding(CommonHelpers.GetTypePropertyName<CarryingCapacityResultVM>(i => i.ExcludedInfoAdapter))
                {
                    Mode = BindingMode.OneWay,
                    Converter = ExcludedCarryingCapacityInfoExtractor.Instance,
                    ConverterParameter = id
                };

            var setter = new Setter(ForegroundProperty, ExcludedValueColor);

            DataTrigger trigger = new DataTrigger { Binding = binding, Value = true };
            trigger.Setters.Add(setter);

            // The new style is based on the column's existing cell style, so setters from XAML are
            // kept and only the trigger is added.
            Style s = new Style(typeof (DataGridCell), col.CellStyle);
            s.Triggers.Add(trigger);

            col.CellStyle = s;
        }

        /// <summary>
        /// Static cache shared by all instances. It is filled on the first read of
        /// ExcludedValueColor.
        /// </summary>
        private static SolidColorBrush ExcludedValueColorBackField { get; set; }
        private static SolidColorBrush ExcludedValueColor
        {
            get
            {
                if (ExcludedValueColorBackField == null)
                {
                    // The application resource is cast to Color and wrapped in a brush once, then
                    // reused for every column.
                    object val = Application.Current.FindResource("ExcludedValueColor");
                    if (val != null)
                    {
                        ExcludedValueColorBackField = new SolidColorBrush((Color)val);
                    }
                }
                return ExcludedValueColorBackField;
            }
        }

        protected override void FocusFirstField()
        {
            // The number box receives focus when the panel asks for its first field.
            NumberTextBox.Focus();
        }
    }
}
