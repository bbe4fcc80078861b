/*
 * Shows an IGE's stamp test statistics as rows, one for each NormParam. The columns are the
 * formatted moduli results for natural (E, Ek, Mk) and wet (EW, EkW, MkW) conditions.
 * StampStatisticsVM works on the StampStatistics object of its parent IGE. Recalculate feeds that
 * object the data objects of the given stamp tests and then refreshes the bindings of every row.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Statistics;
using JetBrains.Annotations;
using Sybedor.Stamp;

namespace Geolog.ViewModels.Stamp
{
    /// <summary>
    /// One statistics row (mean, deviation, normative value...) of the stamp moduli.
    /// </summary>
    public sealed class StampStatisticsRowVM : StatisticsRowBaseVM<StampStatistics>
    {
        [UsedByActivator]
        public StampStatisticsRowVM([NotNull] StampStatistics model, NormParam param) : base(model, param)
        { }

        public string E => GetValueFormatted(Model.EResults.GetValue(Param), 2);
        public string Ek => GetValueFormatted(Model.EkResults.GetValue(Param), 2);
        public string Mk => GetValueFormatted(Model.MkResults.GetValue(Param), 3);

        public string EW => GetValueFormatted(Model.EWResults.GetValue(Param), 2);
        public string EkW => GetValueFormatted(Model.EkWResults.GetValue(Param), 2);
        public string MkW => GetValueFormatted(Model.MkWResults.GetValue(Param), 3);
    }

    /// <summary>
    /// The statistics of the stamp tests of one IGE.
    /// </summary>
    public sealed class StampStatisticsVM : StatisticsBaseVM<StampStatisticsRowVM, StampStatistics>
    {
        private readonly IgeVM _parentIgeVm;

        public StampStatisticsVM(IgeVM parentIgeVm) : base(parentIgeVm.DataObject.StampStatistics)
        {
            _parentIgeVm = parentIgeVm;
        }

        public void Recalculate(IEnumerable<StampVM> experiments)
        {
            // Takes the statistics object from the parent IGE's data again, so the recalculation
            // works on the object the IGE holds.
            var model = _parentIgeVm.DataObject.StampStatistics;
            model.Recalculate(experiments.Select(vm => vm.DataObject).ToArray());
            // The rows read their values from the model, so after it is recalculated, each row's
            // bindings are updated to show the new numbers.
            Model = model;
            foreach (var row in Rows) row.UpdateBindings();
        }
    }
}
