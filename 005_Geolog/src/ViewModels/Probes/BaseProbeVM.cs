/*
 * Provides the shared view-model layer for probe data objects. It exposes the extraction date and
 * the parent hole, records edits through Modify, builds a display description and validation rules
 * for Name, and passes binding refreshes on to nested view models. The parent hole view model is
 * looked up by ParentGuid in the project's hole collection and cached in _holeVm. That cache is
 * cleared when the data object changes or events are unsubscribed. Derived classes supply the
 * depth, probe type and horizon name, and decide how to react when the hole changes.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using CommonModel;
using Geolog.Helpers;
using Geolog.Helpers.Rules;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Holes;
using Geolog.ViewModels.Locator;
using Sybedor.Experiments.Chemistry;
using Sybedor.Probes;
using JetBrains.Annotations;
using GalaSoft.MvvmLight.Messaging;

namespace Geolog.ViewModels.Probes
{
    public abstract class BaseProbeVM<T> : BaseItemVM<T>, IBaseProbeVM where T : SyncObject, IBaseProbeWork, IBaseProbeProperties, new()
    {
        /// <summary>
        /// Cached parent hole view model. Null means it is not resolved yet or there is no parent,
        /// and the next GeoHoleVM read fills it again.
        /// </summary>
        private HoleVM _holeVm;

        protected BaseProbeVM(T probe, ICollectionViewModel collectionVm)
            : base(probe, collectionVm)
        {
        }

        public T Probe => DataObject;
        public abstract string InterfaceDepth { get; }
        public abstract double DepthTo { get; }

        public DateTime? ExtractDate
        {
            get { return DataObject.ExtractDate; }
            set
            {
                // An unchanged date returns here, so Modify is only called for a real change.
                if (DataObject.ExtractDate == value) return;
                var oldValue = DataObject.ExtractDate;
                DataObject.ExtractDate = value;
                Modify(() => ExtractDate, oldValue, value);
            }
        }
        public abstract ProbeTypes ProbeType { get; }
        public abstract ChemistryResult.Units ChemUnits { set; }

        [UsedImplicitly]
        public abstract bool IsWholeProbeExcluded { get; }
        public virtual void RaiseExcludeInfoChanged()
        {
            this.RaisePropertyChanged(() => IsWholeProbeExcluded);
        }

        public virtual HoleVM GeoHoleVM
        {
            get
            {
                // An empty ParentGuid means the probe has no hole, so nothing is looked up or
                // cached.
                if (DataObject.ParentGuid == Guid.Empty) return null;
                if (_holeVm != null) return _holeVm;
                _holeVm =
                    VMLocator.ModelStatic.ProjectData.HoleCollectionVM
                        .FindViewModel(DataObject.ParentGuid);
                if (_holeVm == null) return null;
                // The first successful lookup tells the derived class about the hole with oldVM
                // null and collection notification off, which sets it apart from a real
                // reassignment in the setter.
                OnParentHoleChanged(null, _holeVm, false);
                return _holeVm;
            }

            set
            {
                // Assigning the hole that ParentGuid already names is ignored, and assigning null
                // sets ParentGuid to Guid.Empty. The Guid is written before OnParentHoleChanged,
                // so derived code already sees the new parent in the data object.
                if (value != null && value.Guid == DataObject.ParentGuid) return;
                DataObject.ParentGuid = value == null ? Guid.Empty : value.Guid;
                var oldHoleVm = _holeVm;
                _holeVm = value;
                OnParentHoleChanged(oldHoleVm, value, true);
                OnWarningPropertyChanged(true);
                this.Modify(() => GeoHoleVM, oldHoleVm, _holeVm);
            }
        }

        protected abstract string HorizontName { get; }
       
        protected abstract void OnParentHoleChanged(HoleVM oldVM, HoleVM newVM, bool notifyCollectionAboutChange);

        protected override void OnDataObjectChanged()
        {
            base.OnDataObjectChanged();
            // Clearing the cache makes the next GeoHoleVM read look up the hole named by the new
            // data object's ParentGuid.
            _holeVm = null;
            RaisePropertyChanged(() => GeoHoleVM);
        }

        public Guid ParentHoleGuid
        {
            get { return DataObject.ParentGuid; }
        }

        public virtual void AfterCopyExperimentAction(Type expType) { }

        protected override String GetObjectDescription()
        {
            var depth = InterfaceDepth;

            // Null parts are joined as empty strings, so a missing part still adds its separator
            // space.
            return String.Join(" ",
                Probe.TypeName,
                String.IsNullOrEmpty(Name) ? null : $"Лаб. № {Name}",
                GeoHoleVM != null && !String.IsNullOrEmpty(GeoHoleVM.Name) ? $"Скв. {GeoHoleVM.Name}" : null,
                String.IsNullOrEmpty(depth) ? null : $"Глуб. {depth}",
                HorizontName); 
        }

        /// <summary>
        /// The probe counts as modified when the object itself is added or modified, or when its
        /// experiments flag reports changes.
        /// </summary>
        public override bool IsModified => DataObject.IsAddedOrModified || DataObject.IsExperimentsModified;

        /// <summary>
        /// Static for each closed generic type. It is filled from the runtime type of whichever
        /// instance first calls UpdateBindings while the list is empty.
        /// </summary>
        private static List<PropertyInfo> IupdBindProps { get; set; }

        /// <summary>
        /// Статический конструктор.
        /// </summary>
        static BaseProbeVM()
        {
            IupdBindProps = new List<PropertyInfo>();
        }

        private static void InitIupdBindProps(IEnumerable<PropertyInfo> allProps)
        {
            var updateInterfaceType = typeof(IUpdateBindings);
            // Keeps readable reference-type properties whose type implements IUpdateBindings,
            // matched by interface name. It skips types whose direct base is BaseItemVM<>, so
            // those nested item view models are not refreshed through this list.
            IupdBindProps.AddRange(allProps.Where(propInfo => propInfo.CanRead &&
            !propInfo.PropertyType.IsPrimitive && !propInfo.PropertyType.IsValueType &&
            (propInfo.PropertyType.GetInterface(updateInterfaceType.Name) != null) &&
            !IsDerivedFromBaseItemVm(propInfo.PropertyType)));
        }

        // Проверяет {type.BaseType = BaseItemVM<T>}
        private static bool IsDerivedFromBaseItemVm(Type type)
        {
            var baseType = typeof(BaseItemVM<>);
            // Only the immediate base type is checked, so a type two levels below BaseItemVM<>
            // does not match.
            return type.BaseType != null && type.BaseType.IsGenericType && (baseType == type.BaseType.GetGenericTypeDefinition());
        }

        public override void UpdateBindings()
        {
            //лозунг - вычислить перечень свойств подкапотного ВМа
            if (IupdBindProps.Count == 0)
                InitIupdBindProps(GetType().GetProperties());
            // OfType drops null values, so only non-null nested view models are refreshed, and the
            // base refresh runs after them.
            foreach (var updatePropVm in IupdBindProps.Select(propInfo => propInfo.GetValue(this, null)).OfType<IUpdateBindings>())
                updatePropVm.UpdateBindings();
            base.UpdateBindings();
        }

        #region Обработка ошибочных входных данных

        protected override List<BaseRule> CreateRules()
        {
            var rules = new List<BaseRule>();
            var nameMemberName = CommonHelpers.GetInstancePropertyName(() => Name);
            Func<string> getNameFunc = () => Name;
            // Name gets an XML validation rule titled by NameFieldTitle and a 50-character length
            // limit. A null or empty name passes the length rule.
            rules.Add(new XMLValidationRule(nameMemberName, NameFieldTitle, getNameFunc));
            rules.Add(new DelegateRule(
                          CommonHelpers.GetInstancePropertyName(() => Name),
                          "Длина поля \"Лабораторный номер\" не должна превышать 50 символов.",
                          () => String.IsNullOrEmpty(Name) || Name.Length <= 50));
            return rules;
        }

        #endregion

        public override void UnsubscribeEvents()
        {
            // Clears the cached hole so this view model keeps no reference to it after
            // unsubscribing. All Messenger registrations for this instance are then removed.
            if (GeoHoleVM != null)
                _holeVm = null;
            Messenger.Default.Unregister(this);
            base.UnsubscribeEvents();
        }
     
        protected void RestoreExperiment(Guid expGuid, Type type)
        {
            // Passes the experiment Guid and its type straight to the data object.
            DataObject.RestoreExperiment(expGuid, type);
        }
    }
}
