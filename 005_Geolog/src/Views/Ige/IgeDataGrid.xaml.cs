/*
 * Shows IGE rows in a grid whose visible columns follow a chosen parameter group. Each column is
 * tied to a parameter through the ColumnId attached property. InitColumns formats those columns
 * once. Changing SelectedGroup calls ShowGroup, which shows that group's columns and saves the
 * group's key in the UI options. The next grid built reads that key to restore the same group.
 * Group edits sent through the messenger re-show or replace the selection, and a command renumbers
 * legend ids.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using Geolog.AdditionalControls;
using Geolog.AdditionalControls.DataGridColumns;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.OptionsVm.UI.ParamGroups;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using System.Windows.Controls;
using Microsoft.Win32;
using Geolog.ViewModels.Helpers;
using Geolog.ViewModels.Iges;
using Options.UI.ParamsGroups;
using final = Options.UI.ParamsInfo.IgeParamsInfo;

namespace Geolog.Views.Ige
{
    public partial class IgeDataGrid
    {
        /// <summary>
        /// Its change callback, SelectedGroup_OnChanged, routes every new value to ShowGroup.
        /// </summary>
        public static readonly DependencyProperty SelectedGroupProperty =
            DependencyProperty.Register("SelectedGroup", typeof(IgeGroupViewModel), typeof(IgeDataGrid),
                                        new FrameworkPropertyMetadata(SelectedGroup_OnChanged));

        /// <summary>
        /// Set on a column to tie it to a parameter. Columns without it are skipped by InitColumns
        /// and never match in ColunmIdComparer.
        /// </summary>
        public static readonly DependencyProperty ColumnIdProperty =
            DependencyProperty.RegisterAttached("ColumnId", typeof(IParamHolder), typeof(IgeDataGrid), new FrameworkPropertyMetadata(null));

        public RelayCommand LegendIdAutoCommand { get; set; }

        public IgeDataGrid()
        {
            // Set before the button's binding is made: the property raises no change notice.
            LegendIdAutoCommand = new RelayCommand(LegendId_Auto);
            this.InitializeComponent();
            this.InitColumns();
            Messenger.Default.Register<IgeGroupsChangedMessage>(this, OnParamGroupsChanged);
            // Restores the group saved by ShowGroup, or falls back to the first group when no
            // group has the saved key. SetCurrentValue keeps any binding on the property. It also
            // fires SelectedGroup_OnChanged, so the columns are shown at once.
            var defaultGroup = VMLocator.GlobalStatic.Options.UI.IgeParamsGroupsOptions.GetByGuid(VMLocator.GlobalStatic.Options.UI.SelectedIgesGroupKey)
                               ?? VMLocator.GlobalStatic.Options.UI.IgeParamsGroupsOptions.FirstGroup;
            SetCurrentValue(SelectedGroupProperty, defaultGroup);
        }

        private void LegendId_Auto()
        {
            // With no items bound, nothing is renumbered.
            var iges = ExtDataGrid.ItemsSource;
            if(iges is null)
                return;
            // Numbers rows in ItemsSource order starting at 1. For example, three rows get 1, 2
            // and 3. All the writes share one transaction.
            int index = 0;
            using (GeoApiTransactManager.Instance.BeginTransaction())
                foreach (IgeVM ige in iges)
                    ige.LegendId = ++index;
        }


        private void OnParamGroupsChanged(IgeGroupsChangedMessage msg)
        {
            // After a reset or removal, the first group is chosen only if the selection was
            // cleared. For other changes, columns are redrawn only when the changed group is the
            // one on show.
            if (msg.ChangeType == ParamGroupChangeType.ResetOrRemove)
            {
                if (SelectedGroup == null)
                    SetCurrentValue(SelectedGroupProperty, VMLocator.GlobalStatic.Options.UI.IgeParamsGroupsOptions.FirstGroup);
            }
            else if (SelectedGroup != null && msg.GroupGuid == SelectedGroup.Guid)
                ShowGroup(SelectedGroup);
        }

        public IgeGroupViewModel SelectedGroup
        {
            get { return (IgeGroupViewModel)GetValue(SelectedGroupProperty); }
            set { SetValue(SelectedGroupProperty, value); }
        }



        public static void SetColumnId(DataGridColumn column, IParamHolder value)
        {
            column.SetValue(ColumnIdProperty, value);
        }

        public static IParamHolder GetColumnId(DataGridColumn column)
        {
            return (IParamHolder)column.GetValue(ColumnIdProperty);
        }
        private void InitColumns()
        {
            // Freezes only the first column. This matches the single fixed column index that
            // ShowGroup passes.
            ExtDataGrid.FrozenColumnCount = 1;
            foreach (var column in ExtDataGrid.Columns)
            {
                var columnId = GetColumnId(column);
                if (columnId == null)
                    continue;
                GridUIWorkHelper.SetColumnUIParams(columnId.GetParamInfo(), column);
                var dblCol = column as DoubleColumn;
                // A double column with no format of its own shows three decimals, so 1.5 appears
                // as 1.500.
                if (dblCol != null && dblCol.StringFormat == null)
                    dblCol.StringFormat = "0.000";
            }
        }


        private static void SelectedGroup_OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var igeDataGrid = d as IgeDataGrid;
            if (igeDataGrid != null)
                igeDataGrid.ShowGroup(e.NewValue as IgeGroupViewModel);
        }

        private void ShowGroup(IgeGroupViewModel groupVM)
        {
            // A null group, such as a cleared selection, leaves the columns as they are.
            if (groupVM == null) return;
            using (new BusyStateHelper(true))
            {
                GridUIWorkHelper.ShowGroupColumns(
                    Dispatcher,
                    ExtDataGrid.Columns,
                    ColunmIdComparer,
                    IsColumnFixed,
                    final.IsParamFixed,
                    groupVM.GroupParamsList.Select(it => it.ParamId).ToList(),
                    // Only the first column (the IGE number) is fixed.
                    0);
                // Saved so that a grid constructed later restores this group.
                VMLocator.GlobalStatic.Options.UI.SelectedIgesGroupKey = groupVM.Guid;
            }
        }

        private static bool ColunmIdComparer(DataGridColumn column, IParamHolder idToCompare)
        {
            var id = GetColumnId(column);
            // Columns with no ColumnId never match any parameter.
            return id != null && id.Equals(idToCompare);
        }

        private static bool IsColumnFixed(DataGridColumn column)
        {
            return final.IsParamFixed(GetColumnId(column));
        }
    }
}
