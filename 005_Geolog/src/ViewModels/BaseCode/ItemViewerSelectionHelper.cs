/*
 * Directs edits either to the current item or, when several items are selected, to a shared blank
 * view model whose property changes are copied onto every selected item. The blank model is
 * created once when group editing is requested, with validation cancelled and GroupEditMode set.
 * Copying runs inside an IGE statistics transaction. The selection buffer is cleared before the
 * copy and then passed to RaiseOldNewValuePropertiesGroupChanged.
 */
using System.ComponentModel;
using Geolog.Helpers;

namespace Geolog.ViewModels.BaseCode
{
    internal class ItemViewerSelectionHelper
    {
        private readonly IItemViewModel _uIgroupEditingItemVM;
        protected readonly ICollectionViewModel CollectionVm;

        public ItemViewerSelectionHelper(ICollectionViewModel collectionVm, bool needGroupEditing)
        {
            CollectionVm = collectionVm;

            if (needGroupEditing)
            {
                _uIgroupEditingItemVM = collectionVm.CreateEmptyVM();
                _uIgroupEditingItemVM.PropertyChanged += OnPropChanged;
                _uIgroupEditingItemVM.CancelValidation();
                _uIgroupEditingItemVM.GroupEditMode = true;
            }
        }

        /// <summary>
        /// Returns null when nothing is selected. The group model is used only for multi-selection
        /// when it exists, and otherwise the current item is returned.
        /// </summary>
        public IItemViewModel GetGroupOrSingleEditingItemVM()
        {
            if (!CollectionVm.HasSelectedItems)
            {
                return null;
            }

            return (!CollectionVm.HasSingleSelection && _uIgroupEditingItemVM != null)
                       ? _uIgroupEditingItemVM
                       : CollectionVm.Current;
        }

        /// <summary>
        /// Only writable properties of the model returned for editing are copied, so notifications
        /// for read-only properties such as Caption are ignored.
        /// </summary>
        protected bool IsPropertyNameValid(string propertyName)
        {
            var groupEditingItemVM = GetGroupOrSingleEditingItemVM();

            if(groupEditingItemVM == null)
            {
                return false;
            }

            var props = groupEditingItemVM.GetType().GetProperty(propertyName);
           
            return props != null && props.CanWrite;
        }

        protected virtual void OnPropChanged(object sender, PropertyChangedEventArgs e)
        {
            if(!IsPropertyNameValid(e.PropertyName))
            {
                return;
            }

            // The buffer is cleared before and after, so it holds only data gathered during this
            // copy.
            ItemVMSelectionBuffer.Instance.Clear();

            using (DataUpdateManager.Instance.IgePropsManager.BeginIgeStatisticsTransaction())
            {
                // On a failed write, the method returns inside the using block, so the transaction
                // is disposed but the group event and the final clear are skipped.
                if (!WriteValueToVmItems(e, sender))
                {
                    return;
                }
            }

            CollectionVm.RaiseOldNewValuePropertiesGroupChanged(ItemVMSelectionBuffer.Instance.Data);

            ItemVMSelectionBuffer.Instance.Clear();
        }

        protected bool WriteValueToVmItems(PropertyChangedEventArgs e, object sender)
        {
            // The value is read once from the sender and written to each selected item in turn.
            // The loop stops at the first item that rejects it, and earlier items keep the new
            // value.
            var changedValue = CommonHelpers.GetPropertyValue<object>(e.PropertyName, sender);

            foreach (var item in CollectionVm.GetSelectedItems())
            {
                if (!CommonHelpers.SetPropertyValue(e.PropertyName, item, changedValue))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
