/*
 * Dialog for choosing a GESN number from a two-level category tree. The tree is built on opening,
 * and any child node whose Category equals the view model's current NumberGesn is selected with
 * its parent expanded. Typing in the search box replaces the displayed tree with the search
 * result, selecting a node with a non-blank Category writes it to the view model, and OK closes
 * only once a number is set.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Geolog.Helpers;
using Geolog.ViewModels.Classificator;
using Geolog.ViewModels.Iges;
using Geolog.Windows.BaseCode;

namespace Geolog.Views.Ige
{
    [SuppressMessage("ReSharper", "RedundantExtendsListEntry")]
    internal sealed partial class NumberGesnDialogView : SaveStateDlg
    {
        private GesnTree gesnTree;

        public NumberGesnDialogView(NumberGesnDialogViewModel viewModel)
        {
            // Set first because the pre-selection loop below reads ViewModel.NumberGesn.
            ViewModel = viewModel;
            this.InitializeComponent();
            gesnTree = new GesnTree();
            var collection = gesnTree.CreateCollection();
            // Only top-level nodes and their direct children are checked; for example, a current
            // number matching a child of the second group expands that group and selects that
            // child.
            foreach (GesnNode node in collection)
            {
                foreach (var child in node.Nodes)
                {
                    if (child.Category == ViewModel.NumberGesn)
                    {
                        node.IsExpanded = true;
                        child.IsSelected = true;
                    }
                }
            }
            treeView.ItemsSource = collection;
        }

        public NumberGesnDialogViewModel ViewModel { get; private set; }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            if (ViewModel.NumberGesn == null)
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
            // The whole tree is swapped for the search result on each keystroke, so the opening
            // pre-selection is not reapplied to the filtered nodes.
            treeView.ItemsSource = gesnTree.Find(textBox.Text);
        }

        private void treeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var item = treeView.SelectedItem as GesnNode;
            // Group nodes without a Category leave the previous number in place, so clicking a
            // heading does not clear the choice.
            if (item != null && !string.IsNullOrWhiteSpace(item.Category))
            {
                ViewModel.NumberGesn = item.Category;
            }
        }
    }
}
