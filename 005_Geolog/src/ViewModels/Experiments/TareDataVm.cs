using System;
using CommonModel;
using GalaSoft.MvvmLight;
using Geolog.ViewModels.BaseCode;
using Sybedor.LabDevices;

namespace Geolog.ViewModels.Experiments
{
    /// <summary>
    /// Tare data with a weight, as a water content record shows it.
    /// </summary>
    public interface ITareDataWithWeightVm<in TTareVm> : IBaseTareDataVm<TTareVm>
    {
        double? Weight { get; set; }
    }

    /// <summary>
    /// The tare (a device of the lab) that a calculation or a parallel uses: choosing a device
    /// copies its data into the calculation, where it stays even when the device changes later.
    /// </summary>
    public class TareDataVm<TTareVm, TTare, TTareData, TCalc> : ObservableObject, ITareDataWithWeightVm<TTareVm>, IUpdateBindings
        where TTareVm : BaseItemVM<TTare>
        where TTare : XmlSerializeObject<TTareData>, INamedObject
        where TTareData : class, INamedObject, new()
        where TCalc : IDeviceHolder<TTareData>
    {
        private readonly Func<TCalc> _getCalc;
        private readonly Action _changed;
        private readonly IExpUndoProps _parent;

        public TareDataVm(Func<TCalc> getCalc, Action changed, IExpUndoProps parent)
        {
            _getCalc = getCalc;
            _changed = changed;
            _parent = parent;
        }

        protected TTareData DeviceData
        {
            get
            {
                var calc = _getCalc();
                return calc == null ? null : calc.DeviceData;
            }
        }

        /// <summary>
        /// The device chosen: its data is copied into the calculation.
        /// </summary>
        public TTareVm TareVm
        {
            set
            {
                var calc = _getCalc();
                if (calc == null || value == null)
                    return;
                _parent?.CopyObjStateBeforeEdit();
                calc.DeviceData = value.DataObject.CloneData();
                OnChanged();
            }
        }

        /// <summary>
        /// The device's name (number) as the calculation keeps it.
        /// </summary>
        public string Name
        {
            get { return DeviceData?.Name; }
            set
            {
                var calc = _getCalc();
                if (calc == null || DeviceData?.Name == value)
                    return;
                _parent?.CopyObjStateBeforeEdit();
                if (calc.DeviceData == null)
                    calc.DeviceData = new TTareData();
                calc.DeviceData.Name = value;
                OnChanged();
            }
        }

        /// <summary>
        /// The device's weight, for devices that have one.
        /// </summary>
        public double? Weight
        {
            get { return (DeviceData as ITareWithWeight)?.Weight; }
            set
            {
                var calc = _getCalc();
                if (calc == null || Equals(Weight, value))
                    return;
                _parent?.CopyObjStateBeforeEdit();
                if (calc.DeviceData == null)
                    calc.DeviceData = new TTareData();
                if (!(calc.DeviceData is ITareWithWeight data))
                    return;
                data.Weight = value;
                OnChanged();
            }
        }

        protected void OnChanged()
        {
            UpdateBindings();
            _changed?.Invoke();
        }

        public virtual void UpdateBindings()
        {
            RaisePropertyChanged(string.Empty);
        }
    }

    /// <summary>
    /// The dynamometer of a parallel, with its correction.
    /// </summary>
    public sealed class DynamometerTareDataVm<TTareVm, TTare, TTareData, TCalc> : TareDataVm<TTareVm, TTare, TTareData, TCalc>
        where TTareVm : BaseItemVM<TTare>
        where TTare : XmlSerializeObject<TTareData>, INamedObject
        where TTareData : class, IDynamometerCorrection, new()
        where TCalc : IDeviceHolder<TTareData>
    {
        public DynamometerTareDataVm(Func<TCalc> getCalc, Action changed, IExpUndoProps parent)
            : base(getCalc, changed, parent)
        {
        }

        public double? Correction => DeviceData?.Correction;
    }
}
