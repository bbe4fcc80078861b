/*
 * Builds the statistics table for one water horizon: six rows, one per kind of statistic, each
 * holding that statistic for every experimental probe parameter. RecalcNormatives copies the
 * values from the horizon's Statistics. It runs when a horizon is assigned through ParentWh, when
 * the horizon view model reports an excluded probe or value, and when probes in the project's
 * water probe collection change, are deleted or are pasted. Nothing is computed until ParentWh is
 * set to a horizon that has a model. After each recalculation, every row re-announces its bindings
 * and NormativesChanged is raised.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GalaSoft.MvvmLight;
using Common.Data;
using Geolog.Helpers;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Probes;
using Sybedor.WaterHorizons;

namespace Geolog.ViewModels.WaterHorizons
{
    public sealed class WaterHorizonStatisticsVM : ViewModelBase
    {
        private WaterHorizon _parentWh;
        /// <summary>
        /// Private backing list; _normativesView wraps it and is what views bind to through
        /// NormativesView.
        /// </summary>
        private ObservableCollection<NormativeCalculationsVM> NormativesCollection { get; set; }

        private readonly ExtendedListCollectionView<NormativeCalculationsVM> _normativesView;
        public IEnumerable<NormativeCalculationsVM> NormativesView => _normativesView;

        public WaterHorizonStatisticsVM(WaterHorizonVM parentWh)
        {
            // One row per reference statistic; Count uses precision 0, so its zero values stay
            // blank, and Deviation and Variation are always shown with 3 decimals.
            NormativesCollection = new ObservableCollection<NormativeCalculationsVM>
                                   {
                                       new NormativeCalculationsVM(WaterNormParams.NormativeValue, null),
                                       new NormativeCalculationsVM(WaterNormParams.Max, null),
                                       new NormativeCalculationsVM(WaterNormParams.Min, null),
                                       new NormativeCalculationsVM(WaterNormParams.Count, 0),
                                       new NormativeCalculationsVM(WaterNormParams.Deviation, 3),
                                       new NormativeCalculationsVM(WaterNormParams.Variation, 3)
                                   };
            _normativesView = new ExtendedListCollectionView<NormativeCalculationsVM>(NormativesCollection);
            // The constructor's parentWh is used only for this subscription; the horizon whose
            // statistics are read is assigned later through the ParentWh setter.
            parentWh.ProbeOrValueWasExcluded += OnProbeOrValueWasExcluded;
            
            WaterProbeCollectionVM probeContainer = VMLocator.ModelStatic.ProjectData.WaterProbeCollectionVM;
            probeContainer.ObjectChanged += OnProbeChanged;
            probeContainer.ObjectsDeleted += OnProbeDeleted;
            probeContainer.ObjectPasted += OnProbePasted;
        }

        private void OnProbeDeleted(IReadOnlyCollection<IItemViewModel> items)
        {
            // Deletions trigger a recalculation regardless of which horizon the probes belonged
            // to.
            RecalcNormatives();
        }

        private void OnProbePasted(IReadOnlyCollection<IItemViewModel> items)
        {
            if (_parentWh is null)
            {
                return;
            }

            // Every pasted item must be a WaterProbeVM, otherwise Cast throws. The recalculation
            // runs only if at least one pasted probe belongs to this horizon, matched by Guid.
            if (items.Cast<WaterProbeVM>()
                .Select(probeVm => probeVm.WaterHorizonVm)
                .Where(probeWh => probeWh != null)
                .Any(probeWh => probeWh.Guid == _parentWh.Guid))
            {
                RecalcNormatives();
            }
        }

        private void OnProbeChanged(object probeVm)
        {
            // Changes to objects that are not water probes are ignored, as are probes with no
            // horizon or belonging to another horizon.
            if (!(probeVm is WaterProbeVM concreteProbeVm))
            {
                return;
            }

            WaterHorizonVM parentWh = concreteProbeVm.WaterHorizonVm;
            if (parentWh is null || _parentWh is null || parentWh.Guid != _parentWh.Guid)
            {
                return;
            }
            RecalcNormatives();
        }

        private void OnProbeOrValueWasExcluded()
        {
            RecalcNormatives();
        }

        public WaterHorizon ParentWh
        {
            set
            {
                // Assigning the same horizon again does nothing. A null horizon, or one without a
                // model, is stored but leaves the previous values in place.
                if (_parentWh == value)
                {
                    return;
                }

                _parentWh = value;
                if (_parentWh is null)
                {
                    return;
                }

                if (_parentWh.Model is null)
                {
                    return;
                }

                RecalcNormatives();
            }
        }

        public void RecalcNormatives()
        {
            if (_parentWh is null)
            {
                return;
            }
            // ResetNormatives runs before Statistics is read, once per recalculation rather than
            // once per row.
            _parentWh.ResetNormatives();
            foreach (NormativeCalculationsVM norm in NormativesCollection)
            {
                foreach (WaterProbeParams param in Sybedor.Probes.WaterProbeUtils.ExpResultEnumValues)
                {
                    // Example: in the Max row, each parameter receives the Max entry of that
                    // parameter's ParamNormResult.
                    ParamNormResult paramStat = _parentWh.Statistics[param];
                    // Parameters with no statistics have their previous entry removed from
                    // Normatives.
                    if (paramStat is null)
                    {
                        norm.Normatives.Remove(param);
                        continue;
                    }
                    norm.Normatives[param] = paramStat[norm.ReferenceParam];
                }
                // Each row re-announces after all its parameters are written, and subscribers are
                // notified only after every row is done.
                norm.RaiseChanged();
            }
            _normativesChangedHandler.Invoke();
        }

        private readonly WeakEventImplAction _normativesChangedHandler = new WeakEventImplAction();

        public event Action NormativesChanged
        {
            add => _normativesChangedHandler.AddSubscriber(value);
            remove => _normativesChangedHandler.RemoveSubscriber(value);
        }
    }
}
