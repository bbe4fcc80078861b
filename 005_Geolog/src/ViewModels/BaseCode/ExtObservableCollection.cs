/*
 * Extends ObservableCollection with an event that asks listeners to re-apply filtering to a single
 * item, with no collection change raised.
 */
using System;
using System.Collections.ObjectModel;
using Geolog.Helpers.WeakEvents;

namespace Geolog.ViewModels.BaseCode
{
    public sealed class ExtObservableCollection<T> : ObservableCollection<T>
    {
        private readonly WeakEventImplAction<T> _refreshFilters = new WeakEventImplAction<T>();
        public event Action<T> RefreshFilters
        {
            add { _refreshFilters.AddSubscriber(value); }
            remove { _refreshFilters.RemoveSubscriber(value); }
        }

        public void RefreshFilter(T item)
        {
            _refreshFilters.Invoke(item);
        }
    }
    }
