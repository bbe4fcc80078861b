/*
 * Edits one parameter group through two observable lists: the parameters in the group and those
 * still available. Add and remove commands move items between the lists, and up and down commands
 * reorder the group. Each command changes the model group and the matching view list together,
 * then sends one Modify message. Two grid selection trackers drive the commands' can-execute
 * checks. Subclasses give the catalogue position used to put back a removed parameter, the message
 * to send and the copy, and they may hook into adding and removing.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Options.UI.ParamsGroups;

namespace Geolog.ViewModels.OptionsVm.UI.ParamGroups
{
    public abstract partial class ParamGroupViewModel<TGroup, TItemVm, TParam> : ViewModelBase, INamedGroup
        where TGroup : IParamsGroup<TParam>
        where TItemVm : class, IGroupItemViewModel<TParam>
    {
        protected ParamGroupViewModel(TGroup dataItem, IEnumerable<TItemVm> allParams,
            IEnumerable<TItemVm> groupParams)
        {
            AvailableSelectionData = new GridSelectionTrackData<TItemVm>();
            GroupParamsSelectionData = new GridSelectionTrackData<TItemVm>();

            this.MoveParamUpCmd = new RelayCommand(MoveParamUp_Execute, this.MoveParamUp_CanExecute);
            this.MoveParamDownCmd = new RelayCommand(MoveParamDown_Execute, this.MoveParamDown_CanExecute);
            this.AddParamToGroupCmd = new RelayCommand(AddParam_Execute, this.AddParam_CanExecute);
            this.RemoveParamFromGroupCmd = new RelayCommand(RemoveParam_Execute, this.RemoveParam_CanExecute);

            this.DataItem = dataItem;
            this.AvailableParamsList = new ObservableCollection<TItemVm>(allParams);
            this.GroupParamsList = new ObservableCollection<TItemVm>(groupParams);
            // Удаляем из доступных параметров те, что уже присутствуют в текущей группе.
            foreach (var p in AvailableParamsList.ToArray().Where(p => GroupParamsList.FirstOrDefault(it => it.ParamInfo == p.ParamInfo) != null))
            {
                AvailableParamsList.Remove(p);
            }
        }

        public GridSelectionTrackData<TItemVm> AvailableSelectionData { get; private set; }
        public GridSelectionTrackData<TItemVm> GroupParamsSelectionData { get; private set; }

        private bool RemoveParam_CanExecute()
        {
            return GroupParamsSelectionData.HasSelection;
        }

        private void RemoveParam_Execute()
        {
            if (!GroupParamsSelectionData.HasSelection)
            {
                return;
            }
            // The selection is copied to an array first, so the loop walks a fixed set even if the
            // selection changes as items leave the list.
            foreach (var selectedItem in GroupParamsSelectionData.Selected.ToArray())
            {
                // Удаляем из выбранных
                DataItem.Remove(selectedItem.ParamId);
                this.GroupParamsList.Remove(selectedItem);
                // The catalogue position is clamped into the available list. For example,
                // catalogue position 7 with 4 available items gives 3, so the item goes in before
                // the last one; an empty list gives 0.
                int paramPos = GetParamPos(selectedItem.ParamId);
                if (paramPos > this.AvailableParamsList.Count - 1)
                {
                    paramPos = this.AvailableParamsList.Count == 0 ? 0 : this.AvailableParamsList.Count - 1;
                }
                // Если не обработали принудительное удаление, добавляем в доступные параметры
                if (!ProcessDeletingParam(selectedItem.ParamId, paramPos))
                {
                    // Добавляем в доступные
                    AvailableParamsList.Insert(paramPos, selectedItem);
                }
            }

            // One Modify message is sent per command, however many items were moved.
            this.SendMessage(ParamGroupChangeType.Modify);
        }
        
        protected virtual bool ProcessDeletingParam(TParam param, int paramPos)
        {
            return false;
        }

        private bool AddParam_CanExecute()
        {
            return AvailableSelectionData.HasSelection;
        }

        private void AddParam_Execute()
        {
            if (!AvailableSelectionData.HasSelection)
            {
                return;
            }
            foreach (var selectedItem in AvailableSelectionData.Selected.ToArray())
            {
                // Меняем на нужную группу параметров
                var newParamValue = selectedItem;
                // The subclass may swap the item by ref: the swapped item goes into the model and
                // the group list, while the originally selected item is the one taken out of the
                // available list.
                OnAddNewParam(ref newParamValue);
                // Добавляем в выбранные
                DataItem.Add(newParamValue.ParamId);
                this.GroupParamsList.Add(newParamValue);

                // Удаляем из доступных
                AvailableParamsList.Remove(selectedItem);
            }
            this.SendMessage(ParamGroupChangeType.Modify);
        }

        protected virtual void OnAddNewParam(ref TItemVm param)
        {
            // Ничего не делаем
        }

        private bool MoveParamDown_CanExecute()
        {
            if (!GroupParamsSelectionData.HasSingleSelection)
            {
                return false;
            }
            var index = GroupParamsList.IndexOf(GroupParamsSelectionData.SingleSelected);
            // Down is enabled only for a single selected item that is not the last one.
            return index != -1 && index < this.GroupParamsList.Count - 1;
        }
        private bool MoveParamUp_CanExecute()
        {
            if (!GroupParamsSelectionData.HasSingleSelection)
            {
                return false;
            }
            var index = GroupParamsList.IndexOf(GroupParamsSelectionData.SingleSelected);
            return index != -1 && index > 0;
        }
        private void MoveParamDown_Execute()
        {
            var index = GroupParamsList.IndexOf(GroupParamsSelectionData.SingleSelected);
            if (index != -1 && index < GroupParamsList.Count - 1)
            {
                // В модели
                this.DataItem.Reverse(index, 2);
                // В представлении
                this.GroupParamsList.Move(index, ++index);
            }

            // The message is sent even when the index check fails and nothing moved.
            this.SendMessage(ParamGroupChangeType.Modify);
        }
        private void MoveParamUp_Execute()
        {
            var index = GroupParamsList.IndexOf(GroupParamsSelectionData.SingleSelected);
            if (index != -1 && index > 0)
            {
                // В модели
                this.DataItem.Reverse(index - 1, 2);
                // В представлении
                this.GroupParamsList.Move(index, --index);
            }

            this.SendMessage(ParamGroupChangeType.Modify);
        }

        public RelayCommand MoveParamUpCmd { get; private set; }
        public RelayCommand MoveParamDownCmd { get; private set; }
        public RelayCommand AddParamToGroupCmd { get; private set; }
        public RelayCommand RemoveParamFromGroupCmd { get; private set; }

        public ObservableCollection<TItemVm> GroupParamsList { get; protected set; }
        public ObservableCollection<TItemVm> AvailableParamsList { get; protected set; }

        /// <summary>
        /// Each add, remove and move edits this model group alongside the view lists.
        /// </summary>
        protected TGroup DataItem { get; private set; }

        protected abstract int GetParamPos(TParam param);
        internal abstract void SendMessage(ParamGroupChangeType changeType);

        /// <summary>
        /// The copy command uses this; when it returns null, the collection view model adds
        /// nothing.
        /// </summary>
        public abstract TGroup Copy();
    }
}
