/*
 * Contract for a view model over a collection of item view models. It covers loading changes from
 * the model, the current item and the selection, duplication, deletion by selection or by Guid,
 * creation of an empty item, validation state, error counts and context actions. Events report
 * modification, added objects, selection changes and grouped property changes that carry the
 * sender with its event arguments. RaiseOldNewValuePropertiesGroupChanged is the method that
 * raises the last of these.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Geolog.AdditionalControls;
using Geolog.ViewModels.Helpers;

namespace Geolog.ViewModels.BaseCode
{
    public interface ICollectionViewModel : ISupportCleanUp
    {
        IReadOnlyCollection<IItemViewModel> LoadChangesFromModel(bool refreshExisting = true);

        void RaiseIsModifiedAndCaptionChangedForAllObjects();

        int Count { get; }

        IItemViewModel Current { get; }

        void RaiseUIProperties();

        IItemViewModel DuplicateItems(IEnumerable<IItemViewModel> viewModels, string duplicateText);

        event Action Modified;

        event Action<IReadOnlyCollection<IItemViewModel>> ObjectAdded;

        event Action SelectionChanged;

        string Caption { get; }

        bool HasChanges { get; }

        bool Isvalid { get; }

        int ErrorCount { get; }

        void RaiseStateChanged();

        void CheckAllObjectsForErrors();

        IEnumerable<ContextActionVM> ContextActions { get; }

        bool CanDelete();

        void DeleteSelectedItems();

        /// <summary>
        /// Deleting by Guid returns a bool result, while DeleteSelectedItems returns nothing.
        /// </summary>
        bool Delete(Guid guid);

        bool HasSelectedItems { get; }

        bool HasSingleSelection { get; }

        IEnumerable<IItemViewModel> GetSelectedItems();

        IItemViewModel CreateEmptyVM();

        void OnObjectsAdded(IReadOnlyCollection<IItemViewModel> addedVMs);

        event Action<IEnumerable<Tuple<object, PropertyChangedEventArgs>>> OldNewValuePropertiesGroupChanged;

        void RaiseOldNewValuePropertiesGroupChanged(IEnumerable<Tuple<object, PropertyChangedEventArgs>> e);
    }
}
