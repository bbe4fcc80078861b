/*
 * Exposes the collection view model an implementer holds.
 */
using Geolog.Helpers.Messages;
using Geolog.ViewModels.BaseCode;

namespace Geolog.AdditionalControls
{
    internal interface ICollectionViewer
    {
        ICollectionViewModel ViewModel { get; }
    }
}
