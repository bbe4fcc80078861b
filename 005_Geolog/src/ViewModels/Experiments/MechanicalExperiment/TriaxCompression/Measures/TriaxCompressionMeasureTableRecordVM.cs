/*
 * Wraps one row of a triaxial compression measurement table for data binding, reading and writing
 * straight through to the Data record. Each editable setter returns early on an unchanged value.
 * Otherwise it asks the grandparent view model (Parent.Parent) to copy state before the edit,
 * writes the record, raises notifications and calls the parent measure's OnChangeMeasure so the
 * experiment recalculates. E1 is paired with DeltaH and Ev with DeltaV: typing the derived value
 * clears the raw one, and editing the raw value re-raises the derived one. Ai and Sigma1Sigma3 are
 * read-only and refresh only through RaiseResultsChanged.
 */
using System;
using Sybedor.Experiments.Mechanical.TriaxCompression.Measures;
using Common.Utils;

using GalaSoft.MvvmLight;
using Geolog.ViewModels.BaseCode;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.TriaxCompression.Measures
{

	public class TriaxCompressionMeasureTableRecordVM : BaseValidationVM
	{
		private TriaxCompressionMeasureVM Parent { get; set; }

		public TriaxCompressionMeasureTableDataRecord Data { get; set; }

		public TriaxCompressionMeasureTableRecordVM(TriaxCompressionMeasureVM parent,
			TriaxCompressionMeasureTableDataRecord data)
		{
			Data = data;
			Parent = parent;
			// The record is linked to the parent measure's model object here, replacing whatever
			// parent it already had.
			Data.Parent = Parent.Data;
		}

		private void OnChangeMeasure()
		{
			Parent.OnChangeMeasure();
		}

		public double? Sigma1
		{
			get
			{
				return Data.Sigma1;
			}
			set
			{
				// An equal value returns before the undo copy and the recalculation, so
				// re-entering the same number leaves no undo step.
				if (MathUtils.Equals(Data.Sigma1, value))
					return;
				// Runs before the assignment, so whatever state it captures is still the pre-edit
				// one.
				Parent.Parent.CopyObjStateBeforeEdit();
				Data.Sigma1 = value;
				RaisePropertyChanged(() => Sigma1);
				OnChangeMeasure();
			}
		}
		public double? DeltaH {
			get
			{
				return Data.DeltaH;
			}
			set
			{
				if (MathUtils.Equals(Data.DeltaH, value))
					return;
				Parent.Parent.CopyObjStateBeforeEdit();
				Data.DeltaH = value;
				RaisePropertyChanged(() => DeltaH);
				// E1 is re-raised because its displayed value comes from the record and may depend
				// on DeltaH.
				RaisePropertyChanged(() => E1);
				OnChangeMeasure();
			}
		}

		public double? DeltaV {
			get
			{
				return Data.DeltaV;
			}
			set
			{
				if (MathUtils.Equals(Data.DeltaV, value))
					return;
				Parent.Parent.CopyObjStateBeforeEdit();
				Data.DeltaV = value;
				RaisePropertyChanged(() => DeltaV);
				RaisePropertyChanged(() => Ev);
				OnChangeMeasure();
			}
		}

		public double? U {
			get
			{
				return Data.U;
			}
			set
			{
				if (MathUtils.Equals(Data.U, value))
					return;
				Parent.Parent.CopyObjStateBeforeEdit();
				Data.U = value;
				RaisePropertyChanged(() => U);
				OnChangeMeasure();
			}
		}

		public double? E1 {
			get
			{
				return Data.E1Prop;
			}
			set
			{
				if (MathUtils.Equals(Data.E1Prop, value))
					return;
				Parent.Parent.CopyObjStateBeforeEdit();
				Data.E1Prop = value;
				// A manually entered E1 clears DeltaH, so the row keeps only one of the pair;
				// DeltaH is re-raised so the emptied cell updates.
				Data.DeltaH = null;
				RaisePropertyChanged(() => E1);
				RaisePropertyChanged(() => DeltaH);
				OnChangeMeasure();
			}
		}

		public double? Ev {
			get
			{
				return Data.EvProp;
			}
			set
			{
				if (MathUtils.Equals(Data.EvProp, value))
					return;
				Parent.Parent.CopyObjStateBeforeEdit();
				Data.EvProp = value;
				// Same rule as E1: a manual Ev empties DeltaV.
				Data.DeltaV = null;
				RaisePropertyChanged(() => Ev);
				RaisePropertyChanged(() => DeltaV);
				OnChangeMeasure();
			}
		}

		public bool ManualDestroyLoad
		{
			get
			{
				return Data.ManualDestroyLoad;
			}
			set
			{
				if (Data.ManualDestroyLoad == value)
					return;
				Parent.Parent.CopyObjStateBeforeEdit();
				Data.ManualDestroyLoad = value;
				RaisePropertyChanged(() => ManualDestroyLoad);
				OnChangeMeasure();
			}
		}

		public bool ManualConsolidateReconsolidate
		{
			get
			{
				return Data.ManualConsolidateReconsolidate;
			}
			set
			{
				if (Data.ManualConsolidateReconsolidate == value)
					return;
				Parent.Parent.CopyObjStateBeforeEdit();
				Data.ManualConsolidateReconsolidate = value;
				RaisePropertyChanged(() => ManualConsolidateReconsolidate);
				OnChangeMeasure();
			}
		}

		public bool ManualE
		{
			get
			{
				return Data.ManualE;
			}
			set
			{
				if (Data.ManualE == value)
					return;
				Parent.Parent.CopyObjStateBeforeEdit();
				Data.ManualE = value;
				RaisePropertyChanged(() => ManualE);
				OnChangeMeasure();
			}
		}
		public bool ManualKoefCross
		{
			get
			{
				return Data.ManualKoefCross;
			}
			set
			{
				if (Data.ManualKoefCross == value)
					return;
				Parent.Parent.CopyObjStateBeforeEdit();
				Data.ManualKoefCross = value;
				RaisePropertyChanged(() => ManualKoefCross);
				OnChangeMeasure();
			}
		}

		/// <summary>
		/// Only raises notifications; the getters read Data, so the record must already hold
		/// recomputed values when this is called.
		/// </summary>
		public void RaiseResultsChanged()
		{
			RaisePropertyChanged(() => E1);
			RaisePropertyChanged(() => Ev);
			RaisePropertyChanged(() => Ai);
			RaisePropertyChanged(() => Sigma1Sigma3);
		}

		public double? Ai
		{
			get
			{
				return Data.Ai;
			}
		}

		public double? Sigma1Sigma3
		{
			get
			{
				return Data.Sigma1Sigma3;
			}
		}
	}
}
