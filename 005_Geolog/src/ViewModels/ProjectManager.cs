/*
 * Keeps the opened data sources (GeoModelHolder) in a string-keyed buffer and marks one of them as
 * current. The key is the file path for local files, "server;database" in lower case for server
 * databases, and "server;database;guid" for server projects. ProjectFromKey turns keys back into
 * ConnectInfo for listings and the navigator. Switching sources follows one order: unregister the
 * view models, which first saves the outgoing source's open views into its buffer entry and fires
 * CloseSourceViews. Then _curDbHolder is changed, view models are registered, the navigator is
 * updated and ProjectListChanged is raised. Saving asks the user and refuses invalid collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Helpers;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.OptionsVm;
using Geolog.Views;
using Sybedor;
using Sybedor.Projects;
using Options.Other.Connections;
using Dal.DbConnectionBuilders;
using Dal.SavingConflicts;
using Dal.DataPortal;
using Geolog.ViewModels.Projects;
using Geolog.Properties;
using GeoDal;
using Xceed.Wpf.AvalonDock.Layout;
using CommonModel;
using System.IO;
using GeoDal.TempProject;

namespace Geolog.ViewModels
{
    /// <summary>
    /// Менеджер текущих проектов
    /// 
    /// </summary>
    public class ProjectManager
    {
        /// <summary>текущий проект (из буфера)</summary>
        private GeoModelHolder _curDbHolder;

        /// <summary>
        /// Кэш открытиых проектов, ассоциированных с источниками
        /// </summary>
        private readonly SourceInfoDictionary _modelSourceBuffer = new SourceInfoDictionary();

        /// <summary>
        /// Backs the CloseSourceViews event. Its bool argument means "close project views only";
        /// UnregisterViewModels fires it with false.
        /// </summary>
        private readonly WeakEventImplAction<bool> _closeSourceViews = new WeakEventImplAction<bool>();

        /// <summary>
        /// Событие срабатывает при изменении списка открытых проектов
        /// </summary>
        public Action ProjectListChanged;

        /// <summary>
        /// Экземпляр
        /// </summary>
        public static ProjectManager Instance
        {
            get
            {
                // The single instance is created on first access to Instance.
                if (_prjManager == null) { _prjManager = new ProjectManager(); }
                return _prjManager;
            }
        }
        /// <summary>
        /// Экземпляр
        /// </summary>
        private static ProjectManager _prjManager;

        /// <summary>
        /// Конструктор
        /// </summary>
        private ProjectManager()
        {
            // A delegate is handed over instead of a model, so TempProjectWork reads whichever
            // model is current when it calls it, or null when no source is current.
            TempProjectWork.Instance.Model = delegate { return Model; };
        }

        /// <summary>
        /// текущее сохраненное соединение
        /// </summary>
        public Guid Connection => CurrentSource.ConnectionGuid;

        /// <summary>
        /// Определяет, открыт ли проект
        /// </summary>
        public bool IsSourceOpened => CurrentSource != null && CurrentSource.IsOpened;

        /// <summary>
        /// Текущая модель соответствует локальной БД
        /// </summary>
        public bool IsLocalDbOpened => CurrentSource != null && CurrentSource.IsLocalProject;

        /// <summary>
        /// Текущий источник данных
        /// </summary>
        public GeoModelHolder CurrentSource => _curDbHolder;


        /// <summary>
        /// Инфо для текущего проекта
        /// </summary>
        public ConnectInfo CurrentPrjInfo
        {
            get
            {
                if (CurrentSource == null) return null;
                // The buffer entry is matched by reference to the current holder, and the
                // ConnectInfo is rebuilt from its key alone. For example, key "srv01;geodb" gives
                // a server info with Server "srv01", DataBase "geodb" and an empty project Guid.
                foreach (var kvp in _modelSourceBuffer)
                {
                    if (kvp.Value.Source != _curDbHolder) continue;
                    ConnectInfo info;
                    ProjectFromKey(kvp.Key, out info);
                    return info;
                }
                return null;
            }
        }

        /// <summary>
        /// Коллекция всех открытых проектов
        /// </summary>
        public IEnumerable<ConnectInfo> OpenProjects
        {
            get
            {
                // The current project comes first. The loop then skips it by reference, so it is
                // not listed twice.
                var infos = new List<ConnectInfo>();
                // добавляем активный проект
                var curPrj = CurrentPrjInfo;
                if (curPrj != null)
                    infos.Add(curPrj);

                foreach (var pair in _modelSourceBuffer)
                {
                    if (pair.Value.Source == _curDbHolder) continue;
                    ConnectInfo info;
                    ProjectFromKey(pair.Key, out info);
                    infos.Add(info);
                }
                return infos;
            }
        }


        public SourceInfoDictionary SourceBuffer => _modelSourceBuffer;


        /// <summary>
        /// Открыть проект из файла
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="create"></param>
        /// <param name="prj"></param>
        public void OpenLocalProject(string filePath, bool create, Project prj)
        {
            using (new BusyStateHelper())
            {
                // Unregistering before _curDbHolder changes lets SaveOpenViews store the outgoing
                // source's views under its own key.
                UnregisterViewModels();

                // проверяем есть ли такой проект в списке
                string key;
                // The key is the file path unchanged, so differently written paths to the same
                // file give separate buffer entries.
                var usedSource = FindProjectUI(filePath, out key);

                // проект есть в списке 
                if (usedSource != null) _curDbHolder = usedSource;
                // проекта нет в списке - создаем новый           
                else
                {
                    var newSource = new GeoModelHolder(new ProjectMessagesReceiver(), Guid.Empty);
                    if (create) newSource.CreateLocalDb(key, prj);
                    else newSource.OpenLocalDb(key);
                    _curDbHolder = newSource;
                    // The holder is stored only after CreateLocalDb or OpenLocalDb returns. If
                    // either throws, nothing is buffered and _curDbHolder keeps its previous value
                    // while its view models stay unregistered.
                    _modelSourceBuffer[key].Source = _curDbHolder;
                }

                RegisterViewModels();
                UpdateNavigator();
                // The path is added to the recent files exactly as it was passed in.
                OtherOpt.RecentFiles.AddFile(filePath);
                OnChangedOpenProjectList();
            }
        }

        /// <summary>
        /// Открыть серверную базу
        /// </summary>
        /// <param name="connectionId"></param>
        /// <returns></returns>
        public bool OpenServerDb(Guid connectionId)
        {
            // If no profile matches the Guid, the user is asked to select a connection, and that
            // result is passed on.
            var connection = ConnectProfiles.GetConnection(connectionId) ?? MsgSender.SelectConnection();
            return OpenServerDb(connection);
        }

        public bool OpenServerDb(Connection connection)
        {
            using (new BusyStateHelper())
            {
                UnregisterViewModels();

                // проверяем есть ли такой проект в списке
                string key;
                // A server database is keyed without a project Guid, so reopening the same server
                // and database in any letter case reuses the buffered holder.
                var usedSource = FindProjectUI(connection, out key);

                // проект есть в списке 
                if (usedSource != null) _curDbHolder = usedSource;
                // проекта нет в списке - создаем новый           
                else
                {
                    var newSource = new GeoModelHolder(new ProjectMessagesReceiver(), connection.Guid);
                    newSource.OpenServerDb(connection.CreateServerDbConnectionBuilder(), new SaveConflictsResolver());
                    _curDbHolder = newSource;
                    _modelSourceBuffer[key].Source = _curDbHolder;
                }

                RegisterViewModels();
                UpdateNavigator();
                OnChangedOpenProjectList();
            }

            // True is the only value returned; a failure surfaces as an exception from the calls
            // above.
            return true;
        }

        /// <summary>
        /// Модель данных
        /// </summary>
        private static GeoModelVM ModelVM => VMLocator.ModelStatic;


        private void OnChangedOpenProjectList()
        {
            ProjectListChanged?.Invoke();
        }

        /// <summary>
        /// Главная вью-модель
        /// </summary>
        private static MainVM MainVM => VMLocator.GlobalStatic.MainVM;

        /// <summary>
        /// Параметры
        /// </summary>
        private static OtherOptionsVM OtherOpt => VMLocator.GlobalStatic.Options.Other;


        /// <summary>
        /// Подключить вью-модели для текущего проекта
        /// </summary>
        private void RegisterViewModels()
        {
            // Shared-data view models are registered whenever a model exists, but the
            // project-level ones only when the model has a project. A server database opened
            // without a project gets the shared collections only.
            if (_curDbHolder == null) return;
            var model = _curDbHolder.Model;
            if (model == null) return;
            ModelVM.SharedData.RegisterViewModels(model);
            if (model.Project == null) return;
            ModelVM.RegisterCurrentProject(model.Project);
            ModelVM.ProjectData.RegisterViewModels(model.ProjectData);
        }

        /// <summary>
        /// Вызывает обновление интерфейса для коллекций
        /// </summary>
        private void RaiseUIProperties()
        {
            // For each collection chosen by GetAvailableCollectionVMs, UI properties are raised,
            // every object is re-checked for errors, and state change is raised.
            foreach (var col in GetAvailableCollectionVMs())
            {
                col.RaiseUIProperties();
                col.CheckAllObjectsForErrors();
                col.RaiseStateChanged();
            }
        }

        /// <summary>
        /// Обновить навигатор
        /// </summary>
        private void UpdateNavigator()
        {
            var info = CurrentPrjInfo;
            if (info == null) return;
            // A file shows its name without folder or extension, so "D:\Work\Site1.gdb" becomes
            // "Site1". A server shows "Server : DataBase".
            if (info.Type == ConnectInfo.ConnectType.File)
            {
                var filePath = info.FilePath;
                filePath = Path.GetFileNameWithoutExtension(filePath);
                MainVM.NavigatorVM.ConnectionName = filePath;
            }
            else
            {
                var projInfo = info.ServerInfo;
                // open projects view
                if (projInfo.ProjectGuid == Guid.Empty) MainVM.OpenView(ViewType.ProjectsView, true);

                MainVM.NavigatorVM.ConnectionName = projInfo.ServerSettings.Server + " : " + projInfo.ServerSettings.DataBase;
            }
            MainVM.RaiseAppCaptionChanged();
            MainVM.NavigatorVM.OnOpenOrClosed();
        }

        public void DisableEditing()
        {
            // The current holder is cleared but stays in the buffer with its database open, unlike
            // CloseCurrentSource, which removes it and closes the database.
            UnregisterViewModels();
            _curDbHolder = null;
            MainVM.NavigatorVM.OnOpenOrClosed();
            OnChangedOpenProjectList();
        }

        /// <summary>
        /// Отключить вью-модели для текущей модели
        /// </summary>
        private void UnregisterViewModels()
        {
            // SaveOpenViews reads the main window's open views, so it has to run before
            // OnCloseSourceViews closes them.
            SaveOpenViews();
            OnCloseSourceViews(false);
            ModelVM.SharedData.UnregisterAll();
            ModelVM.ProjectData.UnregisterAll();
            ModelVM.UnregisterCurrentProject();
            MainVM.RaiseAppCaptionChanged();
            MainVM.NavigatorVM.ConnectionName = null;
        }

        public event Action<bool> CloseSourceViews
        {
            add => _closeSourceViews.AddSubscriber(value);
            remove => _closeSourceViews.RemoveSubscriber(value);
        }
        internal void OnCloseSourceViews(bool closeProjectViewsOnly = false)
        {
            // Subscribers are held by a weak-event helper and receive the closeProjectViewsOnly
            // flag.
            _closeSourceViews.Invoke(closeProjectViewsOnly);
        }

        /// <summary>
        /// Открыть интерфейс указанного проекта
        /// </summary>
        /// <param name="projRef"></param>
        public void OpenProjectUI(GeoModelHolder projRef)
        {
            using (new BusyStateHelper())
            {
                // The method does nothing for null, for the holder that is already current, or for
                // a holder not found in the buffer.
                if (projRef == null) return;
                if (projRef == _curDbHolder) return;

                string key;
                if (!_modelSourceBuffer.Find(projRef, out key)) return;

                UnregisterViewModels();
                _curDbHolder = projRef;
                RegisterViewModels();
                // Only this switch path re-raises collection UI properties and error checks on top
                // of registering.
                RaiseUIProperties();
                UpdateNavigator();
                // в последнюю очередь попробуем восстановить ранее открытые представления
                RestoreViews();
            }
        }

        /// <summary>
        /// Ключ для файла
        /// </summary>
        private string ProjectKey(string filePath)
        {
            return filePath;
        }

        /// <summary>
        /// Server and database are lower-cased and joined by ';'. For example, "SRV01" and "GeoDb"
        /// give "srv01;geodb".
        /// </summary>
        private string ProjectKey(Connection connection)
        {
            if (connection == null) return null;
            return connection.Server.ToLower() + ";" + connection.DataBase.ToLower();
        }

        private string ProjectKey(Connection connection, Guid projectId)
        {
            if (connection == null) return null;
            // The project Guid is appended in its default text form, for example "srv01;geodb;"
            // followed by the Guid. ProjectFromKey parses it back with new Guid.
            return connection.Server.ToLower() + ";" + connection.DataBase.ToLower() + ";" + projectId;
        }

        private void ProjectFromKey(string key, out ConnectInfo info)
        {
            info = null;
            // The number of ';' parts decides the result: 1 is a file path, 2 a server database, 3
            // a server project. Any other count leaves info null.
            var splits = key.Split(';');
            if (splits.Length < 1) return;
            if (splits.Length == 1) { info = new ConnectInfo(splits[0]); return; }
            if (splits.Length == 2)
            {
                // ServerPrjInfo is built from a null connection, so only Server, DataBase and, for
                // three parts, ProjectGuid are filled, all taken in lower case from the key.
                var connection = new ConnectInfo.ServerPrjInfo(null);
                connection.ServerSettings.Server = splits[0];
                connection.ServerSettings.DataBase = splits[1];
                info = new ConnectInfo(connection);
                return;
            }
            if (splits.Length == 3)
            {
                var connection = new ConnectInfo.ServerPrjInfo(null);
                connection.ServerSettings.Server = splits[0];
                connection.ServerSettings.DataBase = splits[1];
                connection.ProjectGuid = new Guid(splits[2]);
                info = new ConnectInfo(connection);
            }
        }

        /// <summary>
        /// Найти проект по файлу
        /// </summary>
        /// <returns></returns>
        public GeoModelHolder FindProjectUI(string filePath, out string key)
        {
            key = ProjectKey(filePath);
            return _modelSourceBuffer.Find(key)?.Source;
        }

        /// <summary>
        /// Найти источник по соединению
        /// </summary>
        /// <returns></returns>
        public GeoModelHolder FindProjectUI(Connection connection, out string key)
        {
            key = ProjectKey(connection);
            return _modelSourceBuffer.Find(key)?.Source;
        }

        /// <summary>
        /// Найти проект по соединению и идентификатору
        /// </summary>
        /// <returns></returns>
        public GeoModelHolder FindProjectUI(Connection connection, Guid projectId, out string key)
        {
            // With a null connection, the key comes back empty and no lookup is made.
            key = string.Empty;
            if (connection == null) return null;
            key = ProjectKey(connection, projectId);
            return _modelSourceBuffer.Find(key)?.Source;
        }

        /// <summary>
        /// Есть сохранение списка представлений для данного проекта
        /// </summary>
        private void SaveOpenViews()
        {
            string key;

            // A current holder that is missing from the buffer, including null, means nothing is
            // saved.
            if (!SourceBuffer.Find(_curDbHolder, out key)) return;
            var views = SourceBuffer[key].OpenViews;
            // The saved list is replaced on every save rather than merged.
            views.Clear();

            var main = MainWindow.MainWnd;
            if (main == null) return;
            foreach (var opend in main.ViewManager.OpenViews)
            {
                // The object properties view is never saved, so RestoreViews never reopens it.
                if (opend.ViewType == ViewType.ObjectPropertiesView) continue;
                var info = new ViewInfo { IsSelected = opend.IsSelected, ViewType = opend.ViewType };
                views.Add(info);
            }
        }

        /// <summary>
        /// Есть востановление списка представлений для данного проекта
        /// </summary>
        private void RestoreViews()
        {
            string key;
            if (!SourceBuffer.Find(_curDbHolder, out key)) return;
            // Views are reopened in their saved order, each with its saved selection flag.
            foreach (var info in SourceBuffer[key].OpenViews)
            {
                MainVM.OpenView(info.ViewType, info.IsSelected);
            }
        }

        private static ConnectionCollection ConnectProfiles => OtherOpt.ConnectProfiles;

        /// <summary>
        /// Удалить текущий проект
        /// </summary>
        private void DeleteCurrentSourceFromBuffer()
        {
            // Entries are matched by reference to the current holder. The method returns right
            // after Remove, because continuing to enumerate a dictionary that has just changed
            // would throw.
            foreach (var kvp in _modelSourceBuffer)
            {
                if (kvp.Value.Source != _curDbHolder) continue;
                _modelSourceBuffer.Remove(kvp.Key);
                // The database is closed only when a matching entry was found. Either way, the
                // holder stops being current.
                _curDbHolder?.CloseDb();
                _curDbHolder = null;
                return;
            }
        }

        /// <summary>
        /// Установить первый источник из списка источника. Если список пуст
        /// то установить null
        /// </summary>
        public void SetFirstSourceFromListCurrent()
        {
            // Takes the first entry in the buffer's enumeration order. With an empty buffer, null
            // reaches OpenProjectUI, which returns without changes.
            var firstSource = _modelSourceBuffer.Count > 0 ? _modelSourceBuffer.First().Value.Source : null;
            OpenProjectUI(firstSource);
            OnChangedOpenProjectList();
        }

        public void CloseCurrentSource()
        {
            // Unregistering first saves the closing source's views before its buffer entry is
            // deleted.
            UnregisterViewModels();
            DeleteCurrentSourceFromBuffer();
            MainVM.NavigatorVM.OnOpenOrClosed();
            OnChangedOpenProjectList();
        }

        public bool OpenServerProjectExt(Connection connection, Guid projectId)
        {

            // Invalid input returns false before the busy state starts or any view models are
            // unregistered.
            if (connection == null || projectId == Guid.Empty) return false;

            using (new BusyStateHelper())
            {
                UnregisterViewModels();
                // проверяем есть ли такой проект в списке
                string key;
                var usedSource = FindProjectUI(connection, projectId, out key);

                // проект есть в списке 
                if (usedSource != null) _curDbHolder = usedSource;
                // проекта нет в списке - создаем новый           
                else
                {
                    var newSource = new GeoModelHolder(new ProjectMessagesReceiver(), connection.Guid);
                    newSource.OpenServerDb(connection.CreateServerDbConnectionBuilder(), new SaveConflictsResolver());

                    // When the project does not exist, false is returned. The new holder is not
                    // buffered, and _curDbHolder keeps its previous value with its view models
                    // unregistered.
                    if (!newSource.IfServerProjectExists(projectId))
                    {
                        return false;
                    }

                    newSource.OpenServerProject(projectId);
                    _curDbHolder = newSource;
                    _modelSourceBuffer[key].Source = _curDbHolder;
                }

                RegisterViewModels();
                UpdateNavigator();

                // The project must appear in the shared project collection. Otherwise false is
                // returned, even though the source is already current and buffered, and
                // ProjectListChanged is not raised.
                var openProjectVm = ModelVM.SharedData.ProjectCollectionVM.FindViewModel(projectId);
                if (openProjectVm == null) return false;
                OtherOpt.RecentProjects.AddTop(openProjectVm.DataObject, connection);
                OnChangedOpenProjectList();
                
            }
            return true;
        }

        #region DbEventCars

        /// <summary>
        /// Открыть серверный проект
        /// </summary>
        /// <param name="connectionId"></param>
        /// <param name="projectId"></param>
        /// <returns></returns>
        public bool OpenServerProject(Guid connectionId, Guid projectId)
        {
            if (connectionId == Guid.Empty || projectId == Guid.Empty) return false;
            var conn =
                ConnectProfiles.GetConnection(connectionId) ??
                    MsgSender.SelectConnection();

            // A failed connection test returns false before anything is unregistered or opened.
            if (!conn.TestSqlServerConnection()) return false;

            return OpenServerProjectExt(conn, projectId);
        }
        #endregion DbEventCars



        #region [Save Project]

        /// <summary>
        /// Коллекции для модели
        /// </summary>
        /// <returns></returns>
        private IEnumerable<ICollectionViewModel> GetAvailableCollectionVMs()
        {
            // ModelCollections are used when the source is not opened or a project is open.
            // SharedCollections are used only for an opened source without a project, such as a
            // server database with no project chosen.
            return (!CurrentSource.IsOpened || ModelVM.IsProjectOpened)
                ? ModelVM.ModelCollections : ModelVM.SharedCollections;
        }

        /// <summary>
        /// Сохранить текущий проект
        /// </summary>
        /// <returns></returns>
        public bool SaveCurrentProject()
        {
            // False means not opened, cancelled or invalid. True means there was nothing to save,
            // the user declined, or the save finished.
            if (!CurrentSource.IsOpened) return false;

            // коллекции для модели
            var cols = GetAvailableCollectionVMs().ToArray();

            // если вообще нет изменений, то даже не спрашиваем
            if (cols.All(c => !c.HasChanges)) return true;
            // A null answer is a cancel and returns false. False means "do not save" and returns
            // true without saving.
            var cannotSaveChanges = MsgSender.CancellableQuestion(Resources.DataBaseMenuVM_SaveChanges_Question);
            if (cannotSaveChanges == null) { return false; }
            if (!cannotSaveChanges.Value) { return true; }

            // если модель содержит ошибки
            if (cols.Any(c => !c.Isvalid))
            {
                MsgSender.Warning(Resources.DataBaseMenuVM_ProjectCanNotSavedBecauseContainErrors);
                return false;
            }

            using (new BusyStateHelper())
            {
                CurrentSource.SaveModel();
            }
            return true;
        }


        #endregion [Save Project]

        /// <summary>
        /// Текущая модель
        /// </summary>
        private Sybedor.GeoLabModel Model => _curDbHolder?.Model;

        public bool IsTempProjectOpened
        {
            get
            {
                // Scans every buffered source. Only local ones with a loaded project are compared
                // against the fixed Guid text, which Guid.ToString produces in lower-case
                // hyphenated form.
                foreach (var kvp in _modelSourceBuffer)
                {
                    var source = kvp.Value.Source;
                    if (!source.IsLocalProject) continue;
                    if (source.Model.Project == null) continue;

                    if (source.Model.Project.Guid.ToString() == "1b2b869c-5576-41af-adc5-9c9a2bb4f031")
                        return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Обновить (перезагрузить) модель
        /// </summary>
        public void RefreshCurrentModel()
        {
            // The model is reloaded inside the same holder, so its buffer key stays valid. The
            // views saved by UnregisterViewModels are reopened by RestoreViews afterwards.
            using (new BusyStateHelper())
            {
                if (_curDbHolder == null) return;
                UnregisterViewModels();
                _curDbHolder.RefreshModel();
                RegisterViewModels();
                UpdateNavigator();
                RestoreViews();
            }
        }
    }
}
