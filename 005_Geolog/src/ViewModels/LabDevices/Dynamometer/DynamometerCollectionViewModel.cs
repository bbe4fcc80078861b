/*
 * Adapts a DynamometerTareCollection to the shared collection view model base. It wraps each
 * DynamometerTare in a DynamometerViewModel pointing back here and gives the tab caption.
 */
using Geolog.ViewModels.BaseCode;
using Sybedor.LabDevices.Dynamometer;

namespace Geolog.ViewModels.LabDevices.Dynamometer
{
	public sealed class DynamometerCollectionViewModel
		: BaseCollectionVM<DynamometerTare, DynamometerViewModel, DynamometerTareCollection>
	{
		public DynamometerCollectionViewModel(DynamometerTareCollection modelColl)
			: base(modelColl)
		{ }

		protected override DynamometerViewModel CreateViewModel(DynamometerTare dataItem) 
			=> new DynamometerViewModel(dataItem, this);

		protected override string GetTabCaption() => "Динамометры";
	}
}
