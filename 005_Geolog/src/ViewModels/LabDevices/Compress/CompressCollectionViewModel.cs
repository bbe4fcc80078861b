/*
 * Adapts a CompressTareCollection to the shared collection view model base. It provides the tab
 * caption and wraps each CompressTare in a CompressViewModel linked back to this collection.
 */
using Geolog.ViewModels.BaseCode;
using Sybedor.LabDevices.Compress;

namespace Geolog.ViewModels.LabDevices.Compress
{
	public sealed class CompressCollectionViewModel
		: BaseCollectionVM<CompressTare, CompressViewModel, CompressTareCollection>
	{
		public CompressCollectionViewModel(CompressTareCollection modelColl)
			: base(modelColl)
		{ }

		protected override string GetTabCaption() => "Компрессионные приборы";

		protected override CompressViewModel CreateViewModel(CompressTare dataItem) 
			=> new CompressViewModel(dataItem, this);
	}
}
