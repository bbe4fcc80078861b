/*
 * Dialog that shows the given lab data import conflicts as text, with OK setting DialogResult to
 * true.
 */
using System.Windows;
using Geolog.Windows.BaseCode;

namespace Geolog.Windows
{
	/// <summary>
	/// Логика взаимодействия для ImportLabDataConflictsWnd.xaml
	/// </summary>
	internal sealed partial class ImportLabDataConflictsWnd: BaseDlg
	{
		public ImportLabDataConflictsWnd(string conflictsText)
		{
			InitializeComponent();
			// The text is set after InitializeComponent, when ConflictsTextBox exists.
			ConflictsTextBox.Text = conflictsText;
		}

		private void OkButton_OnClick(object sender, RoutedEventArgs e)
		{
			this.DialogResult = true;
		}
	}
}
