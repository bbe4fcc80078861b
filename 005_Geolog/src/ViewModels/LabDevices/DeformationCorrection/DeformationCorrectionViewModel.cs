/*
 * Wraps one DeformationCorrectionItem, a load with its correction, for row editing. The
 * parameterless constructor creates a fresh item.
 */
using System;
using System.Linq.Expressions;
using Geolog.ViewModels.BaseCode;
using Sybedor.LabDevices.DeformationCorrection;

namespace Geolog.ViewModels.LabDevices.DeformationCorrection
{
	public sealed class DeformationCorrectionViewModel : BaseValidationVM
	{
		public DeformationCorrectionViewModel(DeformationCorrectionItem deformationItem)
		{
			DeformationItem = deformationItem;
		}

		public DeformationCorrectionViewModel()
		{
			DeformationItem = new DeformationCorrectionItem();
		}

		public DeformationCorrectionItem DeformationItem { get; }

		public double Load
		{
			get => DeformationItem.Load;		
			// There is no equality check, so every set writes, raises PropertyChanged and fires
			// DeformationChange, which the owning collection relays as ChangeColl.
			set
			{
				DeformationItem.Load = value;		
				RaisePropertyChanged(() => Load);
				OnDeformationChange();
			}
		}

		public double Correction
		{
			get => DeformationItem.Correction;
			
			set
			{
				DeformationItem.Correction = value;		
				RaisePropertyChanged(() => Correction);
				OnDeformationChange();
			}
		}

		public event Action DeformationChange;

		private void OnDeformationChange() => DeformationChange?.Invoke();
	}
}
