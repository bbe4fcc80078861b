/*
 * Extends the WPF ListCollectionView with multi-column sorting through AlphanumComparator and a
 * snapshot filter mode that is used when AutoFilter is off. The source collection's RefreshFilters
 * event re-sorts and re-filters single items. CurrentChanged can be held back and released once.
 * Refreshes, sort changes and scroll-into-view requests go out through weak events. In snapshot
 * mode the Filter setter records which items passed. FilterInternal then keeps using that set, and
 * OnCollectionChanged keeps it in step with adds, removes and resets.
 */
using Geolog.Helpers.Exceptions;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.BaseCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;

namespace Geolog.Helpers
{
    public sealed class ExtendedListCollectionView<T> : ListCollectionView, IExtendedListCollectionView, IEnumerable<T>
    {
        /// <summary>
        /// Set only when the source list is an ExtObservableCollection&lt;T&gt;; otherwise it stays
        /// null and RefreshFilters is never hooked.
        /// </summary>
        private readonly ExtObservableCollection<T> _extColl;

        /// <summary>
        /// True only while the CustomSort setter assigns the base sort. This stops the refresh
        /// raised by that re-sort from rebuilding the snapshot or re-editing items.
        /// </summary>
        private bool _isCustomSort;
        private bool _supressNotifyCurrentChanged;
        private readonly WeakEventImplAction _endSupressNotifyCurrentChanged;

        private readonly WeakEventImplAction _refreshViewImpl;

        /// <summary>
        /// Items that passed the filter when it was last set with AutoFilter off; null while the
        /// filter is being applied.
        /// </summary>
        private ArrayList _lastFilteredItems;

        private Predicate<object> _userDefinedPredicate;


        /// <summary>
        /// Swallowed while SupressNotifyCurrentChanged is on.
        /// </summary>
        protected override void OnCurrentChanged()
        {
            if (!_supressNotifyCurrentChanged)
            {
                base.OnCurrentChanged();
            }
        }

        public ExtendedListCollectionView(IList list) : base(list)
        {
            _ensureIsInView = new WeakEventImplAction<object>();
            _extColl = list as ExtObservableCollection<T>;
            if (_extColl != null)
                _extColl.RefreshFilters += ExtObservableCollection_OnRefreshFilters;
            _sortCols = new List<ExtendedKeyvaluePair<string, bool>>();
            _refreshViewImpl = new WeakEventImplAction();
            _alphaNumSorting = new WeakEventImplAction<List<ExtendedKeyvaluePair<string, bool>>>();
            _endSupressNotifyCurrentChanged = new WeakEventImplAction();

            AutoFilter = true;
        }

        /// <summary>
        /// Detaches from RefreshFilters, as DetachFromSourceCollection also does.
        /// </summary>
        public void CleanUp()
        {
            if (_extColl != null)
                _extColl.RefreshFilters -= ExtObservableCollection_OnRefreshFilters;
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            // Added items join the snapshot before the base call. Otherwise the base would run
            // them through FilterInternal, find them missing from a snapshot now smaller than the
            // source, and reject them.
            if (AutoFilter == false && _lastFilteredItems != null && args.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var newObject in args.NewItems)
                {
                    _lastFilteredItems.Add(newObject);
                }
            }
            base.OnCollectionChanged(args);
            if (AutoFilter == false)
            {
                if (_lastFilteredItems != null)
                {
                    switch (args.Action)
                    {
                        case NotifyCollectionChangedAction.Add:
                            // Added items already joined the frozen set before the base call.
                            break;
                        // Removed items leave the snapshot after the base has processed the
                        // removal.
                        case NotifyCollectionChangedAction.Remove:
                            foreach (var oldObject in args.OldItems)
                            {
                                _lastFilteredItems.Remove(oldObject);
                            }
                            break;
                        case NotifyCollectionChangedAction.Reset:
                            // A Reset outside a sort rebuilds the snapshot by reassigning the
                            // stored predicate through the Filter setter.
                            if (_isCustomSort == false)
                                Filter = _userDefinedPredicate;
                            break;

                    }
                }
            }
        }



        /// <summary>
        /// Re-evaluates one changed item: EditItem followed by CommitEdit makes the view re-apply
        /// filter and sort to it. An edit open on another item is committed first. If this item is
        /// the one being edited, committing suffices.
        /// </summary>
        private void ExtObservableCollection_OnRefreshFilters(T item)
        {
            if (_isCustomSort) return;

            if (IsEditingItem)
            {
                if (CurrentEditItem == (object)item)
                {
                    //если редактируемый объект совпадает с тем, что пришёл, то просто "перезавершаем" редактирование.
                    CommitEdit();
                    return;
                }
                CommitEdit();
            }
            EditItem(item);
            CommitEdit();
        }



        public new IComparer CustomSort
        {
            get { return base.CustomSort; }
            set
            {
                // The flag brackets the base assignment, which refreshes the view. AlphaNumSorting
                // subscribers then get the comparer's column list, or an empty list for any other
                // comparer or null. Assignments through a ListCollectionView reference reach the
                // base property directly and skip both.
                _isCustomSort = true;
                base.CustomSort = value;
                _isCustomSort = false;
                _alphaNumSorting.Invoke((value as AlphanumComparator)?.SortCols ?? new List<ExtendedKeyvaluePair<string, bool>>());
            }
        }

        public bool SupressNotifyCurrentChanged
        {
            get { return _supressNotifyCurrentChanged; }
            set
            {
                if (_supressNotifyCurrentChanged == value) return;
                _supressNotifyCurrentChanged = value;
                // Switching off raises the held-back CurrentChanged once, then
                // EndSupressNotifyCurrentChanged; switching on raises nothing.
                if (!value)
                {
                    OnCurrentChanged();
                    _endSupressNotifyCurrentChanged.Invoke();
                }
            }
        }

        public event Action EndSupressNotifyCurrentChanged
        {
            add => _endSupressNotifyCurrentChanged.AddSubscriber(value);
            remove => _endSupressNotifyCurrentChanged.RemoveSubscriber(value);
        }

        public event Action RefreshView
        {
            add => _refreshViewImpl.AddSubscriber(value);
            remove => _refreshViewImpl.RemoveSubscriber(value);
        }


        protected override void RefreshOverride()
        {
            base.RefreshOverride();
            // RefreshView fires after every full refresh of the base view.
            _refreshViewImpl.Invoke();
        }


        public override void DetachFromSourceCollection()
        {
            if (_extColl != null)
                _extColl.RefreshFilters -= ExtObservableCollection_OnRefreshFilters;
            base.DetachFromSourceCollection();
        }


        public override Predicate<object> Filter
        {
            set
            {
                if (AutoFilter)
                {
                    base.Filter = value;
                }
                else
                {
                    // The snapshot is dropped first so FilterInternal uses the predicate during
                    // the base refresh. It is then retaken from InternalList, which holds just the
                    // passing items.
                    _lastFilteredItems = null;
                    _userDefinedPredicate = value;
                    base.Filter = FilterInternal;
                    _lastFilteredItems = new ArrayList(InternalList);
                }
            }
        }


        /// <summary>
        /// Defaults to true and is read only inside this class, choosing plain filtering or
        /// snapshot mode.
        /// </summary>
        public bool AutoFilter { private get; set; }


        private bool FilterInternal(object item)
        {
            // While the snapshot and the source differ in size, snapshot membership decides. When
            // they match, the stored predicate decides, and a null predicate admits every item.
            if ((_lastFilteredItems != null) && (_lastFilteredItems.Count != SourceCollection.Cast<object>().Count()))
                return _lastFilteredItems.Contains(item);
            return (_userDefinedPredicate == null) || _userDefinedPredicate(item);
        }


        private readonly List<ExtendedKeyvaluePair<string, bool>> _sortCols;

        //обработчик добавления кол-сортировки
        public event Action<List<ExtendedKeyvaluePair<string, bool>>> AlphaNumSorting
        {
            add => _alphaNumSorting.AddSubscriber(value);
            remove => _alphaNumSorting.RemoveSubscriber(value);
        }

        private readonly WeakEventImplAction<List<ExtendedKeyvaluePair<string, bool>>> _alphaNumSorting;

        /// <summary>
        /// Builds the column list. Without multi, a new direction replaces all columns; with multi,
        /// the column is appended or updated in place. A null dir removes that column, or all
        /// columns without multi. Example: [A asc] then Sort("B", Descending, true) gives [A asc, B
        /// desc], and with multi false gives [B desc].
        /// </summary>
        public void Sort(string name, ListSortDirection? dir, bool multi)
        {
            var col = _sortCols.Find(item => item.Key == name);
            if (dir != null)
            {
                if (col == null)//добавляем в сортировку новый столбец
                {
                    col = new ExtendedKeyvaluePair<string, bool>(name, dir == ListSortDirection.Ascending);

                    if (!multi)
                        _sortCols.Clear();

                    _sortCols.Add(col);
                }
                else
                {
                    col.Value = (dir == ListSortDirection.Ascending);

                    if (!multi)
                    {
                        _sortCols.Clear();
                        _sortCols.Add(col);
                    }
                }
            }
            else
            {
                if (multi)
                    _sortCols.Remove(col); //если выбрали без dir, то удаляем
                else
                    _sortCols.Clear();
            }

            // An empty list clears the custom sort rather than installing a comparer that ties
            // every pair.
            CustomSort = (_sortCols.Count == 0) ? null : new AlphanumComparator(_sortCols);
        }

        #region Implementation of IEnumerable<T>

        /// <summary>
        /// Yields the view's entries in view order, skipping any that are not T.
        /// </summary>
        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            var enumerator = GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (enumerator.Current is T) 
                    yield return (T)enumerator.Current;
            }
        }

        #endregion

        private readonly WeakEventImplAction<object> _ensureIsInView;
        public event Action<object> EnsureIsInView
        {
            add => _ensureIsInView.AddSubscriber(value);
            remove => _ensureIsInView.RemoveSubscriber(value);
        }

        /// <summary>
        /// Only raises EnsureIsInView with the item; subscribers decide what to do.
        /// </summary>
        public void EnsureItemIsInView(T item)
        {
            _ensureIsInView.Invoke(item);
        }
    }
}
