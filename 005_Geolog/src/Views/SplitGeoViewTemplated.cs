/*
 * Lays a collection viewer and an item viewer into a three-cell grid, with the splitter in the
 * middle cell, as columns or rows depending on the stored settings. Setting either viewer reruns
 * Arrange, which rebuilds the grid from scratch and shows nothing until both viewers are
 * UIElements. Settings are looked up once and then cached, so SettingsKey must be set before the
 * second viewer is assigned. CleanUp writes the panels' current sizes back into those settings,
 * then cleans up the item viewer and empties the grid.
 */
using System.Windows;
using System.Windows.Controls;
using Geolog.AdditionalControls;
using Geolog.ViewModels.Locator;
using Options.UI;

namespace Geolog.Views
{
    /// <summary>
    /// A collection view and the view of its current item side by side or one above the other,
    /// with a splitter whose place and orientation are kept in the UI options under SettingsKey.
    /// </summary>
    internal sealed class SplitGeoViewTemplated : UserControl, ISupportCleanUp
    {
        private readonly Grid _grid = new Grid();
        /// <summary>
        /// PreviousAndNext makes a drag resize the two viewer cells on either side, not the
        /// splitter's own Auto cell.
        /// </summary>
        private readonly GridSplitter _splitter = new GridSplitter { ResizeBehavior = GridResizeBehavior.PreviousAndNext };
        private ICollectionViewer _collectionViewer;
        private IItemViewer _itemViewer;
        private ViewSettings _settings;

        public SplitGeoViewTemplated()
        {
            Content = _grid;
        }

        public string SettingsKey { get; set; }

        public ICollectionViewer CollectionViewer
        {
            get { return _collectionViewer; }
            set
            {
                _collectionViewer = value;
                Arrange();
            }
        }

        public IItemViewer ItemViewer
        {
            get { return _itemViewer; }
            set
            {
                _itemViewer = value;
                Arrange();
            }
        }

        /// <summary>
        /// Without a key the settings are a fresh instance that is never stored, so the splitter
        /// place is not kept between runs.
        /// </summary>
        private ViewSettings Settings
        {
            get
            {
                if (_settings != null)
                    return _settings;
                if (string.IsNullOrEmpty(SettingsKey))
                    return _settings = new ViewSettings();

                var views = VMLocator.GlobalStatic.Options.UI.Views;
                // A failed TryGetValue leaves _settings null, so the default is created and
                // registered under the key in the same step.
                if (!views.TryGetValue(SettingsKey, out _settings))
                    views[SettingsKey] = _settings = new ViewSettings();
                return _settings;
            }
        }

        private void Arrange()
        {
            // Everything is cleared first because each setter calls Arrange, so repeated calls
            // start from an empty grid and add each element only once.
            _grid.Children.Clear();
            _grid.RowDefinitions.Clear();
            _grid.ColumnDefinitions.Clear();

            var first = _collectionViewer as UIElement;
            var second = _itemViewer as UIElement;
            // Until both viewers are set the grid stays empty, with no rows or columns.
            if (first == null || second == null)
                return;

            var vertical = Settings.IsSplitterVertical;
            var position = Settings.SplitterPosition;
            // Star lengths split the space left after the splitter's Auto cell: a position of 30
            // gives 30* and 70*, so the first panel gets 30% of it.
            var firstLength = new GridLength(position, GridUnitType.Star);
            var secondLength = new GridLength(100 - position, GridUnitType.Star);
            if (vertical)
            {
                _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = firstLength });
                _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = secondLength });
                _splitter.Width = 5;
                // NaN resets the size fixed by the other orientation so the splitter can stretch
                // along the grid.
                _splitter.Height = double.NaN;
                _splitter.ResizeDirection = GridResizeDirection.Columns;
                _splitter.HorizontalAlignment = HorizontalAlignment.Center;
                _splitter.VerticalAlignment = VerticalAlignment.Stretch;
            }
            else
            {
                _grid.RowDefinitions.Add(new RowDefinition { Height = firstLength });
                _grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                _grid.RowDefinitions.Add(new RowDefinition { Height = secondLength });
                _splitter.Height = 5;
                _splitter.Width = double.NaN;
                _splitter.ResizeDirection = GridResizeDirection.Rows;
                _splitter.HorizontalAlignment = HorizontalAlignment.Stretch;
                _splitter.VerticalAlignment = VerticalAlignment.Center;
            }

            var index = 0;
            // Index 0, 1, 2 puts the collection viewer, the splitter and the item viewer in that
            // order.
            foreach (var element in new[] { first, _splitter, second })
            {
                if (vertical)
                    Grid.SetColumn(element, index++);
                else
                    Grid.SetRow(element, index++);
                _grid.Children.Add(element);
            }
        }

        /// <summary>
        /// The splitter's place as the first panel's share of both, in percent.
        /// </summary>
        private void SaveSplitterPosition()
        {
            double first, second;
            // The count check skips saving when Arrange returned early or when the definitions no
            // longer match the stored orientation.
            if (Settings.IsSplitterVertical && _grid.ColumnDefinitions.Count == 3)
            {
                first = _grid.ColumnDefinitions[0].ActualWidth;
                second = _grid.ColumnDefinitions[2].ActualWidth;
            }
            else if (!Settings.IsSplitterVertical && _grid.RowDefinitions.Count == 3)
            {
                first = _grid.RowDefinitions[0].ActualHeight;
                second = _grid.RowDefinitions[2].ActualHeight;
            }
            else
            {
                return;
            }

            // For panels 200 and 600 wide the position becomes 25; a zero sum (not laid out yet)
            // keeps the old value and avoids dividing by zero.
            if (first + second > 0)
                Settings.SplitterPosition = first * 100 / (first + second);
        }

        public void CleanUp()
        {
            // This runs before the grid is emptied, while the measured sizes still belong to the
            // layout that was shown.
            SaveSplitterPosition();
            _itemViewer?.ItemViewerViewModel?.CleanUp();
            (_itemViewer as ISupportCleanUp)?.CleanUp();
            _grid.Children.Clear();
        }
    }
}
