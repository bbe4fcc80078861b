/*
 * Shows per-interval module results (ModuleResultVM rows) in which single values or whole
 * intervals can be marked excluded. Six named columns get cell styles that grey their text when
 * the row's ExcludedInfoAdapter reports that value as excluded. F3 or
 * ExcludeValueInIntervalCommand toggles the value under the current cell. F4 or
 * ExcludeWholeIntervalCommand toggles the interval flag on every selected row. Each column's
 * identity comes from the ColumnId attached property, which defaults to Undefined.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Geolog.AdditionalControls;
using Geolog.AdditionalControls.DataGridColumns;
using Geolog.Helpers;
using Geolog.ViewModels.StatZnd.Modules;
using GalaSoft.MvvmLight.CommandWpf;
using Sybedor.StatZnd.Calculations.Modules;

namespace Geolog.Views.StatZnd
{
    /// <summary>
    /// Для шаблона ItemTemplate отображения коллекции объектов ModuleResultVM
    /// </summary>
    internal sealed partial class StatZndModuleStatistics : UserControl
    {
        #region ColumnId (frontend)

        /// <summary>
        /// The default Undefined marks a column that cannot be excluded. ExcludeValueInInterval
        /// compares against this registered default.
        /// </summary>
        public static readonly DependencyProperty ColumnIdProperty =
            DependencyProperty.RegisterAttached("ColumnId", typeof(ModuleResultValues), typeof(StatZndModuleStatistics),
                                                new PropertyMetadata(ModuleResultValues.Undefined));

        public static void SetColumnId(DependencyObject element, ModuleResultValues value)
        {
            element.SetValue(ColumnIdProperty, value);
        }

        public static ModuleResultValues GetColumnId(DependencyObject element)
        {
            return (ModuleResultValues)element.GetValue(ColumnIdProperty);
        }

        #endregion

        public StatZndModuleStatistics()
        {
            // Both commands have no CanExecute, so they are always enabled. The methods themselves
            // return early when no cell or row is current.
            ExcludeValueInIntervalCommand = new RelayCommand(ExcludeValueInInterval);
            ExcludeWholeIntervalCommand = new RelayCommand(ExcludeWholeInterval);

            InitializeComponent();

            #region Грязные хаки для биндинга цветов на исключенные значения

            // Columns are wired here by field name, not by reading ColumnId. A new excludable
            // column needs its own line here as well as its tag in XAML.
            SetExcludableBinding(Qcol, ModuleResultValues.ModuleValue_Q);
            SetExcludableBinding(Fcol, ModuleResultValues.ModuleValue_F);
            SetExcludableBinding(Ecol, ModuleResultValues.ModuleValue_E);
            SetExcludableBinding(Ccol, ModuleResultValues.ModuleValue_C);
            SetExcludableBinding(Ilcol, ModuleResultValues.ModuleValue_IL);
            SetExcludableBinding(Phicol, ModuleResultValues.ModuleValue_Phi);
            #endregion
        }

        #region Грязные хаки для биндинга цветов на исключенные значения

        private static void SetExcludableBinding(DataGridColumn col, ModuleResultValues id)
        {
            var binding = new Binding(CommonHelpers.GetTypePropertyName<ModuleResultVM>(i => i.ExcludedInfoAdapter))
            {
                Mode = BindingMode.OneWay,
                Converter = ExcludedModulesInfoExtractor.Instance,
                ConverterParameter = id
            };

            // A fixed gray brush is created for each column; it does not come from a resource.
            var setter = new Setter(ForegroundProperty, new SolidColorBrush(Colors.Gray));

            var trigger = new DataTrigger { Binding = binding, Value = true };
            trigger.Setters.Add(setter);

            // Based on the column's existing cell style, so its XAML setters survive and only the
            // trigger is added.
            var s = new Style(typeof (DataGridCell), col.CellStyle);
            s.Triggers.Add(trigger);

            col.CellStyle = s;
        }

        #endregion

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            // The keys are caught in the preview phase at control level, so F3 and F4 work
            // whichever child has focus. Handled is not set, so the event keeps routing.
            switch (e.Key)
            {
                case Key.F3:
                    ExcludeValueInInterval();
                    break;
                case Key.F4:
                    ExcludeWholeInterval();
                    break;
            }
        }

        private void ExcludeValueInInterval()
        {
            if (ModulesGrid.CurrentColumn == null || ModulesGrid.CurrentItem == null) return;

            var valueId = GetColumnId(ModulesGrid.CurrentColumn);
            // A column still at the default Undefined is skipped; any other id is toggled on the
            // current row.
            if (valueId != (ModuleResultValues) ColumnIdProperty.DefaultMetadata.DefaultValue)
            {
                ((ModuleResultVM) ModulesGrid.CurrentItem).ToggleExcludeValue(valueId);
            }
        }

        private void ExcludeWholeInterval()
        {
            // Each selected row is toggled on its own, so a mixed selection is flipped row by row
            // rather than made uniform. For example, with two rows where only the first is
            // excluded, F4 leaves the first included and the second excluded.
            foreach (var selectedItem in ModulesGrid.SelectedItems)
            {
                ((ModuleResultVM)selectedItem).ToggleExcludeValue(ModuleResultValues.ModuleValue_Interval);
            }
        }

        public ICommand ExcludeValueInIntervalCommand { get; private set; }
        public ICommand ExcludeWholeIntervalCommand { get; private set; }
    }
}
