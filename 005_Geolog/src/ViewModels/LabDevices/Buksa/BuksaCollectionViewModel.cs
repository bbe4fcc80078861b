/*
 * Adapts a BuksaTareCollection to the shared collection view model base. It gives the tab caption
 * and wraps each BuksaTare in a BuksaViewModel that points back here.
 */
using Geolog.ViewModels.BaseCode;
using Sybedor.LabDevices.Buksa;

namespace Geolog.ViewModels.LabDevices.Buksa
{
	public sealed class BuksaCollectionViewModel
		: BaseCollectionVM<BuksaTare, BuksaViewModel, BuksaTareCollection>
	{
		public BuksaCollectionViewModel(BuksaTareCollection modelColl)
			: base(modelColl)
		{ }

		protected override string GetTabCaption() => "Бюксы";

		protected override BuksaViewModel CreateViewModel(BuksaTare dataItem)
			=> new BuksaViewModel(dataItem, this);
	}
}
