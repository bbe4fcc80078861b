/*
 * Wraps one module result as a grid row. Values come from the model, and the point name and guid
 * come from the project's point view model. Exclusion state is not kept here: it lives in the
 * parent IGE's excluded-interval collection, which IsValueExclude queries and ToggleExcludeValue
 * changes. After a toggle the row announces its adapter again so that cell converters re-evaluate,
 * and it tells the parent ModuleCalcVM to recompute the norms.
 */
using System;
using GalaSoft.MvvmLight;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.StatZnd.Modules;
using Geolog.ViewModels.StatZnd.Points;
using Sybedor.StatZnd.Calculations.Modules;
using Sybedor.StatZnd.Points;


namespace Geolog.ViewModels.StatZnd.Modules
{
    public sealed class ModuleResultVM : ObservableObject
    {
        private readonly Sybedor.StatZnd.Calculations.Modules.ModuleResult _module;
        private readonly IgeVM _parentIgeVM;
        private StatZndPointVM _statZndPointCached;
        private readonly ModuleCalcVM _parentCalcVM;

        private static StatZndPointCollectionVM StatZndPointCollectionViewModel {
            get
            {
                return VMLocator.ModelStatic.ProjectData.StatZndPointCollectionVM;
            }
        }


        private StatZndPointVM StatZndPoint
        {
            get
            {
                // The point is looked up once by the model's point guid and cached for the life of
                // the row; ModuleCalcVM creates new rows when it rebuilds.
                return _statZndPointCached ?? (_statZndPointCached = StatZndPointCollectionViewModel.FindViewModel(_module.ZndPointGuid));
            }
        }

        public ModuleResultVM(Sybedor.StatZnd.Calculations.Modules.ModuleResult module, IgeVM parentIgeVM, ModuleCalcVM parentCalcVM)
        {
            _module = module;
            _parentIgeVM = parentIgeVM;
            _parentCalcVM = parentCalcVM;
            ExcludedInfoAdapter = new ExcludedModulesUIAdapter(this);
        }

        public string Name
        {
            get { return StatZndPoint.Name; }
        }

        public Guid ZndPointGuid
        {
            get {
                return StatZndPoint.Guid;
            }
        }

        public double FromDepth
        {
            get { return _module.FromDepth; }
        }

        public double Depth
        {
            get { return _module.Depth; }
        }

        public double? Qc
        {
            get { return _module.Qc; }
        }

        public double? Fc
        {
            get { return _module.Fc; }
        }

        public double? E
        {
            get { return _module.E; }
        }

        public double? C
        {
            get { return _module.C; }
        }

        public double? Fi
        {
            get { return _module.Phi; }
        }

        public double? Il
        {
            get { return _module.Il; }
        }

        public string RoSand
        {
            get { return _module.RhoSand; }
        }

        public bool IsExcludedFromNorm
        {
            // A row counts as excluded from the norm only when its ExcludedAll marker is set, not
            // when only single values are excluded.
            get { return IsValueExclude(ModuleResultValues.ExcludedAll); }
        }

        public bool IsValueExclude(ModuleResultValues val)
        {
            return _parentIgeVM.DataObject.ExcludedModuleIntervalsColl.IsValueExcluded(_module, val);
        }

        public ExcludedModulesUIAdapter ExcludedInfoAdapter { get; private set; }

        public void ToggleExcludeValue(ModuleResultValues id)
        {
            _parentIgeVM.DataObject.ExcludedModuleIntervalsColl.ToggleExcludeValue(_module, id);
            // ExcludedInfoAdapter keeps the same instance; raising its change makes bindings run
            // ExcludedModulesInfoExtractor again for every cell of the row.
            RaisePropertyChanged(() => ExcludedInfoAdapter);
            RaisePropertyChanged(() => IsExcludedFromNorm);
            _parentCalcVM.OnResultExcluded();
            // Garbage collection of the exclusion collection runs last, after the norms have been
            // recomputed with the new state.
            _parentIgeVM.DataObject.ExcludedModuleIntervalsColl.GarbageCollect(StatZndPointCollectionViewModel.ModelCollection);
        }
    }
}
