using Common.Data;
using Sybedor.Experiments.Mechanical.Shift;
using Reports.Models.IgeReport;

// ReSharper disable InconsistentNaming

namespace Reports.Models.Info
{
    /// <inheritdoc cref="IgeInfo" />
    public sealed partial class ReportSoilProbeInfo : IgeInfo
    {
        /// <summary> Получить значение сдвига величины ТЗ(t/s1/s2/s3/s4=f) </summary>
        public double? ShiftT0053 =>
            _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.CornerPointLoad, ShiftType.Delta) ??
            _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.CornerPointLoad, ShiftType.Delta) ??
            _soilProbe.ShiftKzv?.GetTValue(ConstantPressForT.CornerPointLoad, ShiftType.Delta) ??
            _soilProbe.ShiftNp?.GetTValue(ConstantPressForT.CornerPointLoad, ShiftType.Delta) ??
            _soilProbe.ShiftNv?.GetTValue(ConstantPressForT.CornerPointLoad, ShiftType.Delta) ??
            _soilProbe.ShiftNzv?.GetTValue(ConstantPressForT.CornerPointLoad, ShiftType.Delta);

        /// <summary> Получить значение сдвига величины 753t(t/s1=f) </summary>
        public double? ShiftT00751 =>
            _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.AreaEndLoad, ShiftType.TopT) ??
            _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.AreaEndLoad, ShiftType.TopT) ??
            _soilProbe.ShiftKzv?.GetTValue(ConstantPressForT.AreaEndLoad, ShiftType.TopT) ??
            _soilProbe.ShiftNp?.GetTValue(ConstantPressForT.AreaEndLoad, ShiftType.TopT) ??
            _soilProbe.ShiftNv?.GetTValue(ConstantPressForT.AreaEndLoad, ShiftType.TopT) ??
            _soilProbe.ShiftNzv?.GetTValue(ConstantPressForT.AreaEndLoad, ShiftType.TopT);

        /// <summary> Получить значение сдвига величины 753(s2=f) </summary>
        public double? ShiftT00752 =>
            _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.AreaEndLoad, ShiftType.Ks) ??
            _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.AreaEndLoad, ShiftType.Ks) ??
            _soilProbe.ShiftKzv?.GetTValue(ConstantPressForT.AreaEndLoad, ShiftType.Ks) ??
            _soilProbe.ShiftNp?.GetTValue(ConstantPressForT.AreaEndLoad, ShiftType.Ks) ??
            _soilProbe.ShiftNv?.GetTValue(ConstantPressForT.AreaEndLoad, ShiftType.Ks) ??
            _soilProbe.ShiftNzv?.GetTValue(ConstantPressForT.AreaEndLoad, ShiftType.Ks);

        /// <summary> Получить значение сдвига величины 753(s4=f) </summary>
        public double? ShiftT00753 =>
            _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.AreaEndLoad, ShiftType.Delta) ??
            _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.AreaEndLoad, ShiftType.Delta) ??
            _soilProbe.ShiftKzv?.GetTValue(ConstantPressForT.AreaEndLoad, ShiftType.Delta) ??
            _soilProbe.ShiftNp?.GetTValue(ConstantPressForT.AreaEndLoad, ShiftType.Delta) ??
            _soilProbe.ShiftNv?.GetTValue(ConstantPressForT.AreaEndLoad, ShiftType.Delta) ??
            _soilProbe.ShiftNzv?.GetTValue(ConstantPressForT.AreaEndLoad, ShiftType.Delta);

        /// <summary> Получить значение сдвига величины ШВ(t/s1=f) </summary>
        public double? ShiftT011 =>
            _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.CenterLoad, ShiftType.TopT) ??
            _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.CenterLoad, ShiftType.TopT) ??
            _soilProbe.ShiftKzv?.GetTValue(ConstantPressForT.CenterLoad, ShiftType.TopT) ??
            _soilProbe.ShiftNp?.GetTValue(ConstantPressForT.CenterLoad, ShiftType.TopT) ??
            _soilProbe.ShiftNv?.GetTValue(ConstantPressForT.CenterLoad, ShiftType.TopT) ??
            _soilProbe.ShiftNzv?.GetTValue(ConstantPressForT.CenterLoad, ShiftType.TopT);

        /// <summary> Получить значение сдвига величины ШВ(s2=f) </summary>
        public double? ShiftT012 =>
            _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.CenterLoad, ShiftType.Ks) ??
            _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.CenterLoad, ShiftType.Ks) ??
            _soilProbe.ShiftKzv?.GetTValue(ConstantPressForT.CenterLoad, ShiftType.Ks) ??
            _soilProbe.ShiftNp?.GetTValue(ConstantPressForT.CenterLoad, ShiftType.Ks) ??
            _soilProbe.ShiftNv?.GetTValue(ConstantPressForT.CenterLoad, ShiftType.Ks) ??
            _soilProbe.ShiftNzv?.GetTValue(ConstantPressForT.CenterLoad, ShiftType.Ks);

        /// <summary> Получить значение сдвига величины ШВ(s4=f) </summary>
        public double? ShiftT013 =>
            _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.CenterLoad, ShiftType.Delta) ??
            _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.CenterLoad, ShiftType.Delta) ??
            _soilProbe.ShiftKzv?.GetTValue(ConstantPressForT.CenterLoad, ShiftType.Delta) ??
            _soilProbe.ShiftNp?.GetTValue(ConstantPressForT.CenterLoad, ShiftType.Delta) ??
            _soilProbe.ShiftNv?.GetTValue(ConstantPressForT.CenterLoad, ShiftType.Delta) ??
            _soilProbe.ShiftNzv?.GetTValue(ConstantPressForT.CenterLoad, ShiftType.Delta);

        /// <summary> Получить значение сдвига величины 1251t(t/s1=f) </summary>
        public double? ShiftT01251 =>
            _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.CenterEndLoad, ShiftType.TopT) ??
            _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.CenterEndLoad, ShiftType.TopT) ??
            _soilProbe.ShiftKzv?.GetTValue(ConstantPressForT.CenterEndLoad, ShiftType.TopT) ??
            _soilProbe.ShiftNp?.GetTValue(ConstantPressForT.CenterEndLoad, ShiftType.TopT) ??
            _soilProbe.ShiftNv?.GetTValue(ConstantPressForT.CenterEndLoad, ShiftType.TopT) ??
            _soilProbe.ShiftNzv?.GetTValue(ConstantPressForT.CenterEndLoad, ShiftType.TopT);

        /// <summary> Получить значение сдвига величины 1251(s2=f) </summary>
        public double? ShiftT01252 =>
            _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.CenterEndLoad, ShiftType.Ks) ??
            _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.CenterEndLoad, ShiftType.Ks) ??
            _soilProbe.ShiftKzv?.GetTValue(ConstantPressForT.CenterEndLoad, ShiftType.Ks) ??
            _soilProbe.ShiftNp?.GetTValue(ConstantPressForT.CenterEndLoad, ShiftType.Ks) ??
            _soilProbe.ShiftNv?.GetTValue(ConstantPressForT.CenterEndLoad, ShiftType.Ks) ??
            _soilProbe.ShiftNzv?.GetTValue(ConstantPressForT.CenterEndLoad, ShiftType.Ks);

        /// <summary> Получить значение сдвига величины 1251(s4=f) </summary>
        public double? ShiftT01253 =>
            _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.CenterEndLoad, ShiftType.Delta) ??
            _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.CenterEndLoad, ShiftType.Delta) ??
            _soilProbe.ShiftKzv?.GetTValue(ConstantPressForT.CenterEndLoad, ShiftType.Delta) ??
            _soilProbe.ShiftNp?.GetTValue(ConstantPressForT.CenterEndLoad, ShiftType.Delta) ??
            _soilProbe.ShiftNv?.GetTValue(ConstantPressForT.CenterEndLoad, ShiftType.Delta) ??
            _soilProbe.ShiftNzv?.GetTValue(ConstantPressForT.CenterEndLoad, ShiftType.Delta);

        /// <summary> Получить значение сдвига величины 151t(t/s1=f) </summary>
        public double? ShiftT0151 =>
            _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.EndLoadOnOnePeak, ShiftType.TopT) ??
            _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.EndLoadOnOnePeak, ShiftType.TopT) ??
            _soilProbe.ShiftKzv?.GetTValue(ConstantPressForT.EndLoadOnOnePeak, ShiftType.TopT) ??
            _soilProbe.ShiftNp?.GetTValue(ConstantPressForT.EndLoadOnOnePeak, ShiftType.TopT) ??
            _soilProbe.ShiftNv?.GetTValue(ConstantPressForT.EndLoadOnOnePeak, ShiftType.TopT) ??
            _soilProbe.ShiftNzv?.GetTValue(ConstantPressForT.EndLoadOnOnePeak, ShiftType.TopT);

        /// <summary> Получить значение сдвига величины 151(s2=f) </summary>
        public double? ShiftT0152 =>
            _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.EndLoadOnOnePeak, ShiftType.Ks) ??
            _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.EndLoadOnOnePeak, ShiftType.Ks) ??
            _soilProbe.ShiftKzv?.GetTValue(ConstantPressForT.EndLoadOnOnePeak, ShiftType.Ks) ??
            _soilProbe.ShiftNp?.GetTValue(ConstantPressForT.EndLoadOnOnePeak, ShiftType.Ks) ??
            _soilProbe.ShiftNv?.GetTValue(ConstantPressForT.EndLoadOnOnePeak, ShiftType.Ks) ??
            _soilProbe.ShiftNzv?.GetTValue(ConstantPressForT.EndLoadOnOnePeak, ShiftType.Ks);

        /// <summary> Получить значение сдвига величины 151(s4=f) </summary>
        public double? ShiftT0153 =>
            _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.EndLoadOnOnePeak, ShiftType.Delta) ??
            _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.EndLoadOnOnePeak, ShiftType.Delta) ??
            _soilProbe.ShiftKzv?.GetTValue(ConstantPressForT.EndLoadOnOnePeak, ShiftType.Delta) ??
            _soilProbe.ShiftNp?.GetTValue(ConstantPressForT.EndLoadOnOnePeak, ShiftType.Delta) ??
            _soilProbe.ShiftNv?.GetTValue(ConstantPressForT.EndLoadOnOnePeak, ShiftType.Delta) ??
            _soilProbe.ShiftNzv?.GetTValue(ConstantPressForT.EndLoadOnOnePeak, ShiftType.Delta);

        /// <summary> Получить значение сдвига величины F21(t/s1=f) </summary>
        public double? ShiftT021 =>
            _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.InsideBoardThickness, ShiftType.TopT) ??
            _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.InsideBoardThickness, ShiftType.TopT) ??
            _soilProbe.ShiftKzv?.GetTValue(ConstantPressForT.InsideBoardThickness, ShiftType.TopT) ??
            _soilProbe.ShiftNp?.GetTValue(ConstantPressForT.InsideBoardThickness, ShiftType.TopT) ??
            _soilProbe.ShiftNv?.GetTValue(ConstantPressForT.InsideBoardThickness, ShiftType.TopT) ??
            _soilProbe.ShiftNzv?.GetTValue(ConstantPressForT.InsideBoardThickness, ShiftType.TopT);

        /// <summary> Получить значение сдвига величины F21(s2=f) </summary>
        public double? ShiftT022 =>
            _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.InsideBoardThickness, ShiftType.Ks) ??
            _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.InsideBoardThickness, ShiftType.Ks) ??
            _soilProbe.ShiftKzv?.GetTValue(ConstantPressForT.InsideBoardThickness, ShiftType.Ks) ??
            _soilProbe.ShiftNp?.GetTValue(ConstantPressForT.InsideBoardThickness, ShiftType.Ks) ??
            _soilProbe.ShiftNv?.GetTValue(ConstantPressForT.InsideBoardThickness, ShiftType.Ks) ??
            _soilProbe.ShiftNzv?.GetTValue(ConstantPressForT.InsideBoardThickness, ShiftType.Ks);

        /// <summary> Получить значение сдвига величины F21(s4=f) </summary>
        public double? ShiftT023 =>
            _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.InsideBoardThickness, ShiftType.Delta) ??
            _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.InsideBoardThickness, ShiftType.Delta) ??
            _soilProbe.ShiftKzv?.GetTValue(ConstantPressForT.InsideBoardThickness, ShiftType.Delta) ??
            _soilProbe.ShiftNp?.GetTValue(ConstantPressForT.InsideBoardThickness, ShiftType.Delta) ??
            _soilProbe.ShiftNv?.GetTValue(ConstantPressForT.InsideBoardThickness, ShiftType.Delta) ??
            _soilProbe.ShiftNzv?.GetTValue(ConstantPressForT.InsideBoardThickness, ShiftType.Delta);
    }
}
