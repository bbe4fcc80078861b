/*
 * Classifies a soil sample's degree of salinization as a text label, using its salinity value and
 * its salt type. CalcResults resets Result to "Не определено". If DegreeSalinity is present, it
 * then takes the frozen or unfrozen path according to Inputs.IsFrozenSoil. The unfrozen path takes
 * the salt type from SalinizationTypeResult and compares the value with four bounds. The frozen
 * path uses the soil kind and FrozenSalinizationTypeResult, applying either one threshold or three
 * bounds. Each type property returns a stored manual value when IsManual is set, and otherwise
 * computes one from the SO4 and Cl values given by GetSo42ClParams.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Common.EnumExtensions;
using Common.Utils;
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;
using Sybedor.Experiments.Chemistry;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil.Salinization
{
    public sealed class SalinizationDegree : BaseSalinizationDegree
    {
        /// <summary>
        /// Засоленный (тип засоленности)
        /// </summary>
        private const string Saline = "Засоленный";

        /// <summary>
        /// The five labels are filled once in the constructor from the description pairs of
        /// SoilByDsal.Properties, taking Item1 of each.
        /// </summary>
        private readonly string _notSaline;   // не засоленный
        private readonly string _lowSaline;   // слабозасоленный
        private readonly string _mediumSaline;  // среднезасоленный
        private readonly string _highSaline;   // сильнозасоленный
        private readonly string _veryHighSaline;   // чрезмернозасоленный

        /// <summary>
        /// FrozenSalTypeResultManual starts as Continental, so a manual frozen type reads as
        /// Continental until it is assigned or deserialized.
        /// </summary>
        public SalinizationDegree()
        {
            _notSaline = SoilByDsal.Properties.NotSalted.GetDescriptionPair().Item1;
            _lowSaline = SoilByDsal.Properties.SlightlySalted.GetDescriptionPair().Item1;
            _mediumSaline = SoilByDsal.Properties.MiddleSalted.GetDescriptionPair().Item1;
            _highSaline = SoilByDsal.Properties.HeavilySalted.GetDescriptionPair().Item1;
            _veryHighSaline = SoilByDsal.Properties.ExcessivelySalted.GetDescriptionPair().Item1;
            FrozenSalTypeResultManual = FrozenSalinizationType.Continental;
        }

        public void CalcResults()
        {
            // Reset first so that each early return leaves "Не определено" rather than the label
            // from an earlier run.
            Result = "Не определено";
            var degree = Inputs.DegreeSalinity;
            if (!degree.HasValue) return;
            if (Inputs.IsFrozenSoil)
            {
                Result = CalcFrozenDegree(degree.Value);
            }
            else
            {
                Result = CalcDegree(degree.Value);
            }
        }


        [XmlElement("IsManual")]
        public bool IsManual { get; set; }

        [XmlIgnore]
        public SalinizationType SalinizationTypeResult
        {
            // With IsManual false, the type is recomputed on every read. If GetSo42ClParams
            // reports failure, the result is None, which CalcDegree turns into "Не определено".
            get
            {
                if (IsManual)
                {
                    return SalinizationTypeResultManual;
                }

                double so42, cl;
                return GetSo42ClParams(out so42, out cl)
                    ? CalcSalinizationType(so42, cl)
                    : SalinizationType.None;
            }
            set
            {
                // Assignments are dropped unless IsManual is already true, so set IsManual before
                // setting the type.
                if (!IsManual) return;
                SalinizationTypeResultManual = value;
            }
        }

        /// <summary>
        /// This is the serialized value, written under the element name SalinizationTypeResult; the
        /// computed property above is excluded with XmlIgnore.
        /// </summary>
        [XmlElement("SalinizationTypeResult")]
        public SalinizationType SalinizationTypeResultManual { get; set; }


        /// <summary>
        /// "Тип засоленности" мёрзлого грунта
        /// </summary>
        [XmlIgnore]
        public FrozenSalinizationType FrozenSalinizationTypeResult
        {
            get
            {
                // Same manual-or-computed rule as SalinizationTypeResult; a failed GetSo42ClParams
                // gives None, which CalcFrozenDegree reports as "Не определено".
                if (IsManual)
                {
                    return FrozenSalTypeResultManual;
                }

                double so42, cl;
                if(!GetSo42ClParams(out so42, out cl))
                {
                    return FrozenSalinizationType.None;
                }
                return CalcFrozenSalinizationType(so42, cl);
            }
            set
            {
                // Ignored unless IsManual is true, as with the unfrozen setter.
                if (!IsManual) return;
                FrozenSalTypeResultManual = value;
            }
        }

        /// <summary>
        /// Результат вычисления "типа засоленности"
        /// (поле оставлено для сериализации в формат *.exp1 старых заключений)
        /// </summary>
        [XmlElement("FrozenSalType")]
        public FrozenSalinizationType FrozenSalTypeResultManual { get; set; }

        /// <summary>
        /// Picks one of two sets of bounds by salt type and hands dSal to CalcDegreeFromDsal.
        /// </summary>
        private string CalcDegree(double dSal)
        {
            var salType = SalinizationTypeResult;
            if(salType == SalinizationType.None)
            {
                return "Не определено";
            }

            double[] ranges;
            // The Chloride and SulfateChloride types get wider bounds. For example, dSal = 4 lands
            // in [2, 5) and is medium here, but falls in [3, 8] and is high with the other set.
            if (salType == SalinizationType.Chloride || salType == SalinizationType.SulfateChloride)
            {
                ranges = new[] { 0.5, 2, 5, 10 };
            }
            else
            {
                ranges = new[] {0.5, 1, 3, 8};
            }

            return CalcDegreeFromDsal(ranges, dSal);
        }

        /// <summary>
        /// Expects exactly four bounds in ascending order; any other count gives "Не определено".
        /// Bands are half-open except the high band, which includes its upper bound. With bounds
        /// {0.5, 2, 5, 10}, a value of 0.4 is not saline, 10 is high and 10.5 is very high.
        /// </summary>
        private string CalcDegreeFromDsal(IList<double> ranges, double dSal)
        {
            if(ranges == null || ranges.Count != 4)
            {
                return "Не определено";
            }

            if (dSal < ranges[0])
            {
                return _notSaline;
            }
            if (dSal.GreaterEqual(ranges[0]) && dSal < ranges[1])
            {
                return _lowSaline;
            }
            if (dSal.GreaterEqual(ranges[1]) && dSal < ranges[2])
            {
                return _mediumSaline;
            }
            if (dSal.GreaterEqual(ranges[2]) && dSal.LessEqual(ranges[3]))
            {
                return _highSaline;
            }
            return _veryHighSaline;
        }


        /// <summary>
        /// Soil of kind Ohter, or a frozen type of None, stops here with "Не определено".
        /// </summary>
        private string CalcFrozenDegree(double dSal)
        {
            var soilType = Inputs.GetSoilType();
            var salType = FrozenSalinizationTypeResult;

            if (soilType == SoilType.Ohter || salType == FrozenSalinizationType.None)
            {
                return "Не определено";
            }

            // Continental salinity is a yes-or-no test with one threshold per soil kind. For
            // example, loam at 0.2 or more returns the Saline text, while loam at 0.19 returns the
            // not-saline label.
            if (salType == FrozenSalinizationType.Continental)
            {
                if ((soilType == SoilType.Sand && dSal.GreaterEqual(0.1))
                    || (soilType == SoilType.SandyLoam && dSal.GreaterEqual(0.15))
                    || (soilType == SoilType.Loam && dSal.GreaterEqual(0.2))
                    || (soilType == SoilType.Clay && dSal.GreaterEqual(0.25)))
                {
                    return Saline;
                }
                return _notSaline;
            }

            // Reached for Marine: each soil kind gets three bounds. For example, loam at 0.5 falls
            // in [0.4, 0.8) and is medium.
            double[] ranges = null;
            switch (soilType)
            {
                case SoilType.Sand:
                    ranges = new[] { 0.05, 0.15, 0.3 };
                    break;
                case SoilType.SandyLoam:
                    ranges = new[] { 0.15, 0.35, 0.6 };
                    break;
                case SoilType.Clay:
                case SoilType.Loam:
                    ranges = new[] { 0.2, 0.4, 0.8 };
                    break;
            }

            return CalcFrozenDegreeFromDsal(ranges, dSal);
        }

        /// <summary>
        /// Тип засоленности мёрзлых грунтов
        /// </summary>
        public enum FrozenSalinizationType
        {
            /// <summary>
            /// None is the zero value, so an unassigned field of this enum reads as None.
            /// </summary>
            None,
            /// <summary>
            /// Континентальный
            /// </summary>
            Continental,
            /// <summary>
            /// Морской
            /// </summary>
            Marine
        }

        /// <summary>
        /// Тип (вид) грунта
        /// </summary>
        public enum SoilType
        {
            /// <summary>
            /// Прочие грунты
            /// </summary>
            Ohter,
            /// <summary>
            /// Песок
            /// </summary>
            Sand,
            /// <summary>
            /// Глина
            /// </summary>
            Clay,
            /// <summary>
            /// Суглинок
            /// </summary>
            Loam,
            /// <summary>
            /// Супесь
            /// </summary>
            SandyLoam
        }

        /// <summary>
        /// Needs exactly three bounds. There is no very-high band, so any value at or above the
        /// third bound is high: sand at 0.3 or at 2.0 is high.
        /// </summary>
        private string CalcFrozenDegreeFromDsal(IList<double> ranges, double dSal)
        {
            if (ranges == null || ranges.Count != 3)
            {
                return "Не определено";
            }

            if (dSal < ranges[0])
            {
                return _notSaline;
            }
            if (dSal.GreaterEqual(ranges[0]) && dSal < ranges[1])
            {
                return _lowSaline;
            }
            if (dSal.GreaterEqual(ranges[1]) && dSal < ranges[2])
            {
                return _mediumSaline;
            }
            return _highSaline;
        }

        /// <summary>
        /// Divides the first argument by the second and compares the ratio with 1.5. A ratio of 3/2
        /// = 1.5 is Continental, and 4/2 = 2 is Marine.
        /// </summary>
        private static FrozenSalinizationType CalcFrozenSalinizationType(double cl, double so42)
        {
            // Double division by zero throws nothing: a positive value over zero gives infinity
            // and so Marine. A ratio that fails both comparisons, as 0/0 can, returns None.
            var ratio = cl/so42;
            if (ratio > 1.5)
            {
                return FrozenSalinizationType.Marine;
            }
            if(ratio.LessOrEqual(1.5))
            {
                return FrozenSalinizationType.Continental;
            }
            return FrozenSalinizationType.None;
        }

        /// <summary>
        /// Maps the frozen type to its display name; None and any value not listed give "Не
        /// определено".
        /// </summary>
        public static string GetFrozenTypeName(FrozenSalinizationType salType)
        {
            switch (salType)
            {
                case FrozenSalinizationType.Continental:
                    return "Континентальный";
                case FrozenSalinizationType.Marine:
                    return "Морской";
                default:
                    return "Не определено";
            }
        }
    }
}
