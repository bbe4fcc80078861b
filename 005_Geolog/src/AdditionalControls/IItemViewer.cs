/*
 * Pairs a settable item viewer view model with a Guid for the viewer.
 */
using System;
using Geolog.ViewModels.BaseCode;

namespace Geolog.AdditionalControls
{
    public interface IItemViewer
    {
        IItemViewerViewModel ItemViewerViewModel { get; set; }

        Guid Guid { get; }
    }
}
