/*
 * Shows the module statistics of one IGE as table rows, one per NormParam. The table is refreshed
 * by handing the IGE's own statistics model the current results and assigning it back as Model.
 */
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Statistics;
using Sybedor.StatZnd.Calculations.Modules;
using Sybedor.StatZnd.Points;
using JetBrains.Annotations;
using Common.Data;
using Geolog.ViewModels.Iges;


namespace Geolog.ViewModels.StatZnd.Modules
{
    public sealed class ModuleStatisticsRowVM : StatisticsRowBaseVM<ModuleStatistics>
    {
        [UsedByActivator]
        public ModuleStatisticsRowVM(ModuleStatistics model, NormParam param)
            : base(model, param)
        { }

        public string Qc
        {
            get { return GetValueFormatted(Model[ModuleResultValues.Qc].GetValue(Param), 2); }
        }

        public string Fc
        {
            get { return GetValueFormatted(Model[ModuleResultValues.Fc].GetValue(Param), 2); }
        }

        /// <summary>
        /// E, C, Phi and Il pass their soil parameter to the formatter, while Qc and Fc format the
        /// bare value.
        /// </summary>
        public string E
        {
            get { return GetValueFormatted(SoilProbeParams.E, Model[ModuleResultValues.E].GetValue(Param), 2); }
        }

        public string C
        {
            get { return GetValueFormatted(SoilProbeParams.C, Model[ModuleResultValues.C].GetValue(Param), 2); }
        }

        public string Phi
        {
            get { return GetValueFormatted(SoilProbeParams.Phi, Model[ModuleResultValues.Phi].GetValue(Param), 2); }
        }

        public string Il
        {
            get { return GetValueFormatted(SoilProbeParams.Il, Model[ModuleResultValues.Il].GetValue(Param), 2); }
        }

        public string RhoSand
        {
            get
            {
                // RhoSand is text rather than a number, so it appears only in the Mean row and is
                // an empty string in every other row.
                if (Param != NormParam.Mean)
                    return string.Empty;
                return Model.RhoSand;
            }
        }
    }

    public sealed class ModuleStatisticsVM : StatisticsBaseVM<ModuleStatisticsRowVM, ModuleStatistics>
    {
        private readonly IgeVM _parentIge;
        public ModuleStatisticsVM(ModuleStatistics model, IgeVM parentIge)
            : base(model)
        {
            _parentIge = parentIge;
        }

        /// <summary>
        /// The model is taken from the parent IGE on each call rather than from the constructor
        /// argument, and is given the IGE and the results before being assigned back as Model.
        /// </summary>
        public void Recalculate(ModuleResult[] results)
        {
            var modelVal = _parentIge.DataObject.ModuleStatistics;
            modelVal.SetParentIge(_parentIge.DataObject, results);
            Model = modelVal;
        }
    }
}
