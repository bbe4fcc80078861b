/*
 * Read-only row for one recent project, exposing the stored RecentProject fields and a command to
 * open it. OpenProjectCmd passes this row to OpenProject subscribers through a weak event. The
 * opening itself is left to the listener, such as the list that owns the row.
 */
using System;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Geolog.Helpers.WeakEvents;
using Options.Other;

namespace Geolog.ViewModels.OptionsVm.Other.RecentProjects
{
    public sealed class RecentProjectVM : ObservableObject
    {
        public string Name { get { return _model.Name; } }

        public string Description { get { return _model.Description; } }

        public string Database { get { return _model.Database; } }

        public string Server { get { return _model.Server; } }

        public Guid ConnectionId { get { return _model.ConnectionId; } }

        public Guid ProjectId { get { return _model.ProjectId; } }

        public RelayCommand OpenProjectCmd { get; private set; }

        public RecentProject Model { get { return _model; } }

        /// <summary>
        /// Subscribers are held by WeakEventImplAction through the accessors below, not in a plain
        /// delegate field.
        /// </summary>
        private readonly WeakEventImplAction<RecentProjectVM> _openProject = new WeakEventImplAction<RecentProjectVM>();
        public event Action<RecentProjectVM> OpenProject
        {
            add { _openProject.AddSubscriber(value); }
            remove { _openProject.RemoveSubscriber(value); }
        }

        private readonly RecentProject _model;

        public RecentProjectVM(RecentProject model)
        {
            _model = model;

            OpenProjectCmd = new RelayCommand(OpenProject_Execute);
        }

        private void OpenProject_Execute()
        {
            _openProject.Invoke(this);
        }
    }
}
