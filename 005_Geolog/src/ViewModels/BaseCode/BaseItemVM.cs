/*
 * Wraps a synchronized data object of type T as an item view model that belongs to a parent
 * collection view model. Guid and Name pass through to the data object, and the caption,
 * description, modified flag and modify date are all derived from it. Edits go through the Modify
 * overloads, which raise PropertyChanged and mark the data object Modified, unless user info is
 * being applied through SetProperty or SetEnumProperty. They then refresh the UI-facing
 * properties, fire the Modified event, and can publish an OldNewValuePropertyChanged event
 * carrying the before and after values, user info and state. Warnings from the base class and from
 * an optional ItemWarningHelper are merged into HasWarnings and into the Description text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using Geolog.Helpers;
using Geolog.Helpers.Rules;
using Geolog.Helpers.WeakEvents;
using Geolog.Properties;
using Geolog.ViewModels.Helpers.WarningsChecking;
using Geolog.ViewModels.Locator;
using CommonModel;
using Sybedor.Holes.Layers;

namespace Geolog.ViewModels.BaseCode
{
    public abstract class BaseItemVM<T> : BaseValidationVM, IItemViewModel where T: SyncObject, INamedObject
    {
        /// <summary>
        /// Holds the subscribers of WarningPropertyChanged in a WeakEventImplAction instead of a
        /// plain delegate field.
        /// </summary>
        private readonly WeakEventImplAction<bool> _warningPropertyChanged = new WeakEventImplAction<bool>();
        internal event Action<bool> WarningPropertyChanged
        {
            add { _warningPropertyChanged.AddSubscriber(value); }
            remove { _warningPropertyChanged.RemoveSubscriber(value);}
        }

        /// <summary>
        /// The flag defaults to true, and OnNameChanged uses that default, so a rename notifies
        /// subscribers with true.
        /// </summary>
        internal void OnWarningPropertyChanged(bool isCollectionWarning=true)
        {
            _warningPropertyChanged.Invoke(isCollectionWarning);
        }

        /// <summary>
        /// Description shows the warning text, so a change in warnings must refresh Description as
        /// well.
        /// </summary>
        internal override void RaiseHasWarningsChanged()
        {
            base.RaiseHasWarningsChanged();
            RaisePropertyChanged(BaseValidationVMPropertyNames.Description);
        }

        /// <summary>
        /// This helper is optional. When it is null, HasWarnings and Description use only the base
        /// warnings, and the DataObject setter skips the warning re-check.
        /// </summary>
        internal ItemWarningHelper WarningHelper { get; set; }
        private readonly WeakEventImplAction<IItemViewModel> _modified = new WeakEventImplAction<IItemViewModel>();
        public event Action<IItemViewModel> Modified
        {
            add { _modified.AddSubscriber(value); }
            remove { _modified.RemoveSubscriber(value); }
        }

        /// <summary>
        /// Empty hook that derived classes override to detach their own handlers.
        /// </summary>
        public virtual void UnsubscribeEvents()
        {
        }

        public Guid Guid
        {
            get { return DataObject.Guid;  }
            set
            {
                DataObject.Guid = value;
            }
        }

        /// <summary>
        /// When true, the old/new Modify overloads only raise PropertyChanged. They skip marking
        /// the data object and skip the OldNewValuePropertyChanged event.
        /// </summary>
        public bool GroupEditMode { get; set; }
        public virtual string Name
        {
            get { return DataObject.Name; }
            set
            {
                // Assigning the same name returns here, so the object is not marked modified and
                // no events fire.
                if (DataObject.Name == value) return;
                // The previous name is captured before it is overwritten, so the old/new event can
                // report it.
                var oldValue = DataObject.Name;
                DataObject.Name = value;
                OnNameChanged();
                Modify(() => Name, oldValue, value);
            }
        }

        public override string Caption
        {
            // Produces the object description followed by " *" while the data object is added or
            // modified, for example "TypeName: Name *".
            get { return GetObjectDescription() + (IsModified ? " *" : string.Empty); }
        }

        public override string Description
        {
            get
            {
                // Text is chosen in this priority: a selection count when several items are
                // selected, then the validation error, then the warnings, then the full
                // description. For example, with three items selected it returns the resource
                // message followed by 3.
                var selectedCount = CollectionViewModel.GetSelectedItems().Count();
                if (selectedCount > 1)
                    return Resources.SelectedObjectsCountMsg + selectedCount;
                if (!IsValid)
                    return GetErrorDescription();
                if (HasWarnings)
                {
                    var warnings = ItemWarningHelper.CreateWarningsText(WarningType);
                    if (WarningHelper != null && WarningHelper.HasWarning)
                    {
                        // The type-based warning text comes first and the helper's text follows on
                        // a new line. If the type-based text is null, only the helper's text is
                        // returned.
                        warnings = warnings == null
                                    ? WarningHelper.GetWarningText()
                                    : String.Join(Environment.NewLine, 
                                                    warnings,
                                                    WarningHelper.GetWarningText());
                    }
                    return warnings;
                }
                return GetObjectFullDescription();
            }  
        }

        public SyncObject DataSyncObject { get { return DataObject; } }

        public override bool IsModified
        {
            // The modified state is read from the data object's sync state, not from a view-model
            // flag, so Caption's asterisk follows that state.
            get { return DataObject.IsAddedOrModified; }
        }

        public void RaiseIsModifiedAndCaptionChanged()
        {
            RaisePropertyChanged(BaseValidationVMPropertyNames.IsModified);
            RaisePropertyChanged(BaseValidationVMPropertyNames.Caption);
        }

        private T _dataObject;
        /// <summary>
        /// Replacing the data object runs the subclass hook, refreshes every binding, then
        /// re-checks warnings against the new object. The constructor writes the field directly, so
        /// none of these steps run at construction.
        /// </summary>
        public T DataObject { get { return _dataObject; } set 
        { 
            _dataObject = value; OnDataObjectChanged();
            UpdateBindings();
            if(WarningHelper != null)    WarningHelper.CheckWarnings();
        } }

        public string ObjectDescription
        {
            get { return GetObjectDescription(); }
        }

        public override bool HasWarnings
        {
            get
            {
                return base.HasWarnings ||
                    (WarningHelper != null && WarningHelper.HasWarning);
            }
        }

        /// <summary>
        /// This flag is cleared while SetProperty or SetEnumProperty apply an external value.
        /// Modify then leaves alone the state and user info just written by ChangeStateAndUserInfo.
        /// </summary>
        private bool _updateUserInfo;
        /// <summary>
        /// Sets a public property by reflection. When user info is given, the data object's state
        /// (objectState converted to SyncObjectState) and user info are set first, and then the
        /// property setter runs with _updateUserInfo cleared. Without user info, the setter runs
        /// normally and its Modify marks the object Modified. Always returns true.
        /// </summary>
        public bool SetProperty<TP>(string propName, TP value, UserInfo info, int objectState)
        {
            var propInfo = GetType().GetProperty(propName);

            if (info != null)
            {
                var state = (SyncObjectState)Enum.ToObject(typeof(SyncObjectState), objectState);
                DataObject.ChangeStateAndUserInfo(state, info);
                _updateUserInfo = false;
                propInfo.SetValue(this, value, null);
                _updateUserInfo = true;
            }
            else
            {
                propInfo.SetValue(this, value, null);
            }
            return true;
        }

        /// <summary>
        /// Works like SetProperty for an enum-typed property given as a member name. The value is
        /// applied only when Enum.IsDefined accepts the string, and the method returns false
        /// otherwise. With user info, the state and user info are changed even when the value is
        /// rejected.
        /// </summary>
        public bool SetEnumProperty(string propName, string value, UserInfo info, int objectState)
        {
            var propInfo = GetType().GetProperty(propName);
            var t = propInfo.PropertyType;
            var enumVal = Enum.Parse(t, value);
            
            if (info != null)
            {
                var state = (SyncObjectState)Enum.ToObject(typeof(SyncObjectState), objectState);
                DataObject.ChangeStateAndUserInfo(state, info);
                _updateUserInfo = false;
                if (Enum.IsDefined(t, value))
                {
                    propInfo.SetValue(this, enumVal, null);
                    _updateUserInfo = true;
                    return true;
                }
                _updateUserInfo = true;
            }
            else
            {
                if (Enum.IsDefined(t, value))
                {
                    propInfo.SetValue(this, enumVal, null);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The field is assigned directly, bypassing the binding and warning work done by the
        /// DataObject setter. _updateUserInfo starts true, so ordinary edits mark the object
        /// Modified.
        /// </summary>
        protected BaseItemVM(T dataObject, ICollectionViewModel parentCollVM)
        {
            _dataObject = dataObject;
            CollectionViewModel = parentCollVM;
            _updateUserInfo = true;
        }

        protected void Modify(Expression<Func<object>> expression)
        {
            // The property name is taken from a lambda such as () => Name.
            Modify(CommonHelpers.GetInstancePropertyName(expression));
        }

        /// <summary>
        /// Used for a change that has no old/new pair. It raises the property, marks the object
        /// modified, then sends a name-only PropChangedEventArgs through
        /// OldNewValuePropertyChanged.
        /// </summary>
        protected void Modify(string propertyName)
        {
            RaisePropertyChanged(propertyName);
            Modify();
            NotifyPropChangedGeoApi( propertyName);
        }

        protected void Modify()
        {
            // While _updateUserInfo is false, the data object keeps its externally set state, but
            // the view-model notifications below still run.
            if (_updateUserInfo)
            {
                DataObject.Modify(SyncObjectState.Modified);
            }
            ModifyViewModelOnly();
        }

        /// <summary>
        /// Refreshes every derived display property, because each one depends on the data object's
        /// state or on validation.
        /// </summary>
        public void RaiseUIProperties()
        {
            RaisePropertyChanged(BaseValidationVMPropertyNames.IsValid);
            RaisePropertyChanged(BaseValidationVMPropertyNames.HasWarnings);
            RaisePropertyChanged(BaseValidationVMPropertyNames.IsModified);
            RaisePropertyChanged(BaseValidationVMPropertyNames.Description);
            RaisePropertyChanged(BaseValidationVMPropertyNames.Caption);
            RaisePropertyChanged(BaseValidationVMPropertyNames.ModifyTime);
        }

        /// <summary>
        /// Derived classes can extend this. The Modified event passes this item to its subscribers.
        /// </summary>
        protected virtual void ModifyViewModelOnly()
        {
            RaiseUIProperties();
            _modified.Invoke(this);
        }

        /// <summary>
        /// Set once in the constructor. Description reads it to count the selected items.
        /// </summary>
        protected ICollectionViewModel CollectionViewModel { get; private set; }

        protected virtual void OnNameChanged()
        {
            OnWarningPropertyChanged();
        }

        protected virtual string GetObjectDescription()
        {
            // For example, a type name and a name give "TypeName: Name".
            return string.Format("{0}: {1}", DataObject.TypeName, DataObject.Name);
        }

        private string GetObjectFullDescription()
        {
            // Reads the global application options on every call. When ShowSelectedObjectGuid is
            // on, the Guid is appended after "id:".
            return VMLocator.GlobalStatic.Options.App.ShowSelectedObjectGuid
                       ? String.Format("{0}. {1} id: {2}", GetObjectDescription(), DataObject.UserInfo.GetDescription(), DataObject.Guid)
                       : String.Format("{0}. {1}", GetObjectDescription(), DataObject.UserInfo.GetDescription());            
        }

        protected virtual string GetErrorDescription()
        {
            return Error;
        }

        protected virtual void OnDataObjectChanged()
        {
        }

        public override DateTime? ModifyTime
        {
            // Only the date part of the data object's modify time is exposed, and the value is
            // null when there is no data object.
            get { return DataObject == null ? (DateTime?) null : DataObject.UserInfo.ModifyTime.DateTime.Date; }
        }

        /// <summary>
        /// Carries either a generic PropChangedEventArgs with old and new values, user info and
        /// states, or a name-only PropChangedEventArgs from NotifyPropChangedGeoApi.
        /// </summary>
        public event PropertyChangedEventHandler OldNewValuePropertyChanged;
        protected void RaisePropertyChanged<TP>(TP oldValue, TP newValue, UserInfo oldInfo, UserInfo newInfo, 
            SyncObjectState oldState, SyncObjectState newState, [CallerMemberName] string propertyName = null)
        {
            if (OldNewValuePropertyChanged != null)
                OldNewValuePropertyChanged(this, new PropChangedEventArgs<TP>(propertyName, oldValue, newValue,
                                                                              oldInfo, newInfo, oldState, newState));
        }

        /// <summary>
        /// The order matters here. State and user info are captured into separate UserInfo
        /// instances once before Modify and once after it, so the event reports both the pre-edit
        /// and the post-edit state. In group edit mode, only PropertyChanged is raised.
        /// </summary>
        protected void Modify<TP>(string propertyName, TP oldValue, TP newValue)
        {
            RaisePropertyChanged(propertyName);

            if (!GroupEditMode)
            {
                var oldState = DataObject.State;
                var oldInfo = new UserInfo();
                oldInfo.CopyFrom(DataObject.UserInfo);
                Modify();

                var newState = DataObject.State;
                var newInfo = new UserInfo();
                newInfo.CopyFrom(DataObject.UserInfo);
                RaisePropertyChanged(oldValue, newValue, oldInfo, newInfo, oldState, newState, propertyName);
            }
        }

        /// <summary>
        /// Lets a subclass announce a change to OldNewValuePropertyChanged listeners without
        /// marking the object modified.
        /// </summary>
        protected void NotifyPropChangedGeoApi(Expression<Func<object>> expression)
        {
            string propertyName = CommonHelpers.GetInstancePropertyName(expression);
            NotifyPropChangedGeoApi(propertyName);
        }

        private void NotifyPropChangedGeoApi(string propertyName)
        {
            if (OldNewValuePropertyChanged != null)
                OldNewValuePropertyChanged(this, new PropChangedEventArgs(propertyName));
        }

        protected void Modify<TP>(Expression<Func<object>> expression, TP oldValue, TP newValue)
        {
            Modify(CommonHelpers.GetInstancePropertyName(expression), oldValue, newValue);
        }

        /// <summary>
        /// These typed overloads only forward to the generic Modify, so callers that pass double,
        /// int, string or layer sequences resolve to it.
        /// </summary>
        protected void Modify(Expression<Func<object>> expression, double oldValue, double newValue)
        {
            Modify<double>(expression, oldValue, newValue);
        }

        protected void Modify(Expression<Func<object>> expression, double? oldValue, double? newValue)
        {
            Modify<double?>(expression, oldValue, newValue);
        }

        protected void Modify(Expression<Func<object>> expression, int oldValue, int newValue)
        {
            Modify<int>(expression, oldValue, newValue);
        }

        protected void Modify(Expression<Func<object>> expression, string oldValue, string newValue)
        {
            Modify<string>(expression, oldValue, newValue);
        }

        protected void Modify(string propertyName, double oldValue, double newValue)
        {
            Modify<double>(propertyName, oldValue, newValue);
        }

        protected void Modify(string propertyName, double? oldValue, double? newValue)
        {
            Modify<double?>(propertyName, oldValue, newValue);
        }

        protected void Modify(string propertyName, int oldValue, int newValue)
        {
            Modify<int>(propertyName, oldValue, newValue);
        }

        protected void Modify(string propertyName, string oldValue, string newValue)
        {
            Modify<string>(propertyName, oldValue, newValue);
        }

        protected void Modify(string propertyName, IEnumerable<GeoLayer> oldLayers, IEnumerable<GeoLayer> newLayers)
        {
            Modify<IEnumerable<GeoLayer>>(propertyName, oldLayers, newLayers);
        }

        protected void Modify(string propertyName, IEnumerable<WaterLayer> oldLayers, IEnumerable<WaterLayer> newLayers)
        {
            Modify<IEnumerable<WaterLayer>>(propertyName, oldLayers, newLayers);
        }

        /// <summary>
        /// Adds two rules for Name: an empty-string check and an XML validation rule. Both are
        /// reported under the Name property with NameFieldTitle as their title.
        /// </summary>
        protected override List<BaseRule> CreateRules()
        {
            var rules = base.CreateRules();
            var propertyName = CommonHelpers.GetInstancePropertyName(() => Name);

            rules.Add(new StringFieldIsEmptyRule(propertyName, NameFieldTitle, () => Name));
            rules.Add(new XMLValidationRule(propertyName, NameFieldTitle, () => Name));

            return rules;
        }

        /// <summary>
        /// Title used for the Name field in rule messages. Derived classes can override it.
        /// </summary>
        protected virtual string NameFieldTitle
        {
            get { return "Название"; }
        }

    }
}
