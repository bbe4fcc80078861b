/*
 * Keeps the recent-project rows in step with the stored RecentProjectList. Each row's open request
 * becomes an OpenServerProjectMessage, and an entry that fails to open is dropped from both the
 * model and the rows. AddTop either moves an existing entry, matched by project id, to the top or
 * inserts a new one there. HasItems is re-raised after each change.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.Locator;
using Sybedor.Projects;
using Options.Other;
using Options.Other.Connections;

namespace Geolog.ViewModels.OptionsVm.Other.RecentProjects
{
    public sealed class RecentProjectsVM : ObservableObject
    {
        public IEnumerable<RecentProjectVM> Items { get { return _vmCollection; } }

        public bool HasItems
        {
            // False outside the application run mode even when the list is not empty.
            get { return _vmCollection.Count != 0 && VMLocator.AppRunMode; }
        }

        private readonly Options.Other.RecentProjectList _model;
        private readonly ObservableCollection<RecentProjectVM> _vmCollection = new ObservableCollection<RecentProjectVM>();

        public RecentProjectsVM(Options.Other.RecentProjectList model)
        {
            _model = model;
            foreach (RecentProjectVM vm in _model.Select(p => new RecentProjectVM(p)))
            {
                vm.OpenProject += OnOpenProject;
                _vmCollection.Add(vm);
            }
        }

        /// <summary>
        /// Messenger.Send delivers synchronously, so the callback has already set successful when
        /// the check runs. With no recipient, successful stays false and the entry is removed.
        /// </summary>
        private void OnOpenProject(RecentProjectVM recentProjectVM)
        {
            bool successful = false;
            Messenger.Default.Send(new OpenServerProjectMessage(recentProjectVM.ConnectionId, recentProjectVM.ProjectId,
                                                                result => successful = result));
            if (!successful)
            {
                Remove(recentProjectVM);
            }
        }

        private void Remove(RecentProjectVM recentProjectVM)
        {
            _model.Remove(recentProjectVM.Model);
            _vmCollection.Remove(recentProjectVM);
            RaisePropertyChanged(() => HasItems);
        }

        public void AddTop(Project proj, Connection connect)
        {
            var newModel = new RecentProject
                               {
                                   Name = proj.Name,
                                   Description = proj.Description,
                                   Database = connect.DataBase,
                                   Server = connect.Server,
                                   ConnectionId = connect.Guid,
                                   ProjectId = proj.Guid
                               };
            // The model's Add returns the entry to use, and that entry is matched to a row by
            // ProjectId. An existing row is moved to index 0 instead of being added again.
            RecentProject model = _model.Add(newModel);
            RecentProjectVM vm = _vmCollection.FirstOrDefault(i => i.Model.ProjectId == model.ProjectId);
            if (vm == null)
            {
                vm = new RecentProjectVM(model);
                vm.OpenProject += OnOpenProject;
                _vmCollection.Insert(0, vm);
            }
            else
            {
                _vmCollection.Move(_vmCollection.IndexOf(vm), 0);
            }
            RaisePropertyChanged(() => HasItems);
        }
    }
}
