using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Common.Data;
using Common.EnumExtensions;
using Geolog.AdditionalControls;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.OptionsVm.UI.ParamGroups;
using Options.UI.ParamsInfo;

namespace Geolog.Views.Ige
{
    /// <summary>
    /// Table of an IGE's statistics (data context: IgeVM): one row a statistic, one column a
    /// parameter of the group chosen in the probes table beneath it.
    /// </summary>
    internal sealed class IgeStatisticsControl : UserControl
    {
        private readonly ExtendedDataGrid _grid;
        private readonly HashSet<SoilProbeParams> _shown = new HashSet<SoilProbeParams>();

        /// <summary>
        /// The row's text properties ("WBind" for W) by the value their name stands for.
        /// </summary>
        private static readonly Dictionary<SoilProbeParams, string> BindNames = EnumUtils.NamesByValue<SoilProbeParams>(
            typeof(IgeStatisticsRowVM).GetProperties().Select(p => p.Name).Where(n => n.EndsWith("Bind")).Select(n => n[..^4]));

        public IgeStatisticsControl()
        {
            _grid = new ExtendedDataGrid
            {
                AutoGenerateColumns = false,
                IsReadOnly = true,
                CanUserAddRows = false
            };
            _grid.SetBinding(ItemsControl.ItemsSourceProperty,
                new Binding(nameof(IgeVM.IgeStatisticsVM) + "." + nameof(IgeStatisticsVM.View)));
            Content = _grid;
            ResetColumns();
        }

        /// <summary>
        /// Shows the group's parameters and the series results (shift, Dalniis, triaxial) that the
        /// probes have.
        /// </summary>
        public void ShowColumns(SoilProbesGroupViewModel group,
            Tuple<Func<SoilProbeParams[]>, Func<SoilProbeParams[]>, Func<SoilProbeParams[]>> seriesParams)
        {
            ResetColumns();
            if (group == null)
                return;
            AddColumns(group.GroupParamsList.Select(item => item.ParamId));
            if (seriesParams == null)
                return;
            AddColumns(seriesParams.Item1());
            AddColumns(seriesParams.Item2());
            AddColumns(seriesParams.Item3());
        }

        /// <summary>
        /// Adds the Dalniis results that the probes have to the columns shown.
        /// </summary>
        public void ShowDalniisColumns(SoilProbesGroupViewModel group, Func<SoilProbeParams[]> dalniisParams)
        {
            if (group == null || dalniisParams == null)
                return;
            AddColumns(dalniisParams());
        }

        private void ResetColumns()
        {
            _shown.Clear();
            _grid.Columns.Clear();
            _grid.Columns.Add(new DataGridTextColumn { Header = string.Empty, Binding = new Binding("Name") });
            _grid.FrozenColumnCount = 1;
        }

        /// <summary>
        /// A parameter gets a column only where the row has its text property ("WBind" for W).
        /// </summary>
        private void AddColumns(IEnumerable<SoilProbeParams> parameters)
        {
            foreach (var param in parameters)
            {
                if (_shown.Contains(param) || !BindNames.TryGetValue(param, out var name))
                    continue;
                var propName = name + "Bind";
                _shown.Add(param);
                var header = ParamsInfoHolder.SoilParams.TryGetValue(param, out var info) ? info.Name : param.ToString();
                _grid.Columns.Add(new DataGridTextColumn { Header = header, Binding = new Binding(propName) });
            }
        }
    }
}
