/*
 * Tracks what a table has selected and whether it is visible, for use by view models.
 * SelectionTrackData holds the raw selected list and a visibility flag, and calls its constructor
 * callbacks whenever either is assigned. It also raises NeedToSelectItem so a view can select an
 * item on request. SelectionTrackData<T> wraps one, filters its list to items of type T and
 * forwards visibility changes to a weak event. GridSelTrackData and GridSelectionTrackData<T>
 * instead read SelectedItems directly from an attached DataGrid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Geolog.Helpers.WeakEvents;

namespace Geolog.Helpers
{
    public sealed class SelectionTrackData
    {
        public event Action<object> NeedToSelectItem;
        private IList _selected;

        private readonly Action _selectionChangedHandler;
        private readonly Action _visibilityChanged;
        private bool _isTableVisible;

        public SelectionTrackData(Action selectionChangedHandler, Action visibilityChanged)
        {
            _selectionChangedHandler = selectionChangedHandler;
            _visibilityChanged = visibilityChanged;
        }

        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        public void SelectItem(object item)
        {
            if (NeedToSelectItem != null)
                NeedToSelectItem(item);
        }

        public bool IsTableVisible
        {
            get { return _isTableVisible; }
            set
            {
                // The callback runs on every assignment, even when the value is unchanged.
                _isTableVisible = value;
                if (_visibilityChanged != null)
                    _visibilityChanged();
            }
        }

        public IList Data
        {
            get { return _selected; }
            set
            {
                // The callback runs on every assignment of the list; changes made inside the same
                // list notify nothing.
                _selected = value;
                if (_selectionChangedHandler != null)
                    _selectionChangedHandler();
            }
        }
    }


    public sealed class SelectionTrackData<T>
    {
        public SelectionTrackData(Action selectionChangedHandler = null)
        {
            // The lambda reads the weak-event field at call time, so IsActiveChanged subscribers
            // are notified after each IsTableVisible assignment.
            SelectionRawData = new SelectionTrackData(selectionChangedHandler, () => _isActiveChanged.Invoke());
        }

        public SelectionTrackData SelectionRawData { get; }

        public bool IsActive { get { return SelectionRawData.IsTableVisible; } }

        private readonly WeakEventImplAction _isActiveChanged = new WeakEventImplAction();

        public event Action IsActiveChanged
        {
            add { _isActiveChanged.AddSubscriber(value); }
            remove { _isActiveChanged.RemoveSubscriber(value);}
        }

        public bool HasSelection
        {
            get { return Selected.Any(); }
        }

        /// <summary>
        /// OfType drops nulls and items that are not T, so Count can be lower than the raw list
        /// length; each property call enumerates the list again.
        /// </summary>
        public IEnumerable<T> Selected
        {
            get { return Data == null ? Enumerable.Empty<T>() : Data.OfType<T>(); }
        }

        public int Count
        {
            get { return Selected.Count(); }
        }

        public bool HasSingleSelection
        {
            get { return Selected.Count() == 1; }
        }

        public T SingleSelected
        {
            // First throws InvalidOperationException when nothing is selected, so check
            // HasSelection or HasSingleSelection beforehand; with several items it returns the
            // first.
            get { return Selected.First(); }
        }

        private IList Data
        {
            get { return  SelectionRawData.Data; }
        }

        public void SelectItem(T item)
        {
            SelectionRawData.SelectItem(item);
        }
    }

    public sealed class GridSelTrackData
    {
        public System.Windows.Controls.DataGrid Table { get; private set; }

        public void SetDataGrid(System.Windows.Controls.DataGrid table)
        {
            Table = table;
        }

        public IList Data
        {
            // Reads the grid's SelectedItems on every call, so the result follows the grid without
            // any notification; it is null until SetDataGrid is given a grid.
            get { return Table == null ? null : Table.SelectedItems; }
        }
    }

    public sealed class GridSelectionTrackData<T>
    {
        public GridSelectionTrackData()
        {
            SelectionData = new GridSelTrackData();
        }

        public GridSelTrackData SelectionData { get;}

        public bool HasSelection
        {
            get { return Selected.Any(); }
        }

        public IEnumerable<T> Selected
        {
            get { return SelectionData.Data == null ? Enumerable.Empty<T>() : SelectionData.Data.OfType<T>(); }
        }

        public int Count
        {
            get { return Selected.Count(); }
        }

        public bool HasSingleSelection
        {
            get { return Selected.Count() == 1; }
        }

        public T SingleSelected
        {
            get { return Selected.First(); }
        }
    }
}
