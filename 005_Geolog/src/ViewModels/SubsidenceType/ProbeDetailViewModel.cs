/*
 * Presents one soil probe within a calculation layer as a table row: the names of its IGE, hole
 * and probe, its bottom level, and its relative subsidence for each pressure column. The integer
 * indexer resolves a column index through the layer owner's SubsidencePressures list. Each read
 * also records in NegativeRelativeSubsidence whether the value was negative, so those flags are
 * filled only for columns that have been read.
 */
using Geolog.Helpers;
using Sybedor.SubsidenceType;
using System.Linq.Expressions;

namespace Geolog.ViewModels.SubsidenceType
{
    public sealed class ProbeDetailViewModel
    {
        #region Конструкторы

        public ProbeDetailViewModel(CalculationLayer calcLayer, SoilProbeInfo probeInfo)
        {
            _probeInfo = probeInfo;
            _calcLayer = calcLayer;
            NegativeRelativeSubsidence = new CheckedIndexesList();
        }

        #endregion Конструкторы
        #region Свойства

        /// <summary>
        /// Empty text when the probe has no IGE; the hole number below follows the same rule.
        /// </summary>
        public string IgeNumber => _probeInfo.Ige != null ? _probeInfo.Ige.Name : string.Empty;

        public string HoleNumber => _probeInfo.Hole != null ? _probeInfo.Hole.Name : string.Empty;

        public string ProbeNumber => _probeInfo.Probe.Name;

        /// <summary>
        /// Absolute elevation when the calculation has a start elevation, otherwise the lower bound
        /// of the probe's depth.
        /// </summary>
        public double Bottom => _calcLayer.Owner.IsExistStartAbsElevation() ?
            _probeInfo.GetAbsElevation() : _probeInfo.Probe.Depth.To;

        /// <summary>
        /// Относительная просадочность при указанном давлении
        /// </summary>
        public double? this[int index] => _calcLayer.IsCalcSubsidence ?
            GetRelativeSubsidence(index) : (double?)0;

        /// <summary>
        /// Для удобной привязки, в дальнейшем это значение обновляется с каждым пересчетом в форме выводов
        /// </summary>
        public ProbeDetailViewModel RelativeSubsidence => this;

        /// <summary>
        /// Отрицательная относительная просадочность .
        /// </summary>
        public CheckedIndexesList NegativeRelativeSubsidence { get; private set; }

        public double? StartSubsidencePressure => _probeInfo.GetStartSubsidencePressure();

        /// <summary>
        /// Плотность водонасыщенного грунта, т/м3.
        /// </summary>
        public double? WaterSaturationDensity => _calcLayer.CalcWaterSaturationDensity(_probeInfo);

        #endregion Свойства
        #region Поля и константы

        private readonly SoilProbeInfo _probeInfo;
        private readonly CalculationLayer _calcLayer;

        /// <summary>
        /// Property names taken from lambdas, for code that refers to these properties by string.
        /// </summary>
        public static readonly string RelativeSubsidencePropertyName =
            CommonHelpers.GetTypePropertyName<ProbeDetailViewModel>(i => i.RelativeSubsidence);

        public static readonly string NegativeRelativeSubsidencePropertyName =
            CommonHelpers.GetTypePropertyName<ProbeDetailViewModel>(i => i.NegativeRelativeSubsidence);

        /// <summary>
        /// Returns null when the probe gives no value at this pressure; in that case the negative
        /// flag for the index is left as it was.
        /// </summary>
        private double? GetRelativeSubsidence(int index)
        {
            var at = 0.0;
            // index must be a valid position in the owner's SubsidencePressures.
            if (_probeInfo.GetRelativeSubsidence(_calcLayer.Owner.SubsidencePressures[index], out at))
            {
                NegativeRelativeSubsidence[index] = at < 0.0;
                return at;
            }
            else return null;
        }

        #endregion Поля и константы
    }
}
