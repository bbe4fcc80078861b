/*
 * Wraps one CompressionExperimentTableItem row for grid binding. Every editable setter follows the
 * same order: it ignores an unchanged value, calls CopyObjStateBeforeEdit on the parent experiment
 * before mutating, writes to the item, calls ParentTable.RaiseTableChanged, and then raises
 * notifications. Readings and a direct shrinkage exclude each other: setting N1 or N2 nulls
 * Shrinkage, and setting Shrinkage nulls both readings; the W variants work the same way. Computed
 * values are read straight from the item, and UpdateTableItem re-raises all of them. ParentTable
 * must be set before any setter runs.
 */
using System.Linq;
using Common.Utils;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using Sybedor.Experiments.Mechanical.Compression;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Compression
{
	public sealed class CompressionExperimentTableItemVM : ViewModelBase
	{
		/// <summary>
		/// Used for rows the grid creates itself. ParentTable stays null until the table's
		/// collection handler assigns it when the row is added.
		/// </summary>
		public CompressionExperimentTableItemVM()
		{
			Item = new CompressionExperimentTableItem();
		}

		public CompressionExperimentTableItemVM(CompressionExperimentTableItem item,
			CompressionExperimentTableVM parentTable)
		{
			Item = item;
			// Links the item to the parent experiment's data object before the row is added to any
			// collection.
			Item.Experiment = parentTable.ParentExperiment.DataObject;
			ParentTable = parentTable;
		}

		public void UnregisterMessage()
		{
			Messenger.Default.Unregister(this);
		}

		public CompressionExperimentTableItem Item { get; private set; }

		public CompressionExperimentTableVM ParentTable
		{
			// Only the setter is public, so the table can attach itself while the parent stays
			// hidden from bindings.
			private get; set;
		}

		public bool IsLoad
		{
			get { return Item.IsLoad; }
			set
			{
				// A flag can be switched on only while fewer than two rows carry it, or when this
				// row already carries it. For example, if rows A and B are flagged, setting C is
				// silently ignored with no snapshot and no notification, but clearing B passes
				// because B is already flagged.
				if (ParentTable.DataCollection.Count(item => item.IsLoad) < 2 || Item.IsLoad)
				{
					ParentTable.ParentExperiment.CopyObjStateBeforeEdit();
					Item.IsLoad = value;
					ParentTable.RaiseTableChanged();
					// Raised here because UpdateTableItem, which RaiseTableChanged triggers for
					// every row, does not include the three flag properties.
					RaisePropertyChanged(() => IsLoad);
				}
			}
		}

		public bool IsReload
		{
			get { return Item.IsReload; }
			set
			{
				if (ParentTable.DataCollection.Count(item => item.IsReload) < 2 || Item.IsReload)
				{
					ParentTable.ParentExperiment.CopyObjStateBeforeEdit();
					Item.IsReload = value;
					ParentTable.RaiseTableChanged();
					RaisePropertyChanged(() => IsReload);
				}
			}
		}

		public bool IsUnload
		{
			get { return Item.IsUnload; }
			set
			{
				if (ParentTable.DataCollection.Count(item => item.IsUnload) < 2 || Item.IsUnload)
				{
					ParentTable.ParentExperiment.CopyObjStateBeforeEdit();
					Item.IsUnload = value;
					ParentTable.RaiseTableChanged();
					RaisePropertyChanged(() => IsUnload);
				}
			}
		}

		public double Load
		{
			get { return Item.Load; }
			set
			{
				// An unchanged value returns before the snapshot, so re-committing the same cell
				// creates no undo state and no recalculation.
				if (MathUtils.Equals(Item.Load, value))
				{
					return;
				}

				ParentTable.ParentExperiment.CopyObjStateBeforeEdit();
				Item.Load = value;
				ParentTable.RaiseTableChanged();
				UpdateTableItem();
			}
		}

		public double? N1
		{
			get { return Item.N1; }
			set
			{
				if (MathUtils.Equals(Item.N1, value))
				{
					return;
				}

				ParentTable.ParentExperiment.CopyObjStateBeforeEdit();
				Item.N1 = value;
				// Entering a reading discards any directly entered shrinkage, so the row holds
				// either readings or a shrinkage value, never both.
				Item.ShrinkageProp = null;
				ParentTable.RaiseTableChanged();
				UpdateTableItem();
			}
		}

		public double? N2
		{
			get { return Item.N2; }
			set
			{
				if (MathUtils.Equals(Item.N2, value))
				{
					return;
				}

				ParentTable.ParentExperiment.CopyObjStateBeforeEdit();
				Item.N2 = value;
				Item.ShrinkageProp = null;
				ParentTable.RaiseTableChanged();
				UpdateTableItem();
			}
		}

		/// <summary>
		/// Computed on the item, with no setter. The displayed value is refreshed only through
		/// UpdateTableItem.
		/// </summary>
		public double? NAverage => Item.NAverageProp;

		public double? Shrinkage
		{
			get { return Item.ShrinkageProp; }
			set
			{
				if (MathUtils.Equals(Item.ShrinkageProp, value))
				{
					return;
				}

				ParentTable.ParentExperiment.CopyObjStateBeforeEdit();
				Item.ShrinkageProp = value;
				// The reverse of the reading setters: a directly entered shrinkage clears both
				// readings.
				Item.N1 = null;
				Item.N2 = null;
				ParentTable.RaiseTableChanged();
				UpdateTableItem();
			}
		}

		public double? E => Item.E;

		public double? M0 => Item.M0;

		public double? Ek => Item.Ek;

		public double? N1W
		{
			get { return Item.N1W; }
			set
			{
				if (MathUtils.Equals(Item.N1W, value))
				{
					return;
				}

				ParentTable.ParentExperiment.CopyObjStateBeforeEdit();
				Item.N1W = value;
				Item.ShrinkageWProp = null;
				ParentTable.RaiseTableChanged();
				UpdateTableItem();
			}
		}

		public double? N2W
		{
			get { return Item.N2W; }
			set
			{
				if (MathUtils.Equals(Item.N2W, value))
				{
					return;
				}

				ParentTable.ParentExperiment.CopyObjStateBeforeEdit();
				Item.N2W = value;
				Item.ShrinkageWProp = null;
				ParentTable.RaiseTableChanged();
				UpdateTableItem();
			}
		}

		public double? NAverageW => Item.NAverageWProp;

		public double? ShrinkageW
		{
			get { return Item.ShrinkageWProp; }
			set
			{
				if (MathUtils.Equals(Item.ShrinkageWProp, value))
				{
					return;
				}

				ParentTable.ParentExperiment.CopyObjStateBeforeEdit();
				Item.ShrinkageWProp = value;
				Item.N1W = null;
				Item.N2W = null;
				ParentTable.RaiseTableChanged();
				UpdateTableItem();
			}
		}

		public double? EW => Item.EW;

		public double? M0W => Item.M0W;

		public double? EkW => Item.EkW;

		public double? RelativeSigPr => Item.RelativeSigPr;

		/// <summary>
		/// Raises every value property of the row, whether stored or computed, but not the IsLoad,
		/// IsReload or IsUnload flags. The table calls this for each row after any change.
		/// </summary>
		public void UpdateTableItem()
		{
			RaisePropertyChanged(() => Load);
			RaisePropertyChanged(() => N1);
			RaisePropertyChanged(() => N2);
			RaisePropertyChanged(() => NAverage);
			RaisePropertyChanged(() => Shrinkage);
			RaisePropertyChanged(() => E);
			RaisePropertyChanged(() => M0);
			RaisePropertyChanged(() => Ek);
			RaisePropertyChanged(() => N1W);
			RaisePropertyChanged(() => N2W);
			RaisePropertyChanged(() => NAverageW);
			RaisePropertyChanged(() => ShrinkageW);
			RaisePropertyChanged(() => EW);
			RaisePropertyChanged(() => M0W);
			RaisePropertyChanged(() => EkW);
			RaisePropertyChanged(() => RelativeSigPr);
		}
	}
}
