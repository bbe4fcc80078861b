/*
 * Dialog for choosing a server connection: its view model is built from a connection collection,
 * and SaveData writes the edited values back into a collection. Because the password box has no
 * binding, its text is copied into the view model by hand. Opening the server or database
 * drop-down refills that list while the busy state is shown, and the text typed before opening is
 * put back afterwards.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Geolog.Helpers;
using Geolog.ViewModels.OptionsVm.Other;
using Geolog.Windows.BaseCode;

namespace Geolog.Windows
{
	/// <summary>
	/// Логика взаимодействия для ConnectToServerWnd.xaml
	/// </summary>
	internal sealed partial class ConnectToServerWnd: SaveStateDlg
	{
		public ConnectToServerWndVM ViewModel { get; private set; }

		public ConnectToServerWnd(Options.Other.Connections.ConnectionCollection collection)
		{
			// The view model is created before InitializeComponent, so it already exists while the
			// XAML loads.
			ViewModel = new ConnectToServerWndVM(collection);
			InitializeComponent();
		}

		public void SaveData(Options.Other.Connections.ConnectionCollection collection)
		{
			ViewModel.SaveData(collection);
		}

		/// <summary>
		/// PasswordBox offers no bindable text, so its value goes to the profile here.
		/// </summary>
		private void PasswordBox_OnPasswordChanged(object sender, RoutedEventArgs e)
		{
			// The comparison skips assigning a value the view model already holds.
			if (ViewModel.Password != PasswordBox.Password)
				ViewModel.Password = PasswordBox.Password;
		}

		private void OkBtn_OnClick(object sender, RoutedEventArgs e)
		{
			// Setting DialogResult on a modal dialog closes it.
			this.DialogResult = true;
		}

        private void ServerComboBox_OnDropDownOpened(object sender, EventArgs e)
        {
            var comboBox = (System.Windows.Controls.ComboBox)sender;
            comboBox.Focus();
            // Refilling the items can change the editable text, so the text is saved here and
            // restored after the fill.
            var currentText = comboBox.Text;

            using (new BusyStateHelper(true))
            {
                ViewModel.FillServersList();
			}

            comboBox.Text = currentText;
        }

        private void ComboBox_OnDropDownClosed(object sender, EventArgs e)
        {
            // Only while the dialog is still open, with no result set, focus moves back to the
            // previous element.
            if (DialogResult == null)
            {
                this.MoveFocus(
                    new TraversalRequest(FocusNavigationDirection.Previous));
            }
        }

        private void DataBaseComboBox_OnDropDownOpened(object sender, EventArgs e)
        {
            var comboBox = (System.Windows.Controls.ComboBox)sender;
            comboBox.Focus();
            var currentText = comboBox.Text;

            using (new BusyStateHelper(true))
            {
                ViewModel.FillDataBasesList();
			}
            
            comboBox.Text = currentText;
        }
	}
}
