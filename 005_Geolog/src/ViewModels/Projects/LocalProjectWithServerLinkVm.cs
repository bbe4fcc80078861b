using System;
using Dal.ServerProjectLinkInfo;
using Geolog.Helpers;
using Geolog.Properties;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Helpers;

namespace Geolog.ViewModels.Projects
{
    /// <summary>
    /// vm для отображения дополнительного окна "с информацией по внешней связи локального проекта с сервером"
    /// </summary>
    public sealed class LocalProjectWithServerLinkVm : UpdateBindingsVM
    {
        /// <summary>
        /// The shared commands holder owns the server link state; this view model only reads it and
        /// refreshes its bindings when it changes.
        /// </summary>
        private readonly LocalWithServerWorkCommandsHolder _serverWorkCommands;
        private DeletedFileSaveHelper _deletedFileHelper = new DeletedFileSaveHelper();

        public LocalProjectWithServerLinkVm(LocalWithServerWorkCommandsHolder serverWorkCommands)
        {
            _serverWorkCommands = serverWorkCommands;
            // A save or refresh run from elsewhere changes the link info, so every bound property
            // is re-read after it.
            _serverWorkCommands.SaveOrRefreshCommandInvoked += (s, e) => UpdateBindings();
            // The can-execute check keeps deletion off when there is no link or it is already
            // marked deleted.
            DeleteLinkCmd = new ExceptionHandleRelayCommand(DeleteLocalPrjLinkToServer, CanDeleteLocalPrjLinkToServer);
        }

        /// <summary>
        /// удалить привязку данного локального проекта к серверному (после подтверждения пользователем),
        /// если локальный файл проекта не был удален
        /// </summary>
        private void DeleteLocalPrjLinkToServer()
        {
            string textMsg;
            // Stops before asking the user when the local project file is gone, since there is
            // nothing left to unlink.
            if (_deletedFileHelper.IsLocalProjectDeleted(out textMsg, true))
                return;
            if (!MsgSender.Question(Resources.ContinueOperation_Question))
                return;
            _serverWorkCommands.DeleteLocalPrjLinkToServer();
            // Bindings are refreshed by hand because the properties below are computed from the
            // link info and raise no change notifications themselves.
            UpdateBindings();
        }
        #region properties

        /// <summary>
        /// Возвращает true, если на текущий проект были внешние ссылки с сервера и при этом они не помечены как удаленные
        /// </summary>
        private bool CanDeleteLocalPrjLinkToServer()
        {
            var info = GetLinkInfo();
            return info!=null && !info.IsDeleted;
        }

        /// <summary>
        /// текущая инфа по внешней привязке текущего локального проекта к какому-то серверному
        /// (null если к проекту привязки не было)
        /// </summary>
        private ServerProjectLinkInfoRecord GetLinkInfo()
        {
            // With no link helper the project counts as having no server link, and every property
            // below then returns null.
            if (_serverWorkCommands.LinkInfoHelper == null)
                return null;
            return _serverWorkCommands.LinkInfoHelper.LinkInfo;
        }
        /// <summary>
        /// название сервера, к которому (якобы) привязан проект
        /// </summary>
        public string ServerName
        {
            get
            {
               ServerProjectLinkInfoRecord info = GetLinkInfo();
                if (info != null)
                    return info.ServerName;
                return null;
            }
        }

        public string DataBaseName
        {
            get
            {
                ServerProjectLinkInfoRecord info = GetLinkInfo();
                if (info != null)
                    return info.DbName;
                return null;
            }
        }

        /// <summary>
        /// название серверного проекта, к которому (якобы) привязан проект
        /// </summary>
        public string ServerProjectName
        {
            get
            {
                ServerProjectLinkInfoRecord info = GetLinkInfo();
                if (info != null)
                    return info.ProjectName;
                return null;
            }
        }

        /// <summary>
        /// строка с датой и временим последнего выполнения фукнции (обновление/слияние/удаление)
        /// </summary>
        public string LastOperation
        {
            get
            {
                ServerProjectLinkInfoRecord info = GetLinkInfo();
                if (info == null)
                    return null;
                string operationName = null;
                // The None case returns null so the window shows no text at all instead of a bare
                // date with an empty operation name.
                switch (info.LastOperation)
                {
                    case LastServerOperation.None:
                        return null;
                    case LastServerOperation.Save:
                        operationName = "Сохранение изменений на сервер";
                        break;
                    case LastServerOperation.Load:
                        operationName = "Обновление файла проекта данными с сервера";
                        break;
                    case LastServerOperation.Delete:
                        operationName = "Удаление параметров размещения";
                        break;
                }
                // Both placeholders use the same time value; the result reads like "<operation>
                // 05.03.2021 в 14:07:09".
                operationName = String.Format("{0} {1:dd.MM.yyyy} в {1:HH:mm:ss}", operationName, info.LastOperationTime);
                return operationName;
            }
        }

        /// <summary>
        /// кто последний выполнил операцию обновления/слияния/удаления по данному проекту
        /// </summary>
        public string LastPerfomer
        {
            get
            {
                ServerProjectLinkInfoRecord info = GetLinkInfo();
                if (info != null)
                    return info.LastOperationPerfomer;
                return null;
            }
        }

        /// <summary>
        /// The save, refresh and change-log commands are passed through unchanged from the holder,
        /// so their availability rules live there.
        /// </summary>
        public ExceptionHandleRelayCommand SaveFileToServerCmd
        {
            get
            {
                return _serverWorkCommands.SaveFileToServerCmd;
            }
        }

        public ExceptionHandleRelayCommand RefreshFileFromServerCmd
        {
            get
            {
                return _serverWorkCommands.RefreshFileFromServerCmd;
            }
        }

        public ExceptionHandleRelayCommand ShowChangeLogCmd
        {
            get
            {
                return _serverWorkCommands.ShowLocalChangeLogCmd;
            }
        }

        public ExceptionHandleRelayCommand DeleteLinkCmd
        {
            get;
            private set;
        }
        #endregion
    }
}
