/*
 * Holds the cone and sleeve areas chosen for a static sounding kit and checks them. Setting
 * StatZndKit copies both areas from the kit, after which each can be edited on its own; every real
 * area change re-announces IsValid, which rests on the two greater-than-zero rules added in
 * CreateRules.
 */
namespace Geolog.ViewModels.StatZnd
{
    using BaseCode;
    using global::Common.Utils;
    using FieldDevices.StatZndKit;
    using Geolog.Helpers;
    using Geolog.Helpers.Rules;
    using System.Collections.Generic;
    using System.Linq.Expressions;

    /// <summary>
    /// ViewModel для сущности "Зонд СТ".
    /// </summary>
    public sealed class SelectStatZndKitDataVM : BaseValidationVM
    {
        private StatZndKitTareVM _statZndKit;
        private double _coneSquare;
        private double _muffSquare;

        public StatZndKitTareVM StatZndKit
        {
            get => _statZndKit;
            set
            {
                _statZndKit = value;
                // A null kit is still stored, but the areas copied from the previous kit stay in
                // place, so the form keeps showing them.
                if (value != null)
                {
                    ConeSquare = value.ConeSquare;
                    MuffSquare = value.MuffSquare;
                }
                // The notification is raised even when the same kit is assigned again.
                RaisePropertyChanged(() => StatZndKit);
            }
        }

        public double ConeSquare
        {
            get => _coneSquare;
            set
            {
                // When MathUtils.Equals reports the value as unchanged, the setter returns before
                // any notification, so copying the same area from a kit raises nothing.
                if (MathUtils.Equals(_coneSquare, value))
                {
                    return;
                }
                _coneSquare = value;
                RaisePropertyChanged(() => ConeSquare);
                // The rules built in CreateRules read this value, so validity is re-announced for
                // bindings on each real change.
                RaisePropertyChanged(() => IsValid);
            }
        }
        
        public double MuffSquare
        {
            get => _muffSquare;
            set
            {
                if (MathUtils.Equals(_muffSquare, value))
                {
                    return;
                }
                _muffSquare = value;
                RaisePropertyChanged(() => MuffSquare);
                RaisePropertyChanged(() => IsValid);
            }
        }

        protected override List<BaseRule> CreateRules()
        {
            List<BaseRule> list = base.CreateRules();
            // Each rule gets the property name for error binding, a display label and a lambda, so
            // it reads the area current at validation time rather than at creation; an area of 0
            // or below fails.
            list.Add(new DoubleGreaterThanZero(CommonHelpers.GetTypePropertyName<SelectStatZndKitDataVM>(vm => vm.ConeSquare), "Площадь конуса", () => ConeSquare));
            list.Add(new DoubleGreaterThanZero(CommonHelpers.GetTypePropertyName<SelectStatZndKitDataVM>(vm => vm.MuffSquare), "Площадь муфты", () => MuffSquare));
            return list;
        }
    }
}
