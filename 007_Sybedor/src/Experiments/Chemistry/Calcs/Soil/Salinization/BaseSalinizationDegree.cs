/*
 * Base for salinization-degree calculations. Subclasses read Cl- and SO4 2- in mg-eqv/L through
 * GetSo42ClParams, classify their ratio with CalcSalinizationType and put a text in Result.
 * GetTypeName turns a type into a Russian label. Inputs must be set before GetSo42ClParams is
 * called.
 */
using System.Xml.Serialization;
using Common.Utils;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil.Salinization
{
    public abstract class BaseSalinizationDegree
    {
        #region For calculations

        /// <summary>
        /// Classifies by k = cl / so42: above 2.5 Chloride, then (1.5, 2.5] SulfateChloride, (1.0,
        /// 1.5] ChlorideSulfate, and at most 1.0 Sulfate, with the bounds as MathUtils treats them.
        /// For example, 4 / 2 = 2 gives SulfateChloride, and 1 / 2 = 0.5 gives Sulfate. The result
        /// is None if no branch matches.
        /// </summary>
        protected static SalinizationType CalcSalinizationType(double cl, double so42)
        {
            var k = cl / so42;
            if (k > 2.5)
            {
                return SalinizationType.Chloride;
            }

            if (MathUtils.RangeLeftOpenedRightClosed(k, 1.5, 2.5))
            {
                return SalinizationType.SulfateChloride;
            }

            if (MathUtils.RangeLeftOpenedRightClosed(k, 1.0, 1.5))
            {
                return SalinizationType.ChlorideSulfate;
            }

            if (MathUtils.LessOrEqual(k, 1.0))
            {
                return SalinizationType.Sulfate;
            }

            return SalinizationType.None;
        }

        /// <summary>
        /// Returns false, with both outputs set to 0, when either ion is missing or zero, so a
        /// caller should divide by so42 only after a true result.
        /// </summary>
        protected bool GetSo42ClParams(out double cl, out double so42)
        {
            cl = 0;
            so42 = 0;
            var clVal = Inputs.Cl.Result.Value.GetResultInUnit(ChemistryResult.Units.MgEqvLitr);
            var so42Val = Inputs.So42.Result.Value.GetResultInUnit(ChemistryResult.Units.MgEqvLitr);

            if (clVal == null || so42Val == null || !MathUtils.IsNotZero(clVal.Value) || !MathUtils.IsNotZero(so42Val.Value))
            {
                return false;
            }

            cl = clVal.Value;
            so42 = so42Val.Value;
            return true;
        }
        #endregion

        #region Properties

        [XmlIgnore]
        public IChemSoilCalcsInputs Inputs { protected get; set; }

        [XmlIgnore]
        public string Result { get; protected set; }

        #endregion

        #region Types

        public enum SalinizationType
        {
            None,
            Chloride,
            SulfateChloride,
            ChlorideSulfate,
            Sulfate
        }
        #endregion

        #region To string
        /// <summary>
        /// None and any unlisted value fall to the default "not determined" label.
        /// </summary>
        public static string GetTypeName(SalinizationType salType)
        {
            switch (salType)
            {
                case SalinizationType.Chloride:
                    return "Хлоридный";
                case SalinizationType.SulfateChloride:
                    return "Сульфатно-хлоридный";
                case SalinizationType.ChlorideSulfate:
                    return "Хлоридно-сульфатный";
                case SalinizationType.Sulfate:
                    return "Сульфатный";
                default:
                    return "Не определено";
            }
        }
        #endregion


    }
}
