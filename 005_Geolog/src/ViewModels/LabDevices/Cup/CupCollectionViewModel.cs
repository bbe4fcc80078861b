/*
 * Adapts a CupTareCollection to the shared collection view model base. It sets the tab caption and
 * wraps each CupTare in a CupViewModel linked back here.
 */
using Geolog.ViewModels.BaseCode;
using Sybedor.LabDevices.Cup;

namespace Geolog.ViewModels.LabDevices.Cup
{
	public sealed class CupCollectionViewModel
		: BaseCollectionVM<CupTare, CupViewModel, CupTareCollection>
	{
		public CupCollectionViewModel(CupTareCollection modelColl)
			: base(modelColl)
		{ }
		
		protected override string GetTabCaption() => "Чашки";

		protected override CupViewModel CreateViewModel(CupTare dataItem) 
			=> new CupViewModel(dataItem, this);
	}
}
