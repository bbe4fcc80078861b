/*
 * Adapts an AreometerTareCollection to the shared collection view model base. It supplies the tab
 * caption and wraps each AreometerTare in an AreometerViewModel that holds a reference back to
 * this collection.
 */
using Geolog.ViewModels.BaseCode;
using Sybedor.LabDevices.Areometer;

namespace Geolog.ViewModels.LabDevices.Areometer
{
	public sealed class AreometerCollectionVM
		: BaseCollectionVM<AreometerTare, AreometerViewModel, AreometerTareCollection>
	{
		public AreometerCollectionVM(AreometerTareCollection modelColl)
			: base(modelColl)
		{ }
		protected override string GetTabCaption() => "Ареометры";

		protected override AreometerViewModel CreateViewModel(AreometerTare dataItem) 
			=> new AreometerViewModel(dataItem, this);
	}
}
