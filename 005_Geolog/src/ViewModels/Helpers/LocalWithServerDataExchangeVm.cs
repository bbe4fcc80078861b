/*
 * Backs a view that shows a local project's link to a server project and a text log of local
 * changes. The constructor takes the commands, local database path, link record and change
 * description, and turns the description into log lines. After a save or refresh,
 * OnSaveOrRefreshCommandInvoked swaps in the new link record, appends a success line and calls
 * UpdateBindings. The server name properties read the current record on each get.
 */
using System.Collections.ObjectModel;
using Dal;
using Dal.ServerProjectLinkInfo;
using GalaSoft.MvvmLight.CommandWpf;
using Geolog.ViewModels.BaseCode;
using GeoDal;
using Geolog.Helpers;
using Geolog.Helpers.Messages;

namespace Geolog.ViewModels.Helpers
{
    /// <summary>
    /// Взаимодействие с данными проекта на сервере из клиентской части
    /// </summary>
    internal class LocalWithServerDataExchangeVm: UpdateBindingsVM
    {
        /// <summary>
        /// Replaced on every save or refresh; the null-checked name properties read it on every
        /// get.
        /// </summary>
        private ServerProjectLinkInfoRecord _linkRecord;
        public LocalWithServerDataExchangeVm(
            RelayCommand serverOp,
            RelayCommand showLogOp,
            ServerProjectLinkInfoRecord linkRecord,
            ChangeLogRecordsDescription logDescription,
            string dbPath)
        {
            ServerOperationCommand = serverOp;
            ShowLocalChangeLogCmd = showLogOp;
            LocalDataBasePath = dbPath;
            InitLogList(logDescription);
            _linkRecord = linkRecord;
        }

        /// <summary>
        /// Added, modified and deleted descriptions are appended in that order. A blank separator
        /// follows the added and modified groups only when they are non-null, and none follows the
        /// deleted group. For example, two added, null modified and one deleted give [a1, a2, "",
        /// d1]. logDescription itself must not be null.
        /// </summary>
        private void InitLogList(ChangeLogRecordsDescription logDescription)
        {
            LogList = new ObservableCollection<string>();
            if (logDescription.AddedObjectsDescription != null)
            {
                foreach (string addedObj in logDescription.AddedObjectsDescription)
                {
                    LogList.Add(addedObj);
                }
                LogList.Add(string.Empty);
            }
            if (logDescription.ModifiedObjectsDescription != null)
            {
                foreach (string modifiedObj in logDescription.ModifiedObjectsDescription)
                {
                    LogList.Add(modifiedObj);
                }
                LogList.Add(string.Empty);
            }
            if (logDescription.DeletedObjectsDescription != null)
            foreach (string deletedObj in logDescription.DeletedObjectsDescription)
            {
                    LogList.Add(deletedObj);
            }
        }

        /// <summary>
        /// Appends a blank line and then a success line naming the operation. UpdateBindings comes
        /// after the record swap, so ServerName, DataBaseName and ServerProjectName are read from
        /// the new record.
        /// </summary>
        public void OnSaveOrRefreshCommandInvoked(bool isSaveOperation, ServerProjectLinkInfoRecord linkInfo)
        {
            _linkRecord = linkInfo;
            LogList.Add(string.Empty);
            LogList.Add("Операция " + (isSaveOperation ? "сохранения" : "обновления") + " данных выполнена успешно");
            UpdateBindings();
        }

        public ObservableCollection<string> LogList
        {
            get; 
            private set;
        }

        public RelayCommand ServerOperationCommand { get; private set; }
        public RelayCommand ShowLocalChangeLogCmd { get; private set; }
        /// <summary>
        /// Returns null, not an exception, when no link record is set.
        /// </summary>
        public string ServerName
        {
            get
            {
                if (_linkRecord != null)
                    return _linkRecord.ServerName;
                return null;
            }
        }

        public string DataBaseName
        {
            get
            {
                if (_linkRecord != null)
                    return _linkRecord.DbName;
                return null;
            }
        }

        public string ServerProjectName
        {
            get
            {
                if (_linkRecord != null)
                    return _linkRecord.ProjectName;
                return null;
            }
        }

        public string LocalDataBasePath { get; private set; }

    }
}
