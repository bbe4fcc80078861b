using System;
using CommonModel;
using Common.Data;
using Sybedor.Experiments;

namespace Geolog.ViewModels.Experiments
{
    /// <summary>
    /// A one-value experiment of a soil probe whose result is the probe's parameter
    /// <see cref="Param"/>: every change of the result is reported under it.
    /// </summary>
    public class SimpleSoilExperimentProps<T> : SimpleExperimentProps<T>
        where T : SyncObject, ISimpleExperimentResult, new()
    {
        private readonly Action<SoilProbeParams> _resultChanged;

        public SimpleSoilExperimentProps(Func<T> getFunc, Action<T> setFunc, Action<Guid, Type> restoreExpFunc,
            Action<IExpUndoProps> modifyExpVmFunc, SoilProbeParams param, Action<SoilProbeParams> resultChanged)
            : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc)
        {
            Param = param;
            _resultChanged = resultChanged;
        }

        public SoilProbeParams Param { get; }

        protected override void OnResultChanged()
        {
            base.OnResultChanged();
            _resultChanged?.Invoke(Param);
        }
    }
}
