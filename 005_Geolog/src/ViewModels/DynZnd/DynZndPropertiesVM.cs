/*
 * Holds the depth range, depth step, measurements per run and immersion depth entered for
 * recalculating indicators, and checks them through rules added to the base validation class. Each
 * setter ignores a value within 1e-07 of the current one. Otherwise it stores the value and raises
 * change notifications for the dependent properties and for IsValid, so the form refreshes its
 * error state. NumberOfMeasurements is not stored; it is computed on every read from DepthFrom,
 * DepthTo and DepthStep.
 */
using System;
using System.Collections.Generic;
using Geolog.Helpers;
using Geolog.Helpers.Rules;
using Geolog.ViewModels.BaseCode;

namespace Geolog.ViewModels.DynZnd
{
    /// <summary>
    /// BaseValidationVM для ввода параметров для перерасчета показателей
    /// </summary>
    internal sealed class DynZndPropertiesVM : BaseValidationVM
    {
        #region Свойства

        /// <summary>
        /// Глубина (от)
        /// </summary>
        private double From { get; set; }

        /// <summary>
        /// Глубина (от)
        /// </summary>
        public double DepthFrom
        {
            get { return From; }
            set
            {
                // The 1e-07 tolerance treats tiny floating-point differences as no change, so no
                // notifications fire for them.
                if (global::Common.Utils.MathUtils.Equals(From, value, 1e-07))
                    return;
                From = value;

                // Both bounds are re-raised because the rule comparing them is keyed to DepthTo,
                // and the derived count depends on both.
                RaisePropertyChanged(() => NumberOfMeasurements);
                RaisePropertyChanged(() => DepthFrom);
                RaisePropertyChanged(() => DepthTo);

                RaisePropertyChanged(BaseValidationVMPropertyNames.IsValid);
            }
        }

        /// <summary>
        /// Глубина (до)
        /// </summary>
        private double To { get; set; }

        /// <summary>
        /// Глубина (до)
        /// </summary>
        public double DepthTo
        {
            get { return To; }
            set
            {
                if (global::Common.Utils.MathUtils.Equals(To, value, 1e-07))
                    return;
                To = value;

                RaisePropertyChanged(() => NumberOfMeasurements);
                RaisePropertyChanged(() => DepthFrom);
                RaisePropertyChanged(() => DepthTo);

                RaisePropertyChanged(BaseValidationVMPropertyNames.IsValid);
            }
        }

        /// <summary>
        /// Шаг по глубине
        /// </summary>
        private double Step { get; set; }
        /// <summary>
        /// Шаг по глубине
        /// </summary>
        public double DepthStep
        {
            get { return Step; }
            set
            {
                if (global::Common.Utils.MathUtils.Equals(Step, value, 1e-07))
                    return;
                Step = value;
                // The step affects only the count, so the depth bounds are not re-raised here.
                RaisePropertyChanged(() => NumberOfMeasurements);

                RaisePropertyChanged(BaseValidationVMPropertyNames.IsValid);
            }
        }

        /// <summary>
        /// Расчетное кол-во измерений
        /// </summary>
        public int NumberOfMeasurements
        {
            get
            {
                // A zero step returns 0 before the division below can divide by zero.
                if (global::Common.Utils.MathUtils.Equals(DepthStep, 0.0d, 1e-07))
                    return 0;

                // A zero upper depth counts as not entered, so the count is 0.
                if (global::Common.Utils.MathUtils.Equals(DepthTo, 0.0d, 1e-07))
                    return 0;

                // Rounding to two decimals absorbs division error before flooring. With From 1.0,
                // To 3.0 and Step 0.2, a quotient such as 9.9999 rounds to 10.00, floors to 10,
                // and +1 gives 11 points including both ends. With Step 0.3, 6.666 rounds to 6.67,
                // floors to 6, and gives 7.
                return (int)Math.Floor(Math.Round(((DepthTo - DepthFrom) / DepthStep), 2)) + 1;
            }
        }

        /// <summary>
        /// Кол-во измерений в гоне
        /// </summary>
        private int MeasurementInGage { get; set; }

        /// <summary>
        /// Кол-во измерений в гоне
        /// </summary>
        public int NumOfMeasurementInGage
        {
            get { return MeasurementInGage; }
            set
            {
                // The integer values go through the double tolerance helper, so in effect this is
                // an exact comparison.
                if (global::Common.Utils.MathUtils.Equals(MeasurementInGage, value, 1e-07))
                    return;
                MeasurementInGage = value;
                RaisePropertyChanged(BaseValidationVMPropertyNames.IsValid);
            }
        }

        /// <summary>
        /// Глубина погружения за залог
        /// </summary>
        private double ImmersionForGage { get; set; }

        /// <summary>
        /// Глубина погружения за залог
        /// </summary>
        public double DepthImmersionForGage
        {
            get { return ImmersionForGage; }
            set
            {
                if (global::Common.Utils.MathUtils.Equals(ImmersionForGage, value, 1e-07))
                    return;
                ImmersionForGage = value;
                RaisePropertyChanged(BaseValidationVMPropertyNames.IsValid);
            }
        }

        #endregion

        /// <summary>
        /// Each rule is keyed by the property name taken from the expression, so its message shows
        /// on that field. DepthFrom may be zero, DepthTo and DepthStep must be positive, and the
        /// immersion depth may be zero within tolerance. The ordering error appears on DepthTo.
        /// </summary>
        protected override List<BaseRule> CreateRules()
        {
            var rules = base.CreateRules();
            rules.Add(new DelegateRule(CommonHelpers.GetTypePropertyName<DynZndPropertiesVM>(i => i.DepthFrom),
                "Не задана глубина испытания 'От'", () => DepthFrom >= 0));
            rules.Add(new DelegateRule(CommonHelpers.GetTypePropertyName<DynZndPropertiesVM>(i => i.DepthTo),
                "Не задана глубина испытания 'До'", () => DepthTo > 0));
            rules.Add(new DelegateRule(CommonHelpers.GetTypePropertyName<DynZndPropertiesVM>(i => i.DepthTo),
                "Глубина 'От' должна быть меньше глубины 'До'", () => DepthFrom < DepthTo));
            rules.Add(new DelegateRule(CommonHelpers.GetTypePropertyName<DynZndPropertiesVM>(i => i.DepthStep), "Не задан шаг по глубине", () => DepthStep > 0));

            rules.Add(new DelegateRule(CommonHelpers.GetTypePropertyName<DynZndPropertiesVM>(i => i.DepthImmersionForGage), "Не задана глубина погружения за залог",
                () => global::Common.Utils.MathUtils.GreaterEqual(DepthImmersionForGage, 0.0, 1e-07)));
            return rules;
        }
    }
}
