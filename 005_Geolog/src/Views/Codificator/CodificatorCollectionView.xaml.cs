/*
 * A grid-based collection view for codificator items; its base class is handed a new
 * CodificatorPropsView whenever it asks for a properties view.
 */
using System.Windows.Controls;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.ViewModels.Codificator;

namespace Geolog.Views.Codificator
{
	/// <summary>
	///     Interaction logic for CodificatorCollectionView.xaml
	/// </summary>
	internal sealed partial class CodificatorCollectionView : BaseCollectionView<CodificatorCollectionVM>
	{

		public CodificatorCollectionView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Each call builds a fresh properties view rather than reusing one.
		/// </summary>
		protected override IItemViewer CreatePropsView()
		{
			return new CodificatorPropsView();
		}
	}
}
