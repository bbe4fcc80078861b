/*
 * Code-behind for the water probe grid that wraps ExtDataGrid. Dependency properties switch row
 * headers, frozen fixed columns and the context menu. Base class hooks receive water-specific
 * lookups for column setup, exclusion styles and bindings, chemistry unit write mode and parameter
 * group display. The constructor subscribes to the UpdateSorting event of the shared water probe
 * collection, reached through VMLocator, and CleanUp removes that subscription. F3 and F4 toggle
 * exclusion of the current value or the selected probes when excluding is enabled. Column widths
 * are converted on the first mouse press after construction and after each group change.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Common.Data;
using Geolog.AdditionalControls.DataGridColumns;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Probes;
using Options.UI.ParamDisplayOpt;
using Options.UI.ParamsInfo;
using Geolog.Helpers;
using Geolog.Helpers.WaterProbeParamGroups;
using Sybedor.Probes;

namespace Geolog.AdditionalControls.Probes
{
    internal sealed partial class WaterProbesDataGrid
    {
        /// <summary>
        /// Свойство "Признак того, что нужно отображать заголовки строк".
        /// </summary>
        public static readonly DependencyProperty DisplayRowHeadersProperty = DependencyProperty.Register(
            "DisplayRowHeaders", typeof(bool), typeof(WaterProbesDataGrid), new PropertyMetadata(true, DisplayRowHeadersPropertyChangedCallback));

        private static void DisplayRowHeadersPropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var dataGrid = sender as WaterProbesDataGrid;
            if (dataGrid == null)
                return;
            // True shows row and column headers; false keeps only column headers.
            if ((bool)args.NewValue)
                dataGrid.ExtDataGrid.HeadersVisibility = DataGridHeadersVisibility.All;
            else
                dataGrid.ExtDataGrid.HeadersVisibility = DataGridHeadersVisibility.Column;
        }
        /// <summary>
        /// Признак того, что нужно отображать заголовки строк.
        /// </summary>
        public bool DisplayRowHeaders
        {
            set { SetValue(DisplayRowHeadersProperty, value); }
        }

        /// <summary>
        /// Свойство "Признак замороженности фиксированных колонок".
        /// </summary>
        public static readonly DependencyProperty AreFixedColumnsFrozenProperty = DependencyProperty.Register(
            "AreFixedColumnsFrozen", typeof(bool), typeof(WaterProbesDataGrid), new PropertyMetadata(false, AreFixedColumnsFrozenPropertyChangedCallback));

        private static void AreFixedColumnsFrozenPropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var dataGrid = sender as WaterProbesDataGrid;
            if (dataGrid == null)
                return;
            if ((bool)e.NewValue)
                dataGrid.ExtDataGrid.FrozenColumnCount = dataGrid.ExtDataGrid.Columns.IndexOf(dataGrid.WhNameColumn) + 1;
            else
                dataGrid.ExtDataGrid.FrozenColumnCount = 0;
        }
        /// <summary>
        /// Признак замороженности фиксированных колонок.
        /// </summary>
        public bool AreFixedColumnsFrozen
        {
            set { SetValue(AreFixedColumnsFrozenProperty, value); }
        }

        protected override void OnSettingsKeyApplied()
        {
            // Once a settings key is applied, the inner grid saves its settings under the same
            // key.
            ExtDataGrid.DoNotSaveSettings = false;
            ExtDataGrid.SettingsKey = SettingsKey;
        }
        /// <summary>
        /// Коллекция проб.
        /// </summary>
        public static readonly DependencyProperty ProbesCollectionProperty = DependencyProperty.Register(
            "ProbesCollection", typeof(WaterProbeCollectionVM), typeof(WaterProbesDataGrid));

        /// <summary>
        /// Коллекция проб.
        /// </summary>
        public WaterProbeCollectionVM ProbesCollection
        {
            get { return (WaterProbeCollectionVM)GetValue(ProbesCollectionProperty); }
            set { SetValue(ProbesCollectionProperty, value); }
        }

        public WaterProbesDataGrid()
        {
            InitializeComponent();
            // Columns are checked and set up from the water parameter dictionary, with display
            // options read per parameter from the global options.
            CheckAndInitColumns(ExtDataGrid.Columns, ParamsInfoHolder.WaterParams.ParamsDictionary, GetColumnIdNotNullable, GetColOptFunc);
            ExtDataGrid.PreviewMouseDown += ExtDataGridOnPreviewMouseDown;
            // The collection is shared, so this subscription outlives the control unless CleanUp
            // removes it.
            VMLocator.ModelStatic.ProjectData.WaterProbeCollectionVM.UpdateSorting += OnUpdateSorting;
        }

        private void OnUpdateSorting()
        {
            // An open cell edit is committed when the collection signals a sorting update, so the
            // typed value reaches the item and the grid leaves edit mode.
            if (ExtDataGrid.IsEditing)
                ExtDataGrid.CommitEdit();
        }

        protected override void ApplyExcludingStyle()
        {
            ApplyExcludingStyle(ExtDataGrid.Columns, ParamsInfoHolder.WaterParams.ParamsDictionary, GetColumnIdNotNullable,  Sybedor.Probes.WaterProbeUtils.IsProbeParamExperimental);
        }

        private void ExtDataGridOnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // The handler removes itself, so widths are converted once per subscription; ShowGroup
            // subscribes it again.
            ExtDataGrid.PreviewMouseDown -= ExtDataGridOnPreviewMouseDown;
            ConvertColumnsWidths(ExtDataGrid.Columns);
        }

        protected override bool CanExcludeValue()
        {
            // Excluding a value requires exactly one selected row, a current column, and an
            // experimental parameter in that column.
            return ExtDataGrid.SelectedItems.Count == 1
                && ExtDataGrid.CurrentColumn != null
                && Sybedor.Probes.WaterProbeUtils.IsProbeParamExperimental(GetColumnIdNotNullable(ExtDataGrid.CurrentColumn));
        }

        protected override bool CanExcludeProbe()
        {
            return ExtDataGrid.SelectedItems.Count == 1;
        }

        /// <summary>
        /// Свойство "Признак, указывающий, нужно ли отображать контекстное меню".
        /// </summary>
        public static readonly DependencyProperty ShowContextMenuProperty = DependencyProperty.Register("ShowContextMenu", typeof (bool), typeof (WaterProbesDataGrid),
            new PropertyMetadata(true, ContextMenuVisibilityChangedCallback));

        private static void ContextMenuVisibilityChangedCallback(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            // Only switching the flag off acts here: the grid's context menu is set to null;
            // switching it on again is not handled in this callback.
            if (!(bool)args.NewValue)
            {
                var dataGrid = obj as WaterProbesDataGrid;
                if (dataGrid != null)
                    dataGrid.ExtDataGrid.ContextMenu = null;
            }
        }

        /// <summary>
        /// Признак, указывающий, нужно ли отображать контекстное меню.
        /// </summary>
        public bool ShowContextMenu
        {
            get { return (bool) GetValue(ShowContextMenuProperty); }
            set { SetValue(ShowContextMenuProperty, value); }
        }

        private void ExtDataGrid_OnKeyDown(object sender, KeyEventArgs e)
        {
            // F3 and F4 have no effect while excluding is disabled.
            if (!EnableExcluding)
                return;

            switch (e.Key)
            {
                case Key.F3:
                    ExcludeCurrentValue();
                    break;
                case Key.F4:
                    ExcludeCurrentProbe();
                    break;
                default:
                    return;
            }
        }

        protected override void ExcludeCurrentProbe()
        {
            // Each selected probe flips its own state, so with mixed selections excluded probes
            // become included and the rest excluded.
            foreach (WaterProbeVM probe in ExtDataGrid.SelectedItems)
                probe.ToggleExcludeProbe();
        }

        protected override void ExcludeCurrentValue()
        {
            var probe = ExtDataGrid.CurrentItem as WaterProbeVM;
            if (probe == null)
                return;
            WaterProbeParams param = GetColumnIdNotNullable(ExtDataGrid.CurrentColumn);
            // Values of non-experimental parameters are never toggled.
            if (Sybedor.Probes.WaterProbeUtils.IsProbeParamExperimental(param))
                probe.ToggleExcludeValue(param);
        }

        protected override void OnCurrentChemUnitChanged()
        {
            // After a unit change, chemical composite columns become writable or read-only;
            // percent-equivalent units make them read-only.
            ChangeChemParamsWriteMode(ExtDataGrid.Columns, IsColChemCompositeFunc, ProbesCollection.ChemUnits.CanModifyChemParams());
        }
        
        private static bool IsColChemCompositeFunc(DataGridColumn dataGridColumn)
        {
            return ProbeWaterParamsInfo.IsParamChemicalComposite(GetColumnIdNotNullable(dataGridColumn));
        }

        private static IColumnUIOption GetColOptFunc(WaterProbeParams paramsEn)
        {
            return VMLocator.GlobalStatic.Options.UI.WaterParamDisplayOptions[paramsEn];
        }

        public void ShowGroup(WaterProbeParamGroup groupVM)
        {
            if (groupVM == null)
            {
                // A null group throws ArgumentNullException before any column changes.
                throw new ArgumentNullException("groupVM");
            }
            // The helper receives column-matching and fixed-column predicates, the group's
            // parameter list and the last fixed parameter position.
            GridUIWorkHelper.ShowGroupColumns(
                Dispatcher, ExtDataGrid.Columns, ColIdComparer, IsColFixedFunc, ProbeWaterParamsInfo.IsParamFixed, groupVM.ParamList, ParamsInfoHolder.WaterParams.LastFixedParamPos, null);
            // After columns change, the one-shot width conversion is armed again for the next
            // mouse press.
            ExtDataGrid.PreviewMouseDown += ExtDataGridOnPreviewMouseDown;
        }

        private static bool IsColFixedFunc(DataGridColumn dataGridColumn)
        {
            return ProbeWaterParamsInfo.IsParamFixed(GetColumnIdNotNullable(dataGridColumn));
        }

        private static bool ColIdComparer(DataGridColumn dataGridColumn, WaterProbeParams id)
        {
            return GetColumnIdNotNullable(dataGridColumn) == id;
        }

        /// <summary>
        /// The names and converter below are supplied to the base class for its exclusion bindings.
        /// </summary>
        protected override string GetIsWholeProbeExcludedPropName()
        {
            return WaterProbeVM.PropertyNames.IsWholeProbeExcluded;
        }

        protected override string GetExcludedParamsInfoPropName()
        {
            return WaterProbeVM.PropertyNames.ExcludedParamsInfo;
        }

        protected override System.Windows.Data.IValueConverter GetExcludeStateExtractor()
        {
            return WaterExcludeInfoExtractor.Instance;
        }

        public override void CleanUp()
        {
            base.CleanUp();
            // Matches the subscription made in the constructor.
            VMLocator.ModelStatic.ProjectData.WaterProbeCollectionVM.UpdateSorting -= OnUpdateSorting;
        }
    }
}
