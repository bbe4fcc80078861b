/*
 * Adapts a CylinderTareCollection to the shared collection view model base. It supplies the tab
 * caption and wraps each CylinderTare in a CylinderViewModel that refers back here.
 */
using Geolog.ViewModels.BaseCode;
using Sybedor.LabDevices.Cylinder;

namespace Geolog.ViewModels.LabDevices.Cylinder
{
	public sealed class CylinderCollectionViewModel
		: BaseCollectionVM<CylinderTare, CylinderViewModel, CylinderTareCollection>
	{
		public CylinderCollectionViewModel(CylinderTareCollection modelColl)
			: base(modelColl)
		{ }

		protected override string GetTabCaption() => "Цилиндры";

		protected override CylinderViewModel CreateViewModel(CylinderTare dataItem) 
			=> new CylinderViewModel(dataItem, this);
	}
}
