/*
 * Extends PropertyChangedEventArgs into a hierarchy that can carry details of a change. The base
 * class adds a Type method. The abstract middle class adds the old and new UserInfo and
 * SyncObjectState values. The generic class adds typed old and new values and their string forms.
 * A handler can check for a subclass to get more than the property name.
 */
using System.ComponentModel;
using CommonModel;

namespace Geolog.ViewModels.BaseCode {
    public class PropChangedEventArgs : PropertyChangedEventArgs {
        public PropChangedEventArgs(string propertyName) : base(propertyName) {
        }

        /// <summary>
        /// The non-generic class reports its own type. The generic class overrides this to report
        /// the value type T.
        /// </summary>
        public virtual System.Type Type() {
            return typeof(PropChangedEventArgs);
        }
    }

    public abstract class UserInfoPropChangedEventArgs : PropChangedEventArgs {
        protected UserInfoPropChangedEventArgs(string propertyName, UserInfo oldInfo, UserInfo newInfo, SyncObjectState oldObjectState, SyncObjectState newObjectState) : base(propertyName) {
            OldUserInfo = oldInfo;
            NewUserInfo = newInfo;
            NewObjectState = newObjectState;
            // All four values are set once here, and the private setters keep them fixed
            // afterwards.
            OldObjectState = oldObjectState;
        }

        public UserInfo OldUserInfo { get; private set; }
        public UserInfo NewUserInfo { get; private set; }
        public SyncObjectState OldObjectState { get; private set; }
        public SyncObjectState NewObjectState { get; private set; }

        public abstract string NewValueToString { get; }
        public abstract string OldValueToString { get; }
    }

    public class PropChangedEventArgs<T> : UserInfoPropChangedEventArgs {
        public PropChangedEventArgs(string propertyName, T oldValue, T newValue,
                                    UserInfo oldInfo, UserInfo newInfo, SyncObjectState oldObjectState, SyncObjectState newObjectState) 
            : base(propertyName, oldInfo, newInfo, oldObjectState, newObjectState) {
            OldValue = oldValue;
            NewValue = newValue;
        }
        
        public override System.Type Type() {
            return typeof(T);
        }

        public override string NewValueToString {
            // Gives an empty string when the value is null and T is a reference or nullable type.
            get { return NewValue == null ? string.Empty : NewValue.ToString(); }
        }

        public override string OldValueToString {
            // Handles null the same way as NewValueToString.
            get { return OldValue == null ? string.Empty : OldValue.ToString(); }
        }

        public T NewValue { get; private set; }
        public T OldValue { get; private set; }
    }
}
