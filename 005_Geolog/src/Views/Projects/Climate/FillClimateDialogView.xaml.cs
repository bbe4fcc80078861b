/*
 * Modal dialog for picking a city and its climate from a country tree. The constructor builds the
 * tree, expands each top node holding the view model's current city and selects that city. Typing
 * in the text box replaces the tree's source with search results. Choosing a node that carries a
 * climate copies its name and climate into the view model, and OK closes with a true result only
 * once a city is set.
 */
using System.Windows;
using System.Windows.Controls;
using Geolog.Helpers;
using Geolog.ViewModels.Projects.Climate;
using Geolog.Windows.BaseCode;

namespace Geolog.Views.Projects.Climate
{
    /// <summary>
    /// Логика взаимодействия для FillClimateDialogView.xaml
    /// </summary>
    internal sealed partial class FillClimateDialogView
    {
        private ClimateCountryTree ClimateCountryTree { get; }
        public FillClimateDialogView(ClimateDialogViewModel viewModel)
        {
            ViewModel = viewModel;
            InitializeComponent();
            ClimateCountryTree = new ClimateCountryTree();
            var source = ClimateCountryTree.CreateCollection();
            // Only direct children of each top node are compared with ViewModel.City. Every match
            // is selected and its parent expanded; no match changes nothing.
            foreach (var n in source)
            {
                foreach (var ni in n.Nodes)
                {
                    if (ni.Name != ViewModel.City )
                        continue;
                    n.IsExpanded = true;
                    ni.IsSelected = true;
                }
            }
            TreeView.ItemsSource = source;
        }

        public ClimateDialogViewModel ViewModel { get; private set; }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            // Without a city the dialog stays open and shows an error message.
            if (ViewModel.City == null)
            {
                MsgSender.Error(Properties.Resources.GesnNumberNotSelected);
                return;
            }
            DialogResult = true;
            Close();
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            var textBox = (TextBox)sender;
            // Each text change replaces the tree's items with what ClimateCountryTree.Find returns
            // for the current text.
            TreeView.ItemsSource = ClimateCountryTree.Find(textBox.Text);
        }

        private void treeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var node = TreeView.SelectedItem as ClimateNode;
            // Selecting a region node (it holds no climate) or clearing the selection leaves the
            // last chosen city and climate in place.
            if (node == null || string.IsNullOrWhiteSpace(node.Name) || node.Climat == null)
            {
                return;
            }

            ViewModel.City = node.Name;
            ViewModel.Climat = node.Climat;

        }
    }
}
