using System;
using System.Collections.Generic;
using System.Linq;
using Sybedor.Exceptions;
using Sybedor.Experiments.Mechanical.Compression;
using Sybedor.Holes;
using Sybedor.Iges;
using Sybedor.Probes;

namespace Sybedor.SubsidenceType
{
    /// <summary>
    /// Инкапсулирует вычисления для слоя расчета просадочности грунтов в скважинах.
    /// </summary>
    public sealed class CalculationLayer
    {
        //- Fields, Constructors ----------------------------

        private double _width; // Ширина интервала
        /// <summary>
        /// Only one of the two lists is active at a time: the first subsidence probe added clears
        /// this list, and non-subsidence probes are then refused.
        /// </summary>
        private readonly List<SoilProbeInfo> _subsidenceProbes = new List<SoilProbeInfo>(); // Пробы для расчета просадочности
        /// <summary>
        /// Used only while the layer has no subsidence probes, e.g. to get the density for the
        /// overburden pressure.
        /// </summary>
        private readonly List<SoilProbeInfo> _noSubsidenceProbes = new List<SoilProbeInfo>(); // Пробы НЕ для расчета просадочности

        /// <summary>
        /// Создает экземпляр класса <see cref="CalculationLayer"/>.
        /// </summary>
        /// <param name="layerOwner">Ссылка на владельца слоя.</param>

        public CalculationLayer(Calculation layerOwner)
        {
            Owner = layerOwner;
            Depth = 0.0;
            _width = 0.0;
            RelativeSubsidenceAtHydrostaticPressure = 0.0;
            ActualSubsidence = 0.0;
            DocumentalSubsidence = 0.0;
            IsValid = false;
        }

        //- Properties - Public -----------------------------

        /// <summary>
        /// Получает значение, определяющее, указывает ли расположенная в слое пробы на необходимость расчета просадочности.
        /// </summary>
        public bool IsCalcSubsidence => _subsidenceProbes.Any();

        /// <summary>
        /// Получает пробы слоя.
        /// </summary>
        public List<SoilProbeInfo> Probes => IsCalcSubsidence ? _subsidenceProbes : _noSubsidenceProbes;

        /// <summary>
        /// Получает или задает глубину подошвы слоя.
        /// </summary>
        public double Depth { get; set; }

        /// <summary>
        /// Получает абсолютную отметку подошвы слоя, если она может быть определена; иначе, глубину подошвы слоя.
        /// </summary>
        public double Bottom
        {
            get
            {
                var absRootElevation = 0.0;
                // If the start elevation is known, the bottom is that elevation minus the depth,
                // e.g. 150.0 - 3.0 = 147.0 m; otherwise the depth itself is returned.
                return Owner.GetStartAbsElevation(ref absRootElevation) ? absRootElevation - Depth : Depth;
            }
        }

        /// <summary>
        /// Получает значение относительной просадочности при давлении равном бытовому давлению для слоя.
        /// </summary>
        public double RelativeSubsidenceAtHydrostaticPressure { get; private set; }

        /// <summary>
        /// Получает плотность водонасыщенного грунта для слоя [т/м3].
        /// </summary>
        public double WaterSaturationDensity { get; private set; }

        /// <summary>
        /// Получает бытовое давление для слоя [МПа]. 
        /// </summary>
        public double HydrostaticPressure { get; private set; }

        /// <summary>
        /// Получает просадку слоя [см].
        /// </summary>
        public double ActualSubsidence { get; private set; }

        /// <summary>
        /// Получает документальное значение просадки для слоя [см].
        /// </summary>
        public double DocumentalSubsidence { get; private set; }

        /// <summary>
        /// Получает ссылку на владельца слоя.
        /// </summary>
        public Calculation Owner { get; private set; }

        /// <summary>
        /// Получает значение, определяющее, что интервал пуст, то есть в нем нет ни одной пробы грунта.
        /// </summary>
        public bool IsEmpty => !Probes.Any();

        /// <summary>
        /// Получает значение, определяющее, что вычисления могут быть выполнены на без ошибк по входным данным.
        /// </summary>
        public bool IsValid { get; private set; }

        //- Methods - Public --------------------------------

        /// <summary>
        /// Добавляет пробу в слой.
        /// </summary>
        /// <param name="probe">Проба.</param>
        /// <param name="ige">ИГЭ пробы.</param>
        /// <param name="hole">Скважина пробы.</param>
        /// <param name="isCalcSubsidence">Признак, позволяющий добавить пробу или к "основным" пробам, или пробам, которые используются для вычисления бытового давления.</param>
        public void AddProbe(SoilProbe probe, Ige ige, Hole hole, bool isCalcSubsidence)
        {
            AddProbe(new SoilProbeInfo(probe, ige, hole), isCalcSubsidence);
        }

        /// <summary>
        /// Добавляет данные о пробе с ячейку.
        /// </summary>
        /// <param name="probe">Проба.</param>
        /// <param name="isCalcSubsidence">Признак, позволяющий добавить пробу или к "основным" пробам, или пробам, которые используются для вычисления бытового давления.</param>
        public void AddProbe(SoilProbeInfo probe, bool isCalcSubsidence)
        {
            // Returns without adding when the probe is for the non-subsidence list but the layer
            // already holds subsidence probes.
            List<SoilProbeInfo> actualProbes = null;
            if (!SelectProbesList(isCalcSubsidence, out actualProbes))
                return;

            actualProbes.Add(probe);
        }

        /// <summary>
        /// Добавляет пробы в слой.
        /// </summary>
        /// <param name="soilProbes">Проба проба.</param>
        /// <param name="ige">ИГЭ пробы.</param>
        /// <param name="hole">Скважина пробы.</param>
        /// <param name="isCalcSubsidence">Признак, позволяющий добавить пробу или к "основным" пробам, или пробам, которые используются для вычисления бытового давления.</param>
        public void AddProbes(IEnumerable<SoilProbe> soilProbes, Ige ige, Hole hole, bool isCalcSubsidence)
        {
            // The whole batch goes to one list; the same refusal and clearing rules as the
            // single-probe overload apply.
            List<SoilProbeInfo> actualProbes = null;
            if (!SelectProbesList(isCalcSubsidence, out actualProbes))
                return;

            foreach (var probe in soilProbes)
                actualProbes.Add(new SoilProbeInfo(probe, ige, hole));
        }

        /// <summary>
        /// Проводит расчет бытового давления и просадки для слоя.
        /// </summary>
        /// <param name="upperCalculationLayer">Вышележащий слой.</param>
        public void Calculate(CalculationLayer upperCalculationLayer)
        {
            // Interval width is this layer's bottom depth minus the upper layer's bottom depth;
            // with no upper layer the interval starts at depth zero.
            _width = Depth;
            if (upperCalculationLayer != null)
                _width -= upperCalculationLayer.Depth;

            // Reset first, so a SubsidenceTypeException thrown below leaves the layer marked
            // invalid.
            IsValid = false;

            try
            {
                // An empty layer below a subsidence layer borrows the upper layer's averaged
                // density and logs a notice. Any other empty layer falls through to
                // GetWaterSaturationDensity, which throws because no probe gives a density.
                if (IsEmpty && !IsCalcSubsidence && upperCalculationLayer != null && upperCalculationLayer.IsCalcSubsidence)
                {
                    WaterSaturationDensity = upperCalculationLayer.GetWaterSaturationDensity();
                    Owner.Errors.AddErrorMessage(String.Format("{0} Отсутствуют пробы для расчета. Бытовое давление рассчитано исходя из плотности водонасыщенного грунта вышележащего интервала.", GetLayerIdentificationMessage()));
                }
                else
                {
                    WaterSaturationDensity = GetWaterSaturationDensity();
                }

                // Pressure accumulates from the upper layer, so layers must be calculated top-down
                // and each upper layer must already hold its HydrostaticPressure.
                HydrostaticPressure = GetHydrostaticPressure(WaterSaturationDensity, upperCalculationLayer);

                if (IsCalcSubsidence)
                {
                    // Вычисляем просадку для текущего слоя.
                    // Определяем относительную просадку для текущего слоя.
                    RelativeSubsidenceAtHydrostaticPressure = GetRelativeSubsidenceAt(HydrostaticPressure, true);
                    ActualSubsidence = GetSubsidence(RelativeSubsidenceAtHydrostaticPressure, _width);
                    // Relative subsidence below 0.01 is reported as zero in the documental value,
                    // while ActualSubsidence keeps the computed figure.
                    DocumentalSubsidence = (RelativeSubsidenceAtHydrostaticPressure >= 0.01) ? ActualSubsidence : 0.0;
                }

                IsValid = true;
            }
            catch (SubsidenceTypeException e)
            {
                // Errors are logged, not rethrown. Values assigned before the failure keep their
                // new results and later ones keep earlier results, so read them only when IsValid
                // is true.
                Owner.Errors.AddErrorMessage(e.Message);
            }
        }

        /// <summary>
        /// Получает значение относительной просадочности при заданном давлении для слоя.
        /// </summary>
        /// <param name="pressure">Давление. [МПа]</param>
        /// <returns>Значение относительной просадочности при заданном давлении для слоя</returns>
        public double GetRelativeSubsidenceAt(double pressure)
        {
            // Errors are not logged on this path; failures still throw SubsidenceTypeException.
            return GetRelativeSubsidenceAt(pressure, false);
        }

        /// <summary>
        /// Получает значение относительной просадочности для слоя при заданном давлении.
        /// </summary>
        /// <param name="pressure">Давление. [МПа]</param>
        /// <param name="result">Значение относительной просадочности при заданном давлении для слоя.</param>
        /// <returns>True, если значение относительной просадочности для слоя удалось получить; иначе, false.</returns>
        public bool GetRelativeSubsidenceAt(double pressure, out double result)
        {
            result = 0.0;
            try
            {
                // Any SubsidenceTypeException is turned into a false result, with nothing logged.
                result = GetRelativeSubsidenceAt(pressure);
                return true;
            }
            catch (SubsidenceTypeException)
            {
                return false;
            }
        }

        /// <summary>
        /// Вычисяет плотность воднонасыщенного грунта пробы [т/м3].
        /// </summary>
        /// <param name="probe">Проба грунта.</param>
        /// <returns>Значение плотности воднонасыщенного грунта пробы.</returns>
        public double? CalcWaterSaturationDensity(SoilProbeInfo probe)
        {
            return CalcWaterSaturationDensity(probe, false);
        }

        //- Methods - Private -------------------------------

        private double? CalcWaterSaturationDensity(SoilProbeInfo probeInfo, bool isLogErrors)
        {
            // Every missing input is checked before returning, so with logging on all gaps for the
            // probe are reported at once, not just the first.
            var denominator = 1.0;
            var isDataCorrect = true;
            var psBox = probeInfo.Probe.Ps;
            if (psBox == null)
            {
                if (isLogErrors)
                    Owner.Errors.AddErrorMessage(String.Format("{0} Плотность частиц грунта не содержит данных.", probeInfo.GetProbeDescription()));

                isDataCorrect = false;
            }

            var eBox = probeInfo.Probe.E;
            if (eBox == null)
            {
                if (isLogErrors)
                    Owner.Errors.AddErrorMessage(String.Format("{0} Не рассчитан коэффициент пористости грунта.", probeInfo.GetProbeDescription()));

                isDataCorrect = false;
            }

            var pdBox = probeInfo.Probe.Pd;
            if (pdBox == null)
            {
                if (isLogErrors)
                    Owner.Errors.AddErrorMessage(String.Format("{0} Не рассчитана плотность сухого грунта.", probeInfo.GetProbeDescription()));

                isDataCorrect = false;
            }

            if (!isDataCorrect)
                return null;

            double numerator = pdBox.Value;

            var wscBox = Owner.Parameters.WaterSaturationCoefficient;
            var eValue = eBox.Value;
            var wscTimesE = wscBox * eValue;
            var denominatorDelta = wscTimesE / psBox;
            // Density is pd * (1 + wsc * e / ps). Example: pd 1.5, wsc 0.8, e 0.7, ps 2.7 gives
            // 1.5 * (1 + 0.56 / 2.7) ≈ 1.811 t/m3.
            var calcResult = (double?)(denominator + denominatorDelta) * numerator;
            return calcResult;
        }

        /// <summary>
        /// Получает критическое давление для слоя [МПа].
        /// </summary>
        /// <param name="pressure">Критическое давление для слоя [МПа].</param>
        /// <returns>True, если для слоя есть расчетное значение критического давления; иначе, false.</returns>
        public bool GetStartSubsidencePressure(out double pressure)
        {
            pressure = 0.0;
            if (!IsCalcSubsidence)
                return false;

            var result = 0.0;
            var probesInLayer = 0;
            // Probes without a critical pressure are skipped and are not counted in the average.
            foreach (var probeData in from item in Probes select item.GetStartSubsidencePressure())
            {
                if (!probeData.HasValue)
                    continue;

                result += probeData.Value;
                ++probesInLayer;
            }

            // False when no probe in the layer has a critical pressure.
            if (probesInLayer <= 0)
                return false;

            pressure = result / probesInLayer;
            return true;
        }

        /// <summary>
        /// Получает усредненное значение плотности воднонасыщенных грунтов слоя.
        /// </summary>
        /// <returns>Средняя плотность воднонасыщенных грунтов слоя.</returns>
        private double GetWaterSaturationDensity()
        {
            var result = 0.0;
            var probesInLayer = 0;
            // Logging is on, so each probe lacking ps, e or pd adds its own error before being
            // skipped.
            foreach (var probeData in Probes.Select(item => CalcWaterSaturationDensity(item, true)))
            {
                if (probeData == null)
                    continue;

                ++probesInLayer;
                result += probeData.Value;
            }

            // Throws when no probe gives a density, so the division below never runs with a zero
            // count.
            if (probesInLayer == 0)
                ThrowCalcLayerException("Плотность водонасыщенного грунта не определена из-за недостаточности данных по пробам, попавшим в этот интервал.");

            return result / probesInLayer;
        }

        /// <summary>
        /// Получает бытовое давление [МПа].
        /// </summary>
        /// <param name="waterSaturationDensity">Плотность водонасыщенного грунта [т/м3].</param>
        /// <param name="upperCalculationLayer">Вышележащий слой.</param>
        private double GetHydrostaticPressure(double waterSaturationDensity, CalculationLayer upperCalculationLayer)
        {
            var r0 = 0.0;
            if (upperCalculationLayer != null)
                r0 = upperCalculationLayer.HydrostaticPressure;

            // t/m3 times 9.81 gives kPa per metre, and dividing by 1000 gives MPa. Example: 2 m at
            // 1.8 t/m3 adds 2 * 9.81 * 1.8 / 1000 ≈ 0.0353 MPa to the upper layer's pressure.
            return _width * 9.81 * waterSaturationDensity / 1000.0 + r0;
        }

        private double GetRelativeSubsidenceAt(double pressure, bool isLogErrors)
        {
            // A layer without subsidence probes has zero relative subsidence; no error is raised.
            if (!IsCalcSubsidence)
                return 0.0;

            if (IsEmpty)
                ThrowCalcLayerException("Отсутствуют пробы для расчета.");

            var result = 0.0;
            var probesInLayer = 0;
            foreach (var probe in Probes)
            {
                try
                {
                    // A probe that throws, e.g. because it has no compression test, is left out of
                    // the average and logged only when isLogErrors is true.
                    var subsidenceProbePrecalc = probe.GetRelativeSubsidence(pressure);

                    // Negative values are not added but are still counted, so they act as zero.
                    // Example: 0.02 and -0.01 average to 0.01.
                    if (subsidenceProbePrecalc >= 0.0)
                        result += subsidenceProbePrecalc;

                    ++probesInLayer;
                }
                catch (SubsidenceTypeException e)
                {
                    if (isLogErrors)
                        Owner.Errors.AddErrorMessage(e.Message);
                }
            }

            // Throws when no probe gives a value at this pressure.
            if (probesInLayer == 0)
            {
                var stringBuilder = new System.Text.StringBuilder();
                stringBuilder.Append("Значение относительной просадочности при давлении \"");
                stringBuilder.Append(pressure);
                stringBuilder.Append("\" МПа не определено из-за недостаточности данных по пробам, попавшим в этот интервал.");
                ThrowCalcLayerException(stringBuilder.ToString());
            }

            return result / probesInLayer;
        }

        private void ThrowCalcLayerException(string detailMessage)
        {
            throw new SubsidenceTypeException(String.Format("{0} {1}", GetLayerIdentificationMessage(), detailMessage));
        }

        private string GetLayerIdentificationMessage()
        {
            return Owner.IsExistStartAbsElevation()
                ? String.Format("Интервал с абс. отметкой {0} м.", Bottom)
                : String.Format("Интервал с глубиной подошвы {0} м.", Bottom);
        }

        private static double GetSubsidence(double relativeSubsidence, double layerWidth)
        {
            // Width in metres times relative subsidence, times 100, gives centimetres. Example: 2
            // m * 0.015 * 100 = 3 cm.
            return layerWidth * relativeSubsidence * 100.0;
        }

        private bool SelectProbesList(bool isCalcSubsidence, out List<SoilProbeInfo> actualProbes)
        {
            if (isCalcSubsidence)
            {
                // Adding a subsidence probe discards any non-subsidence probes collected earlier.
                if (_noSubsidenceProbes.Any())
                    _noSubsidenceProbes.Clear();

                actualProbes = _subsidenceProbes;
            }
            else
            {
                // Once subsidence probes exist, non-subsidence probes are refused and the caller
                // gets false.
                if (_subsidenceProbes.Any())
                {
                    actualProbes = null;
                    return false;
                }

                actualProbes = _noSubsidenceProbes;
            }

            return true;
        }
    }
}
