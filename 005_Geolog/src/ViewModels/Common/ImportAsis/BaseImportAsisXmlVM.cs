/*
 * Builds commands that let the user choose an ASIS XML file, load it through the derived class's
 * LoadFile, and pass the path and data to a handler. CreateCommand wraps the handler in an action
 * that calls SelectAndLoadFile. That method shows an open-file dialog starting in the folder
 * remembered in Options, loads the file and reports empty or failing files. On success it calls
 * the handler and remembers the file's folder.
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.OptionsVm.Other.ImportAsis;
using ImportASIS.Exceptions;
using System;
using System.Collections.Generic;
using System.IO;

namespace Geolog.ViewModels.Common.ImportAsis
{
    /// <summary>
    /// Базовый импорт Asis
    /// </summary>
    public abstract class BaseImportAsisXmlVM<TData, TResults> : BaseImportAsisVM<TResults>
        where TData : class
        where TResults : IStateButtonOkManager, new()
    {
        #region fields

        private readonly LinkedList<Action> _actions = new LinkedList<Action>();

        #endregion fields

        #region functions

        protected abstract TData LoadFile(string filePath);

        private Action CreateAction(Action<string, TData> execute)
        {
            Action action = delegate
            {
                this.SelectAndLoadFile(execute);
            };

            this._actions.AddLast(action);

            return action;
        }

        #endregion functions

        #region properties

        private string XmlFilesDir
        {
            get { return this.Options?.XmlFilesDir; }
            set
            {
                if (this.Options != null)
                {
                    this.Options.XmlFilesDir = value;
                }
            }
        }

        #endregion properties

        #region static functions

        /// <summary>
        /// The path is set only if a recipient calls Callback during Send; otherwise null is
        /// returned and SelectAndLoadFile stops.
        /// </summary>
        private static string SelectFile(string initialDirectory)
        {
            string filePath = null;

            var message = new OpenFileDialogMessage()
            {
                Title = Properties.Resources.OpenImportFile,
                Filter = Properties.Resources.GeotekAsisFileFilter,
                InitialDirectory = initialDirectory,
                Callback = result => filePath = result
            };
            Messenger.Default.Send(message);

            return filePath;
        }

        #endregion static functions

        #region functions

        /// <summary>
        /// Загрузка файла
        /// </summary>
        private TData LoadFileInternal(string filePath)
        {
            TData data = default(TData);

            // Both a null result and an ImportAsisException end with a message to the user and a
            // null return, since TData is a reference type.
            try
            {
                data = this.LoadFile(filePath);

                if (data == null)
                {
                    Geolog.Helpers.MsgSender.Warning(Properties.Resources.SelectedFileHasNoDataToImport);
                }
            }
            catch (ImportAsisException e)
            {
                Geolog.Helpers.MsgSender.ExceptionListMsgBox(e);
            }

            return data;
        }
        /// <summary>
        /// Выбор и загрузка файла
        /// </summary>
        private void SelectAndLoadFile(Action<string, TData> action)
        {
            // A null handler passed to CreateCommand surfaces only here, when the command runs,
            // not when it is created.
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            var filePath = SelectFile(this.XmlFilesDir);
            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }

            var data = LoadFileInternal(filePath);
            if (data == null)
            {
                return;
            }

            action(filePath, data);

            // XmlFilesDir is updated after the handler returns, so if the handler throws, the
            // previously remembered folder stays.
            this.XmlFilesDir = Path.GetDirectoryName(filePath);
        }

        /// <summary>
        /// With no canExecute the resulting RelayCommand is always enabled.
        /// </summary>
        protected RelayCommand CreateCommand(Action<string, TData> execute)
        {
            return new RelayCommand(this.CreateAction(execute));
        }

        protected RelayCommand CreateCommand(Action<string, TData> execute, Func<bool> canExecute)
        {
            return new RelayCommand(this.CreateAction(execute), canExecute);
        }

        #endregion functions
    }
}
