/*
 * Edits one shear measurement: pressure P plus three row collections, each built from the model's
 * test list and its stored T. Every edit reaches Modify, either from the P setter or from a
 * collection, and sets a flag that nothing here clears. CanSave needs that flag and valid rows in
 * all three collections.
 */
using System.Linq;
using System.Windows.Input;
using Common.Utils;
using Geolog.ViewModels.BaseCode;
using GalaSoft.MvvmLight.CommandWpf;
using Sybedor.Experiments.Mechanical.Shift;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Shift
{
	public sealed class ShearMeasureEditVM : UpdateBindingsVM
	{
		private double? _p;
		private bool _isModified;

		private bool CanSelectMaxItem()
		{
			return ShearTests1.Items.Any() || ShearTests2.Items.Any() || ShearTests3.Items.Any();
		}

		/// <summary>
		/// Each collection selects its row with the largest TangentPress, which also copies that
		/// load into the collection's T. An empty collection does nothing.
		/// </summary>
		private void SelectMaxItem()
		{
			ShearTests1.SelectMaxItem();
			ShearTests2.SelectMaxItem();
			ShearTests3.SelectMaxItem();
		}

		public ShearMeasureEditVM(ShearMeasure shearMeasure)
		{
			_p = shearMeasure.P;
			ShearTests1 = new ShearTestCollectionVM(shearMeasure.ShearTests1, shearMeasure.T1, this);
			ShearTests2 = new ShearTestCollectionVM(shearMeasure.ShearTests2, shearMeasure.T2, this);
			ShearTests3 = new ShearTestCollectionVM(shearMeasure.ShearTests3, shearMeasure.T3, this);

			SelectMaxItemCmd = new RelayCommand(SelectMaxItem, CanSelectMaxItem, false);
		}

		#region Public Properties

		public double? P
		{
			get => _p;
			set
			{
				// A value within 1e-07 of the current one is ignored, so rebinding the same number
				// does not mark the measurement modified.
				if (MathUtils.Equals(_p, value, 1e-07))
					return;

				_p = value;
				RaisePropertyChanged(() => P);
				Modify();
			}
		}

		public ShearTestCollectionVM ShearTests1 { get; private set; }

		public ShearTestCollectionVM ShearTests2 { get; private set; }

		public ShearTestCollectionVM ShearTests3 { get; private set; }

		private bool IsValid => ShearTests1.IsValid && ShearTests2.IsValid && ShearTests3.IsValid;

		public bool CanSave => _isModified && IsValid;

		public ICommand SelectMaxItemCmd { get; private set; }

		#endregion

		#region Public Methods

		public void Modify()
		{
			_isModified = true;
			RaisePropertyChanged(() => CanSave);
		}

		#endregion
	}
}
