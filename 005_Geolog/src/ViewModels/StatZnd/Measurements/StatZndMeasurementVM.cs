/*
 * Wraps one static sounding measurement model for the view, exposing depth, front and side
 * resistance, their ratio R and the engineering-geological unit found from the parent point's
 * layers. Each setter that changes the model asks the parent collection view model for a deep copy
 * of all measures before the change. It then raises MeasureChanged with that copy, so the
 * collection can publish old and new states. Parent links this object to the collection and
 * through it to the point and its geological layers. A validation rule rejects non-positive
 * depths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight;
using Geolog.Helpers;
using Geolog.Helpers.Rules;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Holes.Layers;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.StatZnd.Points;
using Sybedor.StatZnd.Measurements;
using Geolog.Helpers.WeakEvents;
using static System.Math;
using Geolog.Helpers.Exceptions;
using JetBrains.Annotations;
using Common.Utils;

namespace Geolog.ViewModels.StatZnd.Measurements
{
    /// <summary>
    /// Представление измерения (замер) статического зондирования.
    /// </summary>
    public sealed class StatZndMeasurementVM : BaseValidationVM
    {
        /// <summary>
        /// Depth is stored with two decimals; for example, an entered 1.234 becomes 1.23 before it
        /// is compared or stored.
        /// </summary>
        internal const int DepthDecimals = 2;
        private readonly StatZndMeasurement _measureModel;
        #region Propertynames
        /// <summary>
        /// Property names are resolved once from lambdas in the static constructor.
        /// RaisePropertyChanged and the validation rule then use these names instead of literal
        /// strings.
        /// </summary>
        private static class PropertyNames
        {
            static PropertyNames()
            {
                Depth = CommonHelpers.GetTypePropertyName<StatZndMeasurementVM>(i => i.Depth);
                Front = CommonHelpers.GetTypePropertyName<StatZndMeasurementVM>(i => i.Front);
                Side = CommonHelpers.GetTypePropertyName<StatZndMeasurementVM>(i => i.Side);
                R = CommonHelpers.GetTypePropertyName<StatZndMeasurementVM>(i => i.R);
                Ige = CommonHelpers.GetTypePropertyName<StatZndMeasurementVM>(i => i.Ige);
            }

            public static string Depth { get; private set; }
            public static string Front { get; private set; }
            public static string Side { get; private set; }
            public static string R { get; private set; }
            public static string Ige { get; private set; }
        }

        #endregion
        #region Notifications
        /// <summary>
        /// Subscribed to by the parent collection view model; the argument is the deep copy taken
        /// before the change.
        /// </summary>
        public event Action<IEnumerable<StatZndMeasurement>> MeasureChanged
        {
            add => _changedHandler.AddSubscriber(value);
            remove => _changedHandler.RemoveSubscriber(value);
        }
        private void NotifyParentAboutChange(IEnumerable<StatZndMeasurement> oldMeasures)
        {
            _changedHandler.Invoke(oldMeasures);
        }
        private readonly WeakEventImplAction<IEnumerable<StatZndMeasurement>> _changedHandler = 
            new WeakEventImplAction<IEnumerable<StatZndMeasurement>>(); 
        #endregion
        /// <summary>
        /// Creates its own empty model with no Parent. Parent is assigned when the item enters a
        /// collection view model's list.
        /// </summary>
        [UsedImplicitly]
        public StatZndMeasurementVM()
        {
            _measureModel = new StatZndMeasurement();
        }

        public StatZndMeasurementCollVM Parent { get; set; }

        /// <summary>
        /// Null when the item has no parent collection; GeoLayers and Ige then become null too.
        /// </summary>
        public StatZndPointVM ParentPoint => Parent?.Parent;

        public StatZndMeasurementVM(StatZndMeasurement measure, StatZndMeasurementCollVM parent)
        {
            _measureModel = measure;
            Parent = parent;
        }
        /// <summary>
        /// Коллекция геологических слоев.
        /// </summary>
        public GeoLayerCollectionVM GeoLayers => ParentPoint?.GeoLayers;
            
        public StatZndMeasurement MeasureModel => _measureModel;
        /// <summary>
        /// Глубина замера (в метрах).
        /// </summary>
        public double Depth
        {
            get => _measureModel.Depth;
            // Rounding comes before the equality check, so entering a value that rounds to the
            // stored depth changes nothing. Change is reported only when TrySetDepth accepts the
            // value. The property notifications are raised either way, so a binding re-reads the
            // model's actual depth. Ige is raised too because it depends on depth.
            set
            {
                value = Round(value, DepthDecimals);
                if (_measureModel.Depth.Equals(value)) return;
                var oldCopy = Parent.MakeMeasuresCopy();
                if (_measureModel.TrySetDepth(value))
                    NotifyParentAboutChange(oldCopy);
                RaisePropertyChanged(PropertyNames.Depth);
                RaisePropertyChanged(PropertyNames.Ige);
            }
        }
        /// <summary>
        /// Лобовое сопротивление на зонде.
        /// </summary>
        public double Front
        {
            get => _measureModel.Front;
            // The snapshot must be taken before the model is written, or subscribers would get the
            // new value as the old state. R is raised because it is read from the model after
            // Front changes.
            set
            {
                if (_measureModel.Front.Equals(value))
                    return;

                var oldCopy = Parent.MakeMeasuresCopy();
                _measureModel.Front = value;
                RaisePropertyChanged(PropertyNames.Front);
                RaisePropertyChanged(PropertyNames.R);
                NotifyParentAboutChange(oldCopy);
            }
        }
        /// <summary>
        /// Боковое сопротивление на зонде.
        /// </summary>
        public double Side
        {
            get => _measureModel.Side;
            // Same order as Front: snapshot, write, notify the view about Side and R, then notify
            // the parent.
            set
            {
                if (_measureModel.Side.Equals(value))
                    return;

                var oldCopy = Parent.MakeMeasuresCopy();
                _measureModel.Side = value;
                RaisePropertyChanged(PropertyNames.Side);
                RaisePropertyChanged(PropertyNames.R);
                NotifyParentAboutChange(oldCopy);
            }
        }
        /// <summary>
        /// Отношение боковоко давления к сопротивлению на конусе.
        /// </summary>
        public double? R => _measureModel.R;

        /// <summary>
        /// Метод, вызываемый при изменении геологических слоев.
        /// </summary>
        public void GeoLayers_OnChanged()
        {
            RaisePropertyChanged(PropertyNames.Ige);
        }
        /// <summary>
        /// Инженерная геологическая единица.
        /// Вычисляется из всех слоёв из первого слоя, кровля которого имеет глубину большую либо равную текущей глубине.
        /// </summary>
        public IgeVM Ige
            =>
                GeoLayers?.LayersCollectionModel
                    .Where(layer => MathUtils.LessEqual(Depth, layer.Depth))
                    .Select(layer => VMLocator.ModelStatic.ProjectData.IgeCollectionVM.FindViewModel(layer.Ige))
                    .FirstOrDefault();
        /// <summary>
        /// Перегружаем правила.
        /// </summary>
        protected override List<BaseRule> CreateRules()
        {
            var rules = base.CreateRules();
            rules.Add(
                new DelegateRule(
                    PropertyNames.Depth
                    , "Глубина замера не может быть равна 0."
                    , () => Depth > 0));
            return rules;
        }
    }
}
