/*
 * Wraps a DynamometerTare so its correction can be edited. It serves as an IDynamometerCorrection
 * and an INamedObject, and rows are titled by number.
 */
using Common.Utils;
using CommonModel;
using Geolog.ViewModels.BaseCode;
using Sybedor.LabDevices;
using Sybedor.LabDevices.Dynamometer;

namespace Geolog.ViewModels.LabDevices.Dynamometer
{
	public sealed class DynamometerViewModel : BaseItemVM<DynamometerTare>, IDynamometerCorrection, INamedObject
	{
		public double Correction
		{
			get => DataObject.Correction;
			set
			{
				// A value that MathUtils.Equals treats as equal returns early, so Modify is not
				// called.
				if (MathUtils.Equals(value, DataObject.Correction))
				{
					return;
				}

				DataObject.Correction = value;
				Modify(() => Correction);
			}
		}

		public DynamometerViewModel(DynamometerTare dynamometerTare, ICollectionViewModel collectionVm)
			: base(dynamometerTare, collectionVm)
		{ }

		protected override string NameFieldTitle => "Номер";
	}
}
