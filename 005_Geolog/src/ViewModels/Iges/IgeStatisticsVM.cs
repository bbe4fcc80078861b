/*
 * Shows statistics rows for an IGE's normatives and recalculates them when soil probe or app
 * options change. The constructor sets each row's display precision and subscribes
 * RecalcNormatives to four events on objects reached through the static locator, and CleanUp
 * detaches the same four. RecalcNormatives pushes the current safety ratio options into the
 * normatives, updates them, re-sets Model, then notifies RecalculateQueued subscribers.
 */
using System.Linq;
using Common.Data;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.OptionsVm;
using Geolog.ViewModels.Statistics;
using Sybedor.Iges;

namespace Geolog.ViewModels.Iges
{
    public sealed class IgeStatisticsVM : StatisticsBaseVM<IgeStatisticsRowVM, IgeNorm>
    {
        private readonly IgeVM _parentIgeVM;
        /// <summary>
        /// Holds RecalculateQueued subscribers, which are invoked as the last step of
        /// RecalcNormatives.
        /// </summary>
        private readonly WeakEventImplAction _recalculateQueuedHandler = new WeakEventImplAction();

        private static AppOptionsVM AppOptionsVM
        {
            get { return Locator.VMLocator.GlobalStatic.Options.App; }
        }

        public IgeStatisticsRowVM NormativesMeanRow
        {
            get
            {
                // Single throws unless exactly one row carries the Mean parameter.
                return Rows.Single(row => row.Param == NormParam.Mean);
            }
        }

        public IgeStatisticsVM(IgeVM parentIgeVM)
            : base(parentIgeVM.DataObject.Normatives)
        {
            this._parentIgeVM = parentIgeVM;
            // Count is shown as a whole number and the listed error and safety parameters with
            // three decimals; each Single throws if the base did not build exactly one row for
            // that parameter.
            Rows.Single(r => r.Param == NormParam.Count).Precision = 0;
            Rows.Single(r => r.Param == NormParam.ST_Main).Precision = 3;
            Rows.Single(r => r.Param == NormParam.ST_Reserve).Precision = 3;
            Rows.Single(r => r.Param == NormParam.MN_Main).Precision = 3;
            Rows.Single(r => r.Param == NormParam.MN_Reserve).Precision = 3;
            Rows.Single(r => r.Param == NormParam.Excess_Main).Precision = 3;
            Rows.Single(r => r.Param == NormParam.Excess_Reserve).Precision = 3;
            Rows.Single(r => r.Param == NormParam.St_GN_Main).Precision = 3;
            Rows.Single(r => r.Param == NormParam.St_GN_Reserve).Precision = 3;

            // These delegates keep this view model referenced by the event sources until CleanUp
            // removes them.
            Locator.VMLocator.ModelStatic.ProjectData.SoilProbeCollectionVM.OnFrozenRecalculated += RecalcNormatives;
            Locator.VMLocator.ModelStatic.ProjectData.SoilProbeCollectionVM.OnDalniisRecalculated+= RecalcNormatives;
            AppOptionsVM.AppSettingsChangedChanged += RecalcNormatives;
            AppOptionsVM.SafetyRatioOptionsVm.ParamOptionChanged += RecalcNormatives;
        }

        public void CleanUp()
        {
            Locator.VMLocator.ModelStatic.ProjectData.SoilProbeCollectionVM.OnFrozenRecalculated -= RecalcNormatives;
            Locator.VMLocator.ModelStatic.ProjectData.SoilProbeCollectionVM.OnDalniisRecalculated -= RecalcNormatives;
            AppOptionsVM.AppSettingsChangedChanged -= RecalcNormatives;
            AppOptionsVM.SafetyRatioOptionsVm.ParamOptionChanged -= RecalcNormatives;
        }

        public void RecalcNormatives()
        {
            var ige = _parentIgeVM.DataObject;
            var oldNorm = ige.Normatives;
            ige.Normatives.SafetyRatioParamsOptions = AppOptionsVM.SafetyRatioOptionsVm;
            ige.Normatives.Update();
            // oldNorm is the same object just updated, so Model is re-set to that same instance.
            Model = oldNorm;
            RaisePropertyChanged(() => NormativesMeanRow);
            // Subscribers run only after the update and the mean-row notification.
            _recalculateQueuedHandler.Invoke();
        }

        /// <summary>
        /// Custom accessors route subscriptions to _recalculateQueuedHandler instead of a
        /// compiler-generated delegate field.
        /// </summary>
        public event System.Action RecalculateQueued
        {
            add { _recalculateQueuedHandler.AddSubscriber(value); }
            remove { _recalculateQueuedHandler.RemoveSubscriber(value); }
        }
    }
}
