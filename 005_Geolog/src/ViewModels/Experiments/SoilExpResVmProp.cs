using System;
using CommonModel;
using Common.Data;
using Sybedor.Experiments;

namespace Geolog.ViewModels.Experiments
{
    /// <summary>
    /// A one-value result of a soil experiment that is reported under the probe's parameter
    /// <see cref="Param"/> whenever it changes.
    /// </summary>
    public class SoilExpResVmProp<T> : ExpResVmProp<T>
        where T : SyncObject, IBaseExpProps, new()
    {
        private readonly Action<SoilProbeParams> _resultChanged;

        public SoilExpResVmProp(Func<T> getExp, Action<IExpUndoProps> modifyProbeVm, Func<ExperimentResult<double?>> getRes,
            IExpChanged expChanged, SoilProbeParams param, Action<SoilProbeParams> resultChanged, bool isAlwaysManual = false)
            : base(getExp, modifyProbeVm, getRes, expChanged, isAlwaysManual)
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

    /// <summary>
    /// A one-value result of a water experiment that is reported under the probe's parameter
    /// <see cref="Param"/> whenever it changes.
    /// </summary>
    public class WaterExpResVmProp<T> : ExpResVmProp<T>
        where T : SyncObject, IBaseExpProps, new()
    {
        private readonly Action<WaterProbeParams> _resultChanged;

        public WaterExpResVmProp(Func<T> getExp, Action<IExpUndoProps> modifyProbeVm, Func<ExperimentResult<double?>> getRes,
            IExpChanged expChanged, WaterProbeParams param, Action<WaterProbeParams> resultChanged, bool isAlwaysManual = false)
            : base(getExp, modifyProbeVm, getRes, expChanged, isAlwaysManual)
        {
            Param = param;
            _resultChanged = resultChanged;
        }

        public WaterProbeParams Param { get; }

        protected override void OnResultChanged()
        {
            base.OnResultChanged();
            _resultChanged?.Invoke(Param);
        }
    }
}
