/*
 * Adapts a PycnometerTareCollection to the shared collection view model base. It supplies the tab
 * caption and wraps each PycnometerTare in a PycnometerViewModel linked back to this collection.
 */
using Geolog.ViewModels.BaseCode;
using Sybedor.LabDevices.Pycnometer;

namespace Geolog.ViewModels.LabDevices.Pycnometer
{
	public sealed class PycnometerCollectionViewModel
		: BaseCollectionVM<PycnometerTare, PycnometerViewModel, PycnometerTareCollection>
	{
		public PycnometerCollectionViewModel(PycnometerTareCollection modelColl)
			: base(modelColl)
		{ }

		protected override string GetTabCaption() => "Пикнометры";

		protected override PycnometerViewModel CreateViewModel(PycnometerTare dataItem) 
			=> new PycnometerViewModel(dataItem, this);
	}
}
