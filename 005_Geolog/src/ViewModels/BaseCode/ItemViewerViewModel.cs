/*
 * Exposes one item view model taken from a collection view model, either fixed for a separate
 * window or following the collection's selection. When following, the constructor takes the
 * collection's Current and subscribes to ObjectAdded and SelectionChanged. Each selection change
 * asks a selection helper for a single or group-editing item and stores it through ItemVm, whose
 * setter raises CurrentChanging with the old and new items before switching. CleanUp removes both
 * subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using GalaSoft.MvvmLight;
using Geolog.Helpers;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.Probes;
using Fasterflect;

namespace Geolog.ViewModels.BaseCode
{
    internal sealed class ItemViewerViewModel : ViewModelBase, IItemViewerViewModel
    {
        private readonly WeakEventImplAction<IReadOnlyCollection<IItemViewModel>> _newObjectAddedHandler
            = new WeakEventImplAction<IReadOnlyCollection<IItemViewModel>>();

        private readonly WeakEventImplAction<IItemViewModel, IItemViewModel> _currentChangingHandler
            = new WeakEventImplAction<IItemViewModel, IItemViewModel>();

        private readonly ICollectionViewModel _colVm;
        private readonly bool _separateWnd;
        private IItemViewModel _itemVm;
        private readonly ItemViewerSelectionHelper _itemViewerSelectionHelper;

        public ItemViewerViewModel(ICollectionViewModel collectionVm, 
            bool separateWnd, 
            IItemViewModel itemVM = null,
            bool needGroupEditing = false)
        {
            // Soil-probe collections get their own selection helper subclass; the needGroupEditing
            // flag goes to whichever helper is built.
            if (collectionVm is SoilProbeCollectionVM)
            {
                _itemViewerSelectionHelper = new SoilProbeItemViewerSelectionHelper(collectionVm, needGroupEditing);
            }
            else
            {
                _itemViewerSelectionHelper = new ItemViewerSelectionHelper(collectionVm, needGroupEditing);
            }
            _colVm = collectionVm;
            _separateWnd = separateWnd;
            // A separate window keeps the given item, possibly null, and does not follow the
            // collection.
            if (separateWnd)
            {
                _itemVm = itemVM;
                return;
            }

            // Setting the field directly raises no CurrentChanging or property notifications for
            // the initial item.
            _itemVm = collectionVm.Current;
            _colVm.ObjectAdded += ColVmOnObjectAdded;
            _colVm.SelectionChanged += ColVM_OnSelectionChanged;
        }

        private void ColVM_OnSelectionChanged()
        {
            ItemVm = _itemViewerSelectionHelper.GetGroupOrSingleEditingItemVM();
            RaisePropertySelectionChanged();
            // An UpdateBindingsVM item refreshes its own bindings. Any other item gets one more
            // ItemVM notification, since the ItemVm setter notifies only when the item actually
            // changed.
            if (_itemVm is UpdateBindingsVM hasUpdateBindingsVm)
            {
                hasUpdateBindingsVm.UpdateBindings();
            }
            else
            {
                RaisePropertyChanged(PropertyNames.ItemVM);
            }
        }

        public void RaisePropertySelectionChanged()
        {
            RaisePropertyChanged(PropertyNames.HasSingleSelection);
        }

        private void ColVmOnObjectAdded(IReadOnlyCollection<IItemViewModel> values)
        {
            // Relays the collection's added items to this view model's NewObjectAdded subscribers.
            _newObjectAddedHandler.Invoke(values);
        }

        public event Action<IReadOnlyCollection<IItemViewModel>> NewObjectAdded
        {
            add { _newObjectAddedHandler.AddSubscriber(value); }
            remove { _newObjectAddedHandler.RemoveSubscriber(value); }
        }

        public bool IsCurrentAvailable
        {
            get { return ItemVm != null; }
        }

        /// <summary>
        /// A separate window always counts as single selection; otherwise the collection decides.
        /// </summary>
        public bool HasSingleSelection => _separateWnd || _colVm.HasSingleSelection;

        public IItemViewModel ItemVm
        {
            get { return _itemVm; }
            private set
            {
                // Reference equality on the interface stops repeat notifications and
                // CurrentChanging when the same item is set again.
                if (_itemVm == value)
                {
                    return;
                }
                // Subscribers receive the old item while _itemVm still holds it, so they can act
                // before the switch.
                _currentChangingHandler.Invoke(_itemVm, value);

                _itemVm = value;
                RaisePropertyChanged(PropertyNames.ItemVM);
                RaisePropertyChanged(PropertyNames.IsCurrentAvailable);
            }
        }

        public event Action<IItemViewModel, IItemViewModel> CurrentChanging
        {
            add { _currentChangingHandler.AddSubscriber(value); }
            remove { _currentChangingHandler.RemoveSubscriber(value); }
        }

        public void CleanUp()
        {
            _colVm.SelectionChanged -= ColVM_OnSelectionChanged;
            _colVm.ObjectAdded -= ColVmOnObjectAdded;
        }

        internal static class PropertyNames
        {
            public static string ItemVM { get; private set; } = CommonHelpers.GetTypePropertyName<ItemViewerViewModel>(i => i.ItemVm);
            /// <summary>
            /// NestedCaption is a dotted path to the item's Caption, usable as a nested property
            /// name.
            /// </summary>
            public static string NestedCaption { get; private set; } = ItemVM + "." + BaseValidationVM.BaseValidationVMPropertyNames.Caption;
            public static string IsCurrentAvailable { get; private set; } = CommonHelpers.GetTypePropertyName<ItemViewerViewModel>(i => i.IsCurrentAvailable);
            public static string HasSingleSelection { get; private set; } = CommonHelpers.GetTypePropertyName<ItemViewerViewModel>(i => i.HasSingleSelection);
        }
    }
}
