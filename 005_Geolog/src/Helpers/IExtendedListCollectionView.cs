/*
 * Extends ICollectionView with events that ask listeners to bring an item into view, refresh, or
 * sort alphanumerically by named keys with flags. It also adds a custom comparer, a setter that
 * suppresses current-changed notices, and a Sort with an optional direction and a multi flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Geolog.Helpers
{
    public interface IExtendedListCollectionView : ICollectionView
    {
        event Action<object> EnsureIsInView;

        event Action RefreshView;

        event Action<List<ExtendedKeyvaluePair<string, bool>>> AlphaNumSorting;

        IComparer CustomSort { get; set; }

        bool SupressNotifyCurrentChanged { set; }

        void Sort(string name, ListSortDirection? dir, bool multi);
    }
}
