/*
 * Shared view model for colorimeter tares of any kind T. It exposes the probe volume, with a rule
 * that it be greater than zero, and a collection view model of measures bound to the model's
 * MeasuresList. Edits to measures reach OnMeasuresChanged through the callback handed to that
 * collection. That method marks the item modified and raises MeasuresChanged with the current
 * model list, so listeners such as the plot can redraw. When the base class replaces the data
 * object, the same collection is refilled from the new model's list instead of being recreated.
 */
namespace Geolog.ViewModels.LabDevices.Colorimeter
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using BaseCode;
    using global::Common.Utils;
    using Geolog.Helpers;
    using Geolog.Helpers.Rules;
    using Sybedor.LabDevices.Colorimeter;

    /// <summary>
    /// Обертка для базового класса колориметра
    /// </summary>
    /// <typeparam name="T">Тип Data обекта</typeparam>
    public abstract class BaseColorimeterTareViewModel<T> : BaseItemVM<T>, IBaseColorimeterTareViewModel
        where T : BaseColorimeterTare
    {
        protected BaseColorimeterTareViewModel(T colorimeter, ICollectionViewModel collectionVm)
            : base(colorimeter, collectionVm)
        {
            // The callback passed here is how edits and removals inside the measures table reach
            // OnMeasuresChanged.
            MeasuresVmColl = new ColorimeterMeasureCollectionViewModel(colorimeter.MeasuresList, OnMeasuresChanged);
        }

        #region Event

        /// <summary>
        /// Carries the model list (MeasuresVmColl.DataList), not the measure view models.
        /// </summary>
        public event Action<IReadOnlyCollection<BaseColorimeterTare.Measure>> MeasuresChanged;

        #endregion Event

        #region Public Properties

        /// <summary>
        /// значения измерения
        /// </summary>
        public ColorimeterMeasureCollectionViewModel MeasuresVmColl { get; private set; }

        /// <summary>
        /// объем пробы
        /// </summary>
        public double ProbeVolume
        {
            get { return DataObject.ProbeVolume; }
            set
            {
                // A value within 1e-07 of the stored one counts as unchanged: nothing is written
                // and nothing is flagged as modified.
                if (MathUtils.Equals(value, DataObject.ProbeVolume, 1e-07))
                {
                    return;
                }

                DataObject.ProbeVolume = value;
                Modify(PropertyNames.ProbeVolume);
            }
        }

        #endregion Public Properties

        #region Other

        protected override List<BaseRule> CreateRules()
        {
            var rules = base.CreateRules();

            // Validates ProbeVolume under the caption "Объем пробы"; zero or negative volumes fail
            // the rule.
            rules.Add(new DoubleGreaterThanZero(PropertyNames.ProbeVolume,
                "Объем пробы", () => ProbeVolume));

            return rules;
        }

        #endregion Other

        protected override void OnDataObjectChanged()
        {
            Refreshing();
        }

        protected override string NameFieldTitle => "Номер";

        private void OnMeasuresChanged()
        {
            // No property name is passed, since the change lies inside the measures list and not
            // in one property of this view model.
            Modify((string)null);
            if (MeasuresChanged != null)
            {
                MeasuresChanged(MeasuresVmColl.DataList);
            }
        }

        /// <summary>
        /// Обновление VM
        /// </summary>
        private void Refreshing()
        {
            // Refills the existing collection instance; the property change is still raised so
            // views rebinding on it refresh.
            MeasuresVmColl.RefreshCollection(DataObject.MeasuresList);
            RaisePropertyChanged(PropertyNames.MeasuresVmColl);
        }

        /// <summary>
        /// Имена свойств
        /// </summary>
        private static class PropertyNames
        {
            static PropertyNames()
            {
                // The names are read through the derived FeColorimeterTareViewModel. Both
                // properties are declared in this base class, so the same names hold for every T.
                ProbeVolume = CommonHelpers.GetTypePropertyName((FeColorimeterTareViewModel i) => i.ProbeVolume);
                MeasuresVmColl = CommonHelpers.GetTypePropertyName((FeColorimeterTareViewModel i) => i.MeasuresVmColl);
            }

            public static string ProbeVolume { get; private set; }
            public static string MeasuresVmColl { get; private set; }
        }
    }
}
