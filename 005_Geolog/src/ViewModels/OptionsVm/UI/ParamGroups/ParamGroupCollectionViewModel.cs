/*
 * Holds an editable list of parameter groups. It mirrors the model collection in an
 * ObservableCollection of group view models, tracks the current group, and exposes add, copy,
 * rename and remove commands. Add, copy and rename send a NameEditDialogMessage on the default
 * messenger, and the dialog's callback does the work only when it is confirmed. Add, copy and
 * remove change the model collection and the view list together. Subclasses supply the group view
 * model factory, the group factory and the change message.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Properties;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Options.UI.ParamsGroups;

namespace Geolog.ViewModels.OptionsVm.UI.ParamGroups
{
    public abstract partial class ParamGroupCollectionViewModel<TGroupVm, TGroup, TItemVm, TParam> : ViewModelBase
        where TGroupVm : ParamGroupViewModel<TGroup, TItemVm, TParam>
        where TGroup : IParamsGroup<TParam>
        where TItemVm : class, IGroupItemViewModel<TParam>
    {
        /// <summary>
        /// The rename, copy and remove commands act on this group, and all of them are disabled
        /// while it is null.
        /// </summary>
        private TGroupVm _currentGroup;
        private readonly IParamsGroups<TGroup, TParam> _dataCollection;
        /// <summary>
        /// This is the pool of all selectable parameters. It is handed to every group view model,
        /// which filters out what it already holds.
        /// </summary>
        private readonly IEnumerable<TItemVm> _allParamsList;
        private ObservableCollection<TGroupVm> _groupViewModellsCollection;

        protected ParamGroupCollectionViewModel(IParamsGroups<TGroup, TParam> groupParams, IEnumerable<TItemVm> allParams)
        {
            AddGroupCmd = new RelayCommand(AddGroup_Execute);
            CopyGroupCmd = new RelayCommand(CopyGroup_Execute, RenameGroup_CanExecute);
            RenameGroupCmd = new RelayCommand(RenameGroup_Execute, RenameGroup_CanExecute);
            RemoveGroupCmd = new RelayCommand(RemoveGroup_Execute, RemoveGroup_CanExecute);

            _dataCollection = groupParams;
            _allParamsList = allParams;
            CreateGroupViewModels();
        }

        private void CreateGroupViewModels()
        {
            // On a reset the old list is emptied before it is replaced, so a view still bound to
            // it sees no stale groups; at construction it is null and this is skipped.
            GroupViewModellsCollection?.Clear();
            var items = _dataCollection.Select(groupOptions => 
                this.CreateGroupVm(groupOptions, _allParamsList));
            GroupViewModellsCollection = new ObservableCollection<TGroupVm>(items);
            // The first group becomes current, or null when the model has no groups.
            CurrentGroup = GroupViewModellsCollection.FirstOrDefault();
        }

        protected abstract TGroupVm CreateGroupVm(TGroup paramsGroup, IEnumerable<TItemVm> items);

        protected abstract TGroup CreateGroup(string name);

        public TGroupVm CurrentGroup
        {
            get => _currentGroup;
            set
            {
                _currentGroup = value;
                RaisePropertyChanged(() => CurrentGroup);
            }
        }

        protected IParamsGroups<TGroup, TParam> DataCollection => _dataCollection;

        public ObservableCollection<TGroupVm> GroupViewModellsCollection
        {
            get => _groupViewModellsCollection;
            private set
            {
                _groupViewModellsCollection = value;
                RaisePropertyChanged(() => GroupViewModellsCollection);
            }
        }

        private bool RenameGroup_CanExecute()
        {
            return _currentGroup != null;
        }
        private bool RemoveGroup_CanExecute()
        {
            // At least one group must remain, so removal is disabled when only one is left.
            return _currentGroup != null && GroupViewModellsCollection.Count > 1;
        }

        private void RemoveGroup_Execute()
        {
            if (!MsgSender.Question(
                string.Format(Resources.ParamGroupCollectionVM_RemoveGroup,
                _currentGroup.Name)))
            {
                return;
            }

            // The Guid is saved first because CurrentGroup is replaced below, and the message must
            // name the removed group, not the new current one.
            var groupGuid = _currentGroup.Guid;
            _dataCollection.RemoveGroup(_currentGroup.Guid);
            GroupViewModellsCollection.Remove(_currentGroup);
            // The can-execute check guarantees that another group remains to become current.
            CurrentGroup = GroupViewModellsCollection.FirstOrDefault();
            this.SendMessage(ParamGroupChangeType.ResetOrRemove, groupGuid);
        }
        private void RenameGroup_Execute()
        {
            var message = new NameEditDialogMessage(_currentGroup.Name,
                Resources.ParamGroupCollectionVM_RenameGroup, RenameGroupDialogCallback);
            Messenger.Default.Send(message);
        }

        private void RenameGroupDialogCallback(bool confirmed, string name)
        {
            if (!confirmed)
            {
                return;
            }
            // Rename changes only the current group view model; the model collection is not
            // touched here.
            _currentGroup.Name = name;
        }

        private void AddGroup_Execute()
        {
            // Add starts the dialog with an empty name, while copy and rename start from the
            // current group's name.
            var message = new NameEditDialogMessage(string.Empty, 
                Resources.ParamGroupCollectionVM_AddGroup, AddGroupDialogCallback);
            Messenger.Default.Send(message);
        }

        private void AddGroupDialogCallback(bool confirmed, string name)
        {
            if (!confirmed)
            {
                return;
            }

            // The new group becomes current, and unlike remove and reset this method sends no
            // change message.
            var group = this.CreateGroup(name);
            var groupVm = this.CreateGroupVm(group, _allParamsList);
            _dataCollection.Add(group);
            GroupViewModellsCollection.Add(groupVm);
            CurrentGroup = groupVm;
        }
        private void CopyGroup_Execute()
        {
            var message = new NameEditDialogMessage(_currentGroup.Name, 
                Resources.ParamGroupCollectionVM_CopyGroup, CopyGroupDialogCallback);
            Messenger.Default.Send(message);
        }

        /// <summary>
        /// Adds a copy of the current group under the name given; a group kind that gives no copy
        /// is left as it is.
        /// </summary>
        private void CopyGroupDialogCallback(bool confirmed, string name)
        {
            if (!confirmed)
            {
                return;
            }

            var group = _currentGroup.Copy();
            if (group == null)
            {
                return;
            }
            // The dialog field starts with the source group's name, so the copy keeps that name
            // unless the user edits it.
            group.Name = name;
            var groupVm = this.CreateGroupVm(group, _allParamsList);
            _dataCollection.Add(group);
            GroupViewModellsCollection.Add(groupVm);
            CurrentGroup = groupVm;
        }

        /// <summary>
        /// Устанавливает параметры в значения по умолчанию.
        /// </summary>
        public void ResetToDefaults()
        {
            // The model is reset first and then every group view model is rebuilt from it;
            // Guid.Empty marks the message as not being about one group.
            _dataCollection.SetDefault();
            this.CreateGroupViewModels();

            this.SendMessage(ParamGroupChangeType.ResetOrRemove, System.Guid.Empty);
        }

        public RelayCommand AddGroupCmd { get; private set; }

        public RelayCommand CopyGroupCmd { get; private set; }

        public RelayCommand RenameGroupCmd { get; private set; }

        public RelayCommand RemoveGroupCmd { get; private set; }

        /// <summary>
        /// This is null when there are no groups.
        /// </summary>
        public TGroupVm FirstGroup => GroupViewModellsCollection.FirstOrDefault();

        public TGroupVm GetByGuid(System.Guid guid)
        {
            // Returns null when no group has that Guid.
            return GroupViewModellsCollection.FirstOrDefault(it => it.Guid == guid);
        }

        internal abstract void SendMessage(ParamGroupChangeType changeType, System.Guid groupGuid);
    }
}
