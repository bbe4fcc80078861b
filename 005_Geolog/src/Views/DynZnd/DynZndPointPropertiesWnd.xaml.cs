using System.Windows;

namespace Geolog.Views.DynZnd
{
    /// <summary>
	/// Interaction logic for DynZndPointPropertiesWnd.xaml
	/// </summary>
    internal sealed partial class DynZndPointPropertiesWnd
	{
        /// <summary>
        /// Конструктор
        /// </summary>
        public DynZndPointPropertiesWnd()
		{
			InitializeComponent();
		}

        /// <summary>
        /// отмена
        /// </summary>
        /// <param name="sender">Объект</param>
        /// <param name="e">Параметр</param>
        private void CancelButton_Execute(object sender, RoutedEventArgs e)
        {
            // For a window opened with ShowDialog, setting DialogResult already closes it and
            // returns false to the caller; Close keeps the path explicit.
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// Ok
        /// </summary>
        /// <param name="sender">Объект</param>
        /// <param name="e">Параметр</param>
        private void Ok_Execute(object sender, RoutedEventArgs e)
        {
            // The caller reads true from ShowDialog and only then should take the value from
            // DepthFromName.
            DialogResult = true;
            Close();
        }

    }
}
