/*
 * Implements IDataErrorInfo on a list of rules that subclasses supply through CreateRules. The
 * list is built on the first query and kept. Each query runs ValidateRule again on the rules to
 * find the broken ones. The indexer joins the descriptions of broken rules for one property, and
 * Error does the same for all rules. IsValid is true when no rule is broken. After
 * CancelValidation every query reports no errors. A warning type is kept alongside, and
 * HasWarnings changes are announced when it changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;
using Geolog.Helpers.Rules;
using Geolog.ViewModels.Helpers.WarningsChecking;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.CommandWpf;

namespace Geolog.ViewModels.BaseCode {
    public class BaseValidationVM : UpdateBindingsVM, IDataErrorInfo {
        internal static class BaseValidationVMPropertyNames {
            /// <summary>
            /// Property names are read once from lambda expressions and reused in change
            /// notifications.
            /// </summary>
            internal static readonly string Caption = CommonHelpers.GetTypePropertyName<BaseValidationVM>(vm => vm.Caption);
            internal static readonly string IsValid = CommonHelpers.GetTypePropertyName<BaseValidationVM>(vm => vm.IsValid);
            internal static readonly string HasWarnings = CommonHelpers.GetTypePropertyName<BaseValidationVM>(vm => vm.HasWarnings);
            internal static readonly string IsModified = CommonHelpers.GetTypePropertyName<BaseValidationVM>(vm => vm.IsModified);
            internal static readonly string Description = CommonHelpers.GetTypePropertyName<BaseValidationVM>(vm => vm.Description);
            internal static readonly string ModifyTime = CommonHelpers.GetTypePropertyName<BaseValidationVM>(vm => vm.ModifyTime);
        }
        List<BaseRule> _rules;
        /// <summary>
        /// Starts true. Once CancelValidation clears it, nothing in this class sets it back.
        /// </summary>
        private bool _needValidateRules = true;

        public void CancelValidation() {
            _needValidateRules = false;
        }

        public virtual bool IsModified { get { return false; } }
        public virtual string Description { get { return null; } }
        public virtual DateTime? ModifyTime { get { return null; } }

        private WarningsTypes _warningType;

        public virtual string Caption { get { return null; }}

        public virtual bool IsValid { get { return !GetBrokenRules().Any(); } }

        public virtual bool HasWarnings { get { return _warningType != WarningsTypes.None; } }

        internal WarningsTypes WarningType {
            get { return _warningType; }
            set {
                // Assigning the same value returns early, so no HasWarnings notice is raised.
                if (_warningType == value) {
                    return;
                }
                _warningType = value;
                RaiseHasWarningsChanged();
            }
        }

        internal virtual void RaiseHasWarningsChanged() {
            RaisePropertyChanged(BaseValidationVMPropertyNames.HasWarnings);
        }

        #region IDataInfo Members

        public virtual string Error {
            // An empty name makes the indexer use every rule, so Error joins the descriptions of
            // all broken rules.
            get { return this[string.Empty]; }
        }

        public virtual string this[string propertyName] {
            get {
                string msgs = string.Join(Environment.NewLine, GetBrokenRules(propertyName).Select(rule => rule.Description));
                // When no rule is broken the join is empty, and it is returned as null, which
                // IDataErrorInfo reads as no error.
                return msgs == string.Empty ? null : msgs;
            }
        }

        protected virtual List<BaseRule> CreateRules() {
            return new List<BaseRule>();
        }

        IEnumerable<BaseRule> GetBrokenRules(string property) {
            if (!string.IsNullOrEmpty(property)) {
                return GetBrokenRules().Where(rule => rule.PropertyName == property);
            }
            return GetBrokenRules();
        }

        IEnumerable<BaseRule> GetBrokenRules() {
            if (!_needValidateRules) {
                return Enumerable.Empty<BaseRule>();
            }
            if (_rules == null) {
                // CreateRules runs on the first query only. The same list is used after that.
                _rules = CreateRules();
            }
            // Where is deferred, so ValidateRule runs again on each enumeration. IsValid's Any
            // stops at the first broken rule.
            return _rules.Where(rule => !rule.ValidateRule());
        }

        #endregion
    }
}
