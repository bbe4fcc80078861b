/*
 * Holds what every ASIS import view model shares: the Options it reads settings from, a Results
 * object of type T and the enabled state of the OK button. The constructor creates Results and
 * hands it a callback that sets IsEnabledButtonOk. The results object therefore drives the button,
 * and bindings see each change through the property notification.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.OptionsVm.Other.ImportAsis;
using ImportASIS.Database;
using ImportASIS.Exceptions;

namespace Geolog.ViewModels.Common.ImportAsis
{
    /// <summary>
    /// Базовый импорт Asis
    /// </summary>
    public abstract class BaseImportAsisVM<T> : UpdateBindingsVM where T : IStateButtonOkManager, new()
    {
        #region fields

        /// <summary>
        /// Можно ли нажимать "ОК"
        /// </summary>
        private bool _isEnabledButtonOk;

        #endregion fields

        #region constructors

        protected BaseImportAsisVM()
        {
            // The callback captures this, so Results keeps the view model's OK-button state in
            // step for as long as it calls UpdateButtonOk.
            var results = new T()
            {
                UpdateButtonOk = isEnabledButtonOk => this.IsEnabledButtonOk = isEnabledButtonOk
            };

            this.Results = results;
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Настройки импорта
        /// </summary>
        public ImportAsisOptionVM Options { protected get; set; }
        /// <summary>
        /// Результаты импорта
        /// </summary>
        public T Results { get; private set; }
        /// <summary>
        /// Можно ли нажимать "ОК"
        /// </summary>
        public bool IsEnabledButtonOk
        {
            get { return this._isEnabledButtonOk; }
            set
            {
                // Equal values return early, so the results object may report the same state
                // repeatedly without raising extra notifications.
                if (this._isEnabledButtonOk == value)
                {
                    return;
                }

                this._isEnabledButtonOk = value;
                this.RaisePropertyChanged(() => this.IsEnabledButtonOk);
            }
        }

        #endregion properties
    }
}
