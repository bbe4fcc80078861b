using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Geolog.ViewModels;
using Geolog.ViewModels.WaterHorizons;
using Geolog.AdditionalControls;
using Geolog.AdditionalControls.Probes;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;
using Geolog.Helpers.WaterProbeParamGroups;
using Geolog.ViewModels.Locator;

namespace Geolog.Views.WaterHorizons
{
    /// <summary>
    /// Представление вкладки Статистический анализ
    /// </summary>
    internal sealed partial class WaterHorizonStatisticsTabView : ISupportCleanUp
    {
        public WaterHorizonStatisticsTabView()
        {
            InitializeComponent();
            // The probes feed the horizon's statistics, so values and probes can be excluded here (F3/F4).
            ProbesTable.EnableExcluding = true;
        }

        private static WaterProbeParamGroup SelectedWaterProbeParamGroup =>
            VMLocator.GlobalStatic.Options.UI.WaterParamGroupsOptions.SelectedGroup;


        /// <summary>
        /// метод устанавливает связи моделей представления между обычной таблицей проб и таблицей
        /// нормативов для возможности "синхронной прокрутки" таблиц и ассоциации ColumnId колонок нормативов
        /// с ColumnId колонок воды.
        /// </summary>
        private void NormsDataGrid_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing first keeps this setup to a single run, so the column bindings are not
            // rebuilt when the grid is loaded again.
            NormsDataGrid.Loaded -= NormsDataGrid_OnLoaded;
            // Columns up to and including the norm name column stay frozen, and the loops below
            // start after them.
            NormsDataGrid.FrozenColumnCount = NormNameColumn.DisplayIndex + 1;
            _waterGrid = ProbesTable.FindVisualUiChild<ExtendedDataGrid>();
            if (_waterGrid == null)
                throw new GeologException("Грид проб не найден");

            // имя проперти BindEntryPoint
            var normBindingHook = CommonHelpers.GetTypePropertyName<NormativeCalculationsVM>(i => i.BindEntryPoint);
            // для всех колонок (значение в тексте кроме первой) колонки нормативов навешиваем специальные идентификаторы
            for (int i = NormsDataGrid.FrozenColumnCount; i < NormsDataGrid.Columns.Count; i++)
            {
                // Norm columns are matched to water columns by index, so both grids must list
                // their value columns in the same order.
                var waterCol = _waterGrid.Columns[i];
                var normCol = NormsDataGrid.Columns[i];
                var colId = ProbesBaseDataGrid<Common.Data.WaterProbeParams, ViewModels.Probes.WaterProbeVM>.GetColumnId(waterCol);
                ProbesBaseDataGrid<Common.Data.WaterProbeParams, ViewModels.Probes.WaterProbeVM>.SetColumnId(normCol, colId);
                // Each norm cell binds to the entry point and passes the water column id to the
                // converter, which picks that column's normative value.
                Binding bindingToProbeValue = new Binding(normBindingHook) { Converter = new WhNormativesConverter(), ConverterParameter = colId };
                
                if (normCol is DataGridBoundColumn boundColumn)
                    boundColumn.Binding = bindingToProbeValue;
            }

            //перерисовка столбцов таблицы
            ProbesTable.ShowGroup(SelectedWaterProbeParamGroup);
            ShowNormsGroup();
        }

        /// <summary>
        /// A change of units only recalculates the normatives; column visibility does not depend on
        /// units.
        /// </summary>
        private void ChemUnitsComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var context = DataContext as WaterHorizonVM;
            context?.StatisticsVM.RecalcNormatives();
        }

        //при изменении выбранной группы параметров, отображаем группу параметров воды и норм,
        //устанавливаем соответствующие колонки нормативов видимыми - см ShowNormsGroup.
        private void ParamsGroupComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection can change while the XAML is still loading, before the probes table
            // exists.
            if (ProbesTable == null) return;

            ProbesTable.ShowGroup(SelectedWaterProbeParamGroup);
            ShowNormsGroup();
        }

        private ExtendedDataGrid _waterGrid;

        private void ShowNormsGroup()
        {
            // Before the water grid has been found there is nothing to copy visibility from, so
            // the update waits until the norms grid becomes visible.
            if (_waterGrid == null)
            {
                NormsDataGrid.IsVisibleChanged += NormsDataGridOnIsVisibleChanged;
                return;
            }
            // After this point visibility is copied directly, so the deferred handler is not
            // needed.
            NormsDataGrid.IsVisibleChanged -= NormsDataGridOnIsVisibleChanged;
            // Dispatcher processing is paused while the visibility and order of many columns are
            // set in one pass.
            using (NormsDataGrid.Dispatcher.DisableProcessing())
            {
                // The group also reorders the water columns: each norm column takes its water
                // column's place, set in rising order so that a later move shifts none already set.
                foreach (var i in Enumerable.Range(NormsDataGrid.FrozenColumnCount, NormsDataGrid.Columns.Count - NormsDataGrid.FrozenColumnCount)
                                            .OrderBy(i => _waterGrid.Columns[i].DisplayIndex))
                {
                    //WaterProbeColumns имеют IsVisible привязанный к группе параметров,
                    //синхронизируем видимость соответсвтующих норм-столбцов, горизонтальные прокрутки тоже синхронизированы
                    //на уровне моделей представления
                    NormsDataGrid.Columns[i].Visibility = _waterGrid.Columns[i].Visibility;
                    NormsDataGrid.Columns[i].DisplayIndex = _waterGrid.Columns[i].DisplayIndex;
                }
            }
        }

        private void NormsDataGridOnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ShowNormsGroup();
        }

        /// <summary>
        /// Detaching the handlers before dropping the combo box references stops selection events
        /// from reaching a view that has been cleaned up.
        /// </summary>
        public void CleanUp()
        {
            ParamGroupBox.SelectionChanged -= ParamsGroupComboBox_OnSelectionChanged;
            ParamGroupBox = null;
            ChemUnitsBox.SelectionChanged -= ChemUnitsComboBox_OnSelectionChanged;
            ChemUnitsBox = null;
        }
    }
}
