using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Geolog.AdditionalControls;
using Geolog.ViewModels.BaseCode;

namespace Geolog.Views
{
    /// <summary>
    /// Base of the views that show the properties of one item: the item viewer's view model is
    /// the data context, and a new object gets the focus in the first field.
    /// </summary>
    internal class BaseItemPropsView : UserControl, IItemViewer, ISupportCleanUp
    {
        private IItemViewerViewModel _itemViewerViewModel;

        public IItemViewerViewModel ItemViewerViewModel
        {
            get { return _itemViewerViewModel; }
            set
            {
                if (ReferenceEquals(_itemViewerViewModel, value))
                    return;

                var oldValue = _itemViewerViewModel;
                OnItemViewerViewModelChanging(oldValue, value);
                if (oldValue != null)
                {
                    oldValue.CurrentChanging -= IItemViewerViewModel_OnCurrentChanging;
                    oldValue.NewObjectAdded -= OnNewObjectAdded;
                }
                _itemViewerViewModel = value;
                if (value != null)
                {
                    value.CurrentChanging += IItemViewerViewModel_OnCurrentChanging;
                    value.NewObjectAdded += OnNewObjectAdded;
                }
                DataContext = value;
            }
        }

        /// <summary>
        /// The item shown, or an empty Guid when none is.
        /// </summary>
        public Guid Guid => ItemViewerViewModel?.ItemVm?.Guid ?? Guid.Empty;

        protected virtual void OnItemViewerViewModelChanging(IItemViewerViewModel oldValue, IItemViewerViewModel newValue)
        {
        }

        protected virtual void IItemViewerViewModel_OnCurrentChanging(IItemViewModel oldVm, IItemViewModel newVm)
        {
        }

        protected virtual void FocusFirstField()
        {
            MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
        }

        private void OnNewObjectAdded(IReadOnlyCollection<IItemViewModel> items)
        {
            // The new item is shown only after the selection has moved to it.
            Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(FocusFirstField));
        }

        protected virtual void CleanupInternal()
        {
        }

        public void CleanUp()
        {
            ItemViewerViewModel = null;
            CleanupInternal();
        }
    }
}
