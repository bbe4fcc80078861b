/*
 * View model behind an item viewer: it exposes the item view model shown, availability and
 * single-selection flags, an event for added objects, and an event for current-item changes that
 * carries two item view models.
 */
using System;
using System.Collections.Generic;
using CommonModel;

namespace Geolog.ViewModels.BaseCode
{
    public interface IItemViewerViewModel
    {
        IItemViewModel ItemVm { get; }

        bool IsCurrentAvailable { get; }

        bool HasSingleSelection { get; }

        void RaisePropertySelectionChanged();

        event Action<IReadOnlyCollection<IItemViewModel>> NewObjectAdded;

        event Action<IItemViewModel, IItemViewModel> CurrentChanging;

        void CleanUp();
    }
}
