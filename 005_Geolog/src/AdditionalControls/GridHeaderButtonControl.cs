using System.Windows.Controls;
using Geolog.Helpers;

namespace Geolog.AdditionalControls
{
    /// <summary>
    /// The button in the corner of a grid's header; it works on the grid's view of its rows.
    /// </summary>
    internal sealed class GridHeaderButtonControl : Button
    {
        public IExtendedListCollectionView ParentCollectionView { get; set; }
    }
}
