/*
 * Adapts a TigelTareCollection to the shared collection view model base. It gives the tab caption
 * and wraps each TigelTare in a TigelViewModel linked back here.
 */
using Geolog.ViewModels.BaseCode;
using Sybedor.LabDevices.Tigel;

namespace Geolog.ViewModels.LabDevices.Tigel
{
	public sealed class TigelCollectionViewModel
		: BaseCollectionVM<TigelTare, TigelViewModel, TigelTareCollection>
	{
		public TigelCollectionViewModel(TigelTareCollection modelColl)
			: base(modelColl)
		{ }

		protected override string GetTabCaption() => "Тигли";

		protected override TigelViewModel CreateViewModel(TigelTare dataItem) 
			=> new TigelViewModel(dataItem, this);
	}
}
