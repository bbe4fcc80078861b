/*
 * Marks duplicates in a view model collection by testing each pair of items once and OR-ing the
 * found flags onto both items. CheckAllItemsWarnings first clears existing flags. It runs
 * synchronously for fewer than 500 items and otherwise on a background task whose token is
 * cancelled by the next call. Subclasses extend the pairwise test by overriding CheckWarnings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommonModel;
using Geolog.ViewModels.BaseCode;
using Sybedor.Common;

namespace Geolog.ViewModels.Helpers.WarningsChecking
{
    internal class WarningCheckHelper<TItem, TItemVm>
        where TItem : SyncObject, IGeoSyncObject, INamedObject, new()
        where TItemVm : BaseItemVM<TItem>
    {
        private readonly ExtObservableCollection<TItemVm> _vmCollection;
        private readonly WarningsTypes _possibleWarnings;
        

        /// <summary>
        /// currentNum is one past the reference item. For a count of 3, call 1 compares item 0 with
        /// items 1 and 2, and call 2 compares item 1 with item 2.
        /// </summary>
        private void CheckItemWarnings(int currentNum, IReadOnlyList<TItemVm> vmCollection, ref CancellationToken? token)
        {
            var firstItem = vmCollection[currentNum - 1];
            var firstWarning = WarningsTypes.None;

            for (var j = currentNum; j < vmCollection.Count; j++)
            {
                if (token != null && token.Value.IsCancellationRequested)
                {
                    return;
                }

                var lastItem = vmCollection[j];

                // "Already marked" means every possible flag is set; items with only some flags
                // are still compared.
                if (lastItem.WarningType == _possibleWarnings) continue; //проверяем только те, что ещё не помечены как warning-ные

                var warning = CheckWarnings(firstItem, lastItem);

                if (warning != WarningsTypes.None)
                {
                    lastItem.WarningType |= warning;
                    firstWarning = firstWarning | warning;
                }
            }

            // The reference item receives the union of every flag found against later items.
            firstItem.WarningType |= firstWarning;
        }

        /// <summary>
        /// A name match needs both data objects and a non-empty name. Pairs where either item has
        /// an imagine type are never reported.
        /// </summary>
        protected virtual WarningsTypes CheckWarnings(TItemVm firstItem, TItemVm currentItem)
        {
            if (firstItem != null && currentItem != null
                && firstItem.DataObject != null && currentItem.DataObject != null
                && !String.IsNullOrEmpty(firstItem.DataObject.Name)
                && firstItem.DataObject.Name == currentItem.DataObject.Name)
            {
                if (firstItem.IsImagineType() || currentItem.IsImagineType())
                {
                    return WarningsTypes.None;
                }

                return WarningsTypes.SameName;
            }

            return WarningsTypes.None;
        }

        /// <summary>
        /// Starts at 1, so a collection with 0 or 1 items produces no work.
        /// </summary>
        private void CheckAllItemsWarningsInternal(CancellationToken? token = null)
        {
            for (var i = 1; i < _vmCollection.Count; i++)
            {
                if (token != null && token.Value.IsCancellationRequested)
                {
                    return;
                }
                CheckItemWarnings(i, _vmCollection, ref token);
            }
        }

        public WarningCheckHelper(ExtObservableCollection<TItemVm> vmCollection, WarningsTypes? possibleWarnings = null)
        {
            _vmCollection = vmCollection;
            // Without an explicit set, only SameName counts as the full set of warnings.
            _possibleWarnings = possibleWarnings ?? WarningsTypes.SameName;
        }

        /// <summary>
        /// Cancellation source of the running background check; the continuation resets it to null.
        /// </summary>
        private CancellationTokenSource _lastTaskCancelation;
        public void CheckAllItemsWarnings()
        {
            if (_lastTaskCancelation != null)
            {
                _lastTaskCancelation.Cancel();
            }

            // Flags are cleared on the calling thread before rechecking, so items that are no
            // longer duplicates lose their mark.
            foreach (var vm in _vmCollection.Where(vm => vm.HasWarnings))
            {
                vm.WarningType = WarningsTypes.None;
            }

            if (_vmCollection.Count < 500)
            {
                CheckAllItemsWarningsInternal();
            }
            else
            {
                if (_lastTaskCancelation != null)
                {
                    _lastTaskCancelation.Cancel();
                }

                _lastTaskCancelation = new CancellationTokenSource();
                var token = _lastTaskCancelation.Token;
                // The same token is passed to the task, to the loop inside it and to the
                // continuation.
                Task.Run(() =>
                {
                    CheckAllItemsWarningsInternal(token);
                }, token).ContinueWith(task =>
                {
                    _lastTaskCancelation = null;
                }, token);
            }
        }
    }
}
