namespace Geolog.Views.DynZnd
{
    /// <summary>
	/// Interaction logic for DynZndSandStatistics.xaml
	/// </summary>
	internal partial class DynZndSandStatistics
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		public DynZndSandStatistics()
		{
			// Builds the empty UserControl declared in the XAML; the view has no code-behind logic
			// of its own.
			InitializeComponent();
		}
    }
}
