/*
 * Shows a sort button that opens its context menu below itself when clicked, and uses one flag to
 * hide either the soil or the water menu items.
 */
using System.Windows;
using System.Windows.Controls;
using Button = System.Windows.Controls.Button;
using UserControl = System.Windows.Controls.UserControl;

namespace Geolog.Views.Probes
{
    internal partial class SortMenuButtonControl : UserControl
    {
        public SortMenuButtonControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The setter only ever collapses items and never restores them, so setting true and then
        /// false hides all three.
        /// </summary>
        public bool IsSoilProbes
        {
            set
            {
                if (value)
                {
                    this.Water1MenuItem.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.Soil1MenuItem.Visibility = Visibility.Collapsed;
                    this.Soil2MenuItem.Visibility = Visibility.Collapsed;
                }
            }
        }

        private void SortButton_OnClick(object sender, RoutedEventArgs e)
        {
            var b = (Button)sender;
            b.ContextMenu.IsEnabled = true;
            // The target and placement are set before the menu is opened, so the menu drops below
            // the clicked button.
            b.ContextMenu.PlacementTarget = b;
            b.ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
            b.ContextMenu.IsOpen = true;
        }
    }
}
