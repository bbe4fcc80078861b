/*
 * Keeps an observable list of item view models in step, index for index, with a caller-owned data
 * list. The constructor wraps each existing data item with a new view model. The overridden
 * insert, remove and clear calls first call Parent.CopyObjStateBeforeEdit, then apply the same
 * change to both lists and then report it through the modify callback. Each item view model gets
 * the shared parent, its own data item, the modify callback and the shared parameter.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Thaw
{
    public sealed class ListViewModel<TListItemViewModel, TListItem, TListItemParameter> : ObservableCollection<TListItemViewModel>
        where TListItemViewModel : IListItemViewModel<TListItem, TListItemParameter>, new()
        where TListItem : class, new()
        where TListItemParameter : class
    {
        public ListViewModel(IList<TListItem> dataList, TListItemParameter parameter, Action dataModify, IExpUndoProps parent)
        {
            Parent = parent;
            _dataList = dataList;
            _parameter = parameter;
            _dataModify = dataModify;
            // Suppresses the modify callback while the view models for existing data are built, so
            // loading the list does not count as an edit.
            _lockModify = true;
            for (var i = 0; i < _dataList.Count; i++) InternalInsertItem(i, new TListItemViewModel());
            _lockModify = false;
        }

        private IExpUndoProps Parent { get; set; }

        protected override void InsertItem(int index, TListItemViewModel item)
        {
            Parent.CopyObjStateBeforeEdit();
            // A blank data item must exist at the index before InternalInsertItem runs, because it
            // binds Items[index] to _dataList[index].
            _dataList.Insert(index, new TListItem());
            try { InternalInsertItem(index, item); }
            catch
            {
                // If the counts differ, the base insert never happened, so only the new data item
                // is undone; otherwise the view model is in the list but was not bound, and
                // RemoveAt removes it together with its data item through RemoveItem.
                if (_dataList.Count != Count) _dataList.RemoveAt(index);
                else if (Items[index].Data == null) RemoveAt(index);
                throw;
            }
        }

        protected override void RemoveItem(int index)
        {
            Parent.CopyObjStateBeforeEdit();
            _dataList.RemoveAt(index);
            base.RemoveItem(index);
            DataModify();
        }

        protected override void ClearItems()
        {
            Parent.CopyObjStateBeforeEdit();
            _dataList.Clear();
            base.ClearItems();
            DataModify();
        }

        private void InternalInsertItem(int index, TListItemViewModel item)
        {
            item.Parent = Parent;
            base.InsertItem(index, item);
            // Data is bound only after the base insert; a failure before this line leaves Data
            // null, which is what the rollback in InsertItem checks for.
            Items[index].Data = _dataList[index];
            Items[index].OnModify = _dataModify;
            Items[index].Parameter = _parameter;
            DataModify();
        }

        private void DataModify()
        {
            // The callback is optional: a null action simply turns modification reporting off.
            if (!_lockModify && _dataModify != null) _dataModify();
        }

        private readonly Action _dataModify;
        private readonly TListItemParameter _parameter;
        private readonly IList<TListItem> _dataList;
        private readonly Boolean _lockModify;
    }
}
