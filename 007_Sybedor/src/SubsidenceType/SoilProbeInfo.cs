/*
 * Wraps a soil probe together with its Ige and Hole and computes the probe's relative subsidence
 * at a given pressure from its compression experiment. The throwing and bool-returning
 * GetRelativeSubsidence overloads both build a list of (load, relative subsidence) points,
 * skipping rows without a value. They then interpolate linearly between the nearest loads below
 * and above the pressure, using a relative tolerance of 0.00002. Pressures outside the tested load
 * range raise SubsidenceTypeException. The class also gives the start subsidence pressure, the
 * probe's absolute elevation, and the description text used in error messages.
 */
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
    /// Предоставляет дополнительную информацию по пробе.
    /// Класс контейнер, служит для хранения данных пробы, используемых при расчете просадочности.
    /// </summary>
    public sealed class SoilProbeInfo
    {
        /// <summary>
        /// Инициализирует экземпляр класса <see cref="SoilProbeInfo"/>.
        /// </summary>
        /// <param name="probe">Проба грунта.</param>
        /// <param name="ige">ИГЭ пробы.</param>
        /// <param name="hole">Скважина пробы.</param>
        public SoilProbeInfo(SoilProbe probe, Ige ige, Hole hole)
        {
            Probe = probe;
            Ige = ige;
            Hole = hole;
        }

        /// <summary>
        /// Получает пробу грунта.
        /// </summary>
        public SoilProbe Probe { get; private set; }

        /// <summary>
        /// Получает ИГЭ пробы.
        /// </summary>
        public Ige Ige { get; private set; }

        /// <summary>
        /// Получает скважину пробы.
        /// </summary>
        public Hole Hole { get; private set; }

        /// <summary>
        /// Возвращает результат вычисления относительной просадочности для пробы при заданном <paramref name="pressure"/>.
        /// </summary>
        /// <param name="pressure">Давление для вычисления относительной просадочности.</param>
        /// <returns>Относительная просадочность.</returns>
        public double GetRelativeSubsidence(double pressure)
        {
            // A probe without a compression experiment cannot give a value, so the method throws.
            if (Probe.Compression != null)
            {
                return GetRelativeSubsidence(Probe.Compression, pressure);
            }

            throw new SubsidenceTypeException(String.Format("{0} Отсутствует опыт по компрессионному испытанию методом \"двух кривых\".", GetProbeDescription()));
        }

        /// <summary>
        /// Возвращает результат вычисления относительной просадочности для пробы при заданном <paramref name="pressure"/>.
        /// </summary>
        /// <param name="pressure">Давление для вычисления относительной просадочности.</param>
        /// <param name="result">Относительная просадочность.</param>
        /// <returns>True, если относительную просадочность удалось вычислить; иначе, false.</returns>
        public bool GetRelativeSubsidence(double pressure, out double result)
        {
            result = 0.0;
            var compression = Probe.Compression;
            // The try pattern returns false when the experiment is missing or a
            // SubsidenceTypeException is raised; other exceptions still propagate.
            if (compression == null)
            {
                return false;
            }

            try
            {
                result = GetRelativeSubsidence(compression, pressure);
                return true;
            }
            catch (SubsidenceTypeException)
            {
                return false;
            }
        }

        /// <summary>
        /// Возвращает критическое давление для пробы [МПа].
        /// </summary>
        /// <returns>Критическое давление для пробы [МПа].</returns>
        public double? GetStartSubsidencePressure()
        {
            var compression = Probe.Compression;
            // Null when the probe has no compression experiment.
            return compression == null ? null : compression.StartingPSigPr;
        }

        /// <summary>
        /// Получить глубину пробы относительно начала отсчета [м].
        /// </summary>
        /// <returns>Глубина пробы относительно начала отсчета [м].</returns>
        public double GetAbsElevation()
        {
            var rootElevationBox = Hole.Coordinates.Z;
            // Without the hole's Z coordinate no elevation can be derived, so the method throws.
            if (rootElevationBox == null)
                throw new SubsidenceTypeException(String.Format("Скважина \"{0}\". Не указана абсолютная отметка.", Hole.Name));

            double localDefaultRootElevation = rootElevationBox.Value;
            // Elevation is the hole top minus the probe's lower depth, e.g. Z 150.0 and Depth.To
            // 3.5 give 146.5.
            var result = localDefaultRootElevation - Probe.Depth.To;
            return result;
        }

        /// <summary>
        /// Получает строку с информацией о пробе.
        /// </summary>
        /// <returns>Строка с информацией о пробе.</returns>
        public string GetProbeDescription()
        {
            return String.Format("Проба \"{0}\" (скважина \"{1}\").", Probe.Name, Hole.Name);
        }

        private double GetRelativeSubsidence(CompressionExperiment compressionExperiment, double pressure)
        {
            var source = new List<RelativeSubsidenceData>();
            // A missing table, missing items or an empty item list all mean there is no data to
            // interpolate.
            if (compressionExperiment.CompressionExperimentTable == null
                || compressionExperiment.CompressionExperimentTable.CompressionExperimentTableItems == null
                || !compressionExperiment.CompressionExperimentTable.CompressionExperimentTableItems.Any())
            {
                throw new SubsidenceTypeException(String.Format("{0} Компрессионное испытание методом \"двух кривых\" не содержит данных.", GetProbeDescription()));
            }

            foreach (var item in compressionExperiment.CompressionExperimentTable.CompressionExperimentTableItems)
            {
                var relSigPr = item.RelativeSigPr;
                // Rows without RelativeSigPr are skipped; if no rows remain, the check below
                // throws.
                if (relSigPr != null)
                {
                    source.Add(new RelativeSubsidenceData(item.Load, relSigPr.Value));
                }
            }

            if (!source.Any())
            {
                throw new SubsidenceTypeException(String.Format("{0} Компрессионное испытание методом \"двух кривых\" содержит некорректные опытные данные.", GetProbeDescription()));
            }

            return GetRelativeSubsidence(source, pressure);
        }

        private double GetRelativeSubsidence(List<RelativeSubsidenceData> source, double pressure)
        {
            // Sorts ascending by pressure, which both index searches below rely on.
            source.Sort(delegate(RelativeSubsidenceData item1, RelativeSubsidenceData item2)
            {
                return item1.P > item2.P ? 1 : (item1.P < item2.P ? -1 : 0);
            });

            // Lower bound: the last point whose load is at most pressure*1.00002; no such point
            // means the pressure lies below the smallest load.
            var minBoarderPos = source.FindLastIndex(item => item.P <= pressure * 1.00002);
            if (minBoarderPos < 0)
            {
                // Always throws, so a negative index is never used below.
                ThrowSubsidencePressureOutOfRange(source, pressure);
            }

            // A load equal to the pressure within the relative tolerance returns that point's
            // value without interpolating.
            if (Math.Abs(source[minBoarderPos].P - pressure) <= pressure * 0.00002)
            {
                return source[minBoarderPos].S;
            }

            // Upper bound: the first point whose load is above pressure*0.99998; no such point
            // means the pressure lies above the largest load.
            var maxBoarderPos = source.FindIndex(item => item.P > pressure * 0.99998);
            if (maxBoarderPos < 0)
            {
                ThrowSubsidencePressureOutOfRange(source, pressure);
            }

            var root0Pressure = source[minBoarderPos].P;
            var root1Pressure = source[maxBoarderPos].P;
            var root0RelSigPr = source[minBoarderPos].S;
            var root1RelSigPr = source[maxBoarderPos].S;
            // Two bounds at the same load would make the slope divide by zero, so the lower
            // point's value is returned instead.
            if (Math.Abs(root0Pressure - root1Pressure) <= root0Pressure * 0.00002)
            {
                return root0RelSigPr;
            }

            // Fits the line through both points: slope (S0-S1)/(P0-P1) and intercept
            // (P0*S1-P1*S0)/(P0-P1); e.g. (0.1, 0.005) and (0.2, 0.015) give slope 0.1 and
            // intercept -0.005, so at 0.15 the result is 0.01.
            var bottom = root0Pressure - root1Pressure;
            var tanAlfa = (root0RelSigPr - root1RelSigPr) / bottom;
            var freeMember = (root0Pressure * root1RelSigPr - root1Pressure * root0RelSigPr) / bottom;
            return tanAlfa * pressure + freeMember;
        }

        private void ThrowSubsidencePressureOutOfRange(IReadOnlyList<RelativeSubsidenceData> source, double pressure)
        {
            // The reported range runs from the first to the last point of the sorted list.
            throw new SubsidenceTypeException(String.Format("{0} Компрессионное испытание методом \"двух кривых\" не позволяет определить относительную просадочность при давлении {1} МПа - значениевыходит за пределы диапазона давлений компрессионного испытания {2} - {3} МПа МПа.", GetProbeDescription(), pressure, source[0].P, source[source.Count() - 1].P));
        }

        /// <summary>
        /// Pairs a load P with the relative subsidence S measured at that load.
        /// </summary>
        private struct RelativeSubsidenceData
        {
            private readonly double _p;
            private readonly double _s;

            public RelativeSubsidenceData(double pressure, double relSubsidence)
            {
                _p = pressure;
                _s = relSubsidence;
            }

            public double P => _p;

            public double S => _s;
        }
    }
}
