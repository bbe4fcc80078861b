/*
 * Holds one kind of statistic (the reference parameter) for every water probe parameter and
 * formats each value for display. Normatives is filled from outside. After filling, RaiseChanged
 * re-announces BindEntryPoint, so bindings read the values again through the adapter, which calls
 * ToString(p).
 */
using System.Collections.Generic;
using GalaSoft.MvvmLight;
using Geolog.Helpers;
using Sybedor.WaterHorizons;
using Common.Data;
using Common.EnumExtensions;
using Common.Utils;
using Geolog.ViewModels.Locator;

namespace Geolog.ViewModels.WaterHorizons
{
    public sealed class NormativeCalculationsVM : ObservableObject
    {
        /// <summary>
        /// Keyed by probe parameter; a missing key and a null value both display as an empty
        /// string.
        /// </summary>
        public readonly Dictionary<WaterProbeParams, double?> Normatives;

        private readonly int? _precision;
        private readonly WaterNormParams _referenceParam;

        /// <param name="precision"> null - default, 0 - проверка на 0; другое значение - округление.</param>
        public NormativeCalculationsVM(WaterNormParams param, int? precision)
        {
            BindEntryPoint = new WaterHorizonStatisticResultAdapter(this);
            _referenceParam = param;
            _precision = precision;
            Normatives = new Dictionary<WaterProbeParams, double?>();

        }

        /// <summary>
        /// The property name is computed once for all instances and reused by RaiseChanged.
        /// </summary>
        private static readonly string BindEntryPointPropname = CommonHelpers.GetTypePropertyName<NormativeCalculationsVM>(i => i.BindEntryPoint);

        public WaterHorizonStatisticResultAdapter BindEntryPoint { get; private set; }
        public WaterNormParams ReferenceParam => _referenceParam;
        public string ParamName => _referenceParam.GetDescription();

        public void RaiseChanged()
        {
            RaisePropertyChanged(BindEntryPointPropname);
        }

        public string ToString(WaterProbeParams p)
        {
            if (!Normatives.TryGetValue(p, out double? val))
            {
                return string.Empty;
            }
            // A null double? fails the is double test, so a null value is returned as empty.
            if (!(val is double))
            {
                return string.Empty;
            }

            if (!_precision.HasValue)
            {
                // Without an explicit precision, the per-parameter display precision from UI
                // options is used, with a default of 2 decimals.
                int precision = VMLocator.GlobalStatic.Options.UI.WaterParamDisplayOptions.GetPrecisionOrDefault(p, 2);
                return DoubleHelper.ToString(val, precision, '0');
            }
            
            // Для потока 0 не выводим, если выбранная точноть = 0.
                // Это косвенный признак того, что поля рассчитаны в соответствии с новым алгоритмом, 
                // исключающим поток, фильтруцющий 0.
            if (val.Value.IsZero() && _precision == 0)
            {
                return string.Empty;
            }

            // Any other value is formatted with the fixed precision, including zero when precision
            // is not 0; for example, a zero value with precision 3 is still shown.
            return DoubleHelper.ToString(val, _precision.Value, '0');
        }
    }
}
