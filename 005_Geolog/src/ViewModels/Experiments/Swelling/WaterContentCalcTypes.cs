/*
 * Supplies labelled calculation-type choices for a picker and maps the selection onto the
 * experiment. Reading goes through the supplied getter, and writing only invokes the change
 * callback without storing anything.
 */
using System;
using System.Collections.Generic;
using Sybedor.Experiments.Swelling.Base;

namespace Geolog.ViewModels.Experiments.Swelling
{
    public sealed class WaterContentCalcTypes
    {
        private readonly Func<SwellWetType?> _getCalcType;
        private readonly Action<SwellWetType> _calcTypeChanged;

        private const string ByRingWithDryingCalc = @"По кольцу с высушиванием";
        private const string ByRingWithoutDryingCalc = @"По кольцу без высушивания";
        private const string ByBuksaCalc = @"По бюксу";

        /// <summary>
        /// Order matters: the first entry is the fallback selection.
        /// </summary>
        private readonly Tuple<string, SwellWetType>[] _calcTypes =
        {
            Tuple.Create(ByRingWithDryingCalc, SwellWetType.ByRingWithDrying),
            Tuple.Create(ByRingWithoutDryingCalc, SwellWetType.ByRing),
            Tuple.Create(ByBuksaCalc, SwellWetType.ByBuksa)
        };

        public WaterContentCalcTypes(Func<SwellWetType?> getCalcType, Action<SwellWetType> calcTypeChanged)
        {
            _getCalcType = getCalcType;
            _calcTypeChanged = calcTypeChanged;
        }

        public IEnumerable<Tuple<string, SwellWetType>> CalcTypes => _calcTypes;

        /// <summary>
        /// True for both ring variants, false for the container method.
        /// </summary>
        public bool IsSelectedRingCalc() => SelectedWaterContentCalc == SwellWetType.ByRing ||
                                            SelectedWaterContentCalc == SwellWetType.ByRingWithDrying;

        public SwellWetType SelectedWaterContentCalc
        {
            // With no experiment or no stored type, reports ByRingWithDrying from the first entry.
            get => _getCalcType() ?? _calcTypes[0].Item2;
            set => _calcTypeChanged.Invoke(value);
        }
    }
}
