/*
 * Wraps one CompressionFrozenExperimentTableItem as a grid row and forwards each editable value to
 * that item. Every setter follows the same order: it returns if the value is unchanged and calls
 * CopyObjStateBeforeEdit on the parent experiment before anything is modified. It then writes the
 * item, calls RaiseTableChanged on the parent table and raises PropertyChanged for the columns
 * that may now show different values. NAverage, Mf and Ef are read-only and come straight from the
 * item.
 */
using Common.Utils;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using Sybedor.Experiments.Mechanical.CompressionFrozen;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.CompressionFrozen
{
    public sealed class CompressionFrozenExperimentTableItemVM : ViewModelBase
    {
        /// <summary>
        /// Links the item to the parent experiment's DataObject, so parentTable and its
        /// ParentExperiment must be non-null when a row is built.
        /// </summary>
        public CompressionFrozenExperimentTableItemVM(CompressionFrozenExperimentTableItem item,
            CompressionFrozenExperimentTableVM parentTable)
        {
            Item = item;
            Item.Experiment = parentTable.ParentExperiment.DataObject;
            ParentTable = parentTable;
        }

        public CompressionFrozenExperimentTableItem Item { get; private set; }

        public CompressionFrozenExperimentTableVM ParentTable { private get; set; }

        /// <summary>
        /// Removes every Messenger.Default registration held by this row instance.
        /// </summary>
        public void UnregisterMessage()
        {
            Messenger.Default.Unregister(this);
        }

        public bool IsLoad
        {
            get { return Item.IsLoad; }
            set
            {
                if (Item.IsLoad == value) return;
                ParentTable.ParentExperiment.CopyObjStateBeforeEdit();
                Item.IsLoad = value;
                ParentTable.RaiseTableChanged();
                RaisePropertyChanged(() => IsLoad);
            }
        }

        public bool IsCopied
        {
            get { return Item.IsCopied; }
            set
            {
                if (Item.IsCopied == value) return;
                ParentTable.ParentExperiment.CopyObjStateBeforeEdit();
                Item.IsCopied = value;
                ParentTable.RaiseTableChanged();
                RaisePropertyChanged(() => IsCopied);
            }
        }

        public double? T
        {
            get { return Item.T; }
            set
            {
                // MathUtils.Equals compares the nullable values, so writing the same number again
                // neither records an edit nor raises the table change.
                if (MathUtils.Equals(Item.T, value)) return;
                ParentTable.ParentExperiment.CopyObjStateBeforeEdit();
                Item.T = value;
                ParentTable.RaiseTableChanged();
                RaisePropertyChanged(() => T);
            }
        }

        public double? P
        {
            get { return Item.P; }
            set
            {
                if (MathUtils.Equals(Item.P, value)) return;
                ParentTable.ParentExperiment.CopyObjStateBeforeEdit();
                Item.P = value;
                ParentTable.RaiseTableChanged();
                RaisePropertyChanged(() => P);
                // Besides P, only Mf and Ef are refreshed here. Edits to N1, N2 and Shrinkage
                // refresh every column through UpdateTableItem instead.
                RaisePropertyChanged(() => Mf);
                RaisePropertyChanged(() => Ef);
            }
        }

        public double? N1
        {
            get { return Item.N1; }
            set
            {
                if (MathUtils.Equals(Item.N1, value)) return;
                ParentTable.ParentExperiment.CopyObjStateBeforeEdit();
                Item.N1 = value;
                // Entering a reading clears any Shrinkage entered by hand, so the item holds
                // either readings or a hand value. The Shrinkage setter does the reverse with N1
                // and N2.
                Item.ShrinkageProp = null;
                ParentTable.RaiseTableChanged();
                // This edit changes two item values at once, so every column is refreshed rather
                // than only N1.
                UpdateTableItem();
            }
        }

        public double? N2
        {
            get { return Item.N2; }
            set
            {
                if (MathUtils.Equals(Item.N2, value)) return;
                ParentTable.ParentExperiment.CopyObjStateBeforeEdit();
                Item.N2 = value;
                Item.ShrinkageProp = null;
                ParentTable.RaiseTableChanged();
                UpdateTableItem();
            }
        }

        public double? NAverage
        {
            get { return Item.NAverageProp; }
        }

        public double? Shrinkage
        {
            get { return Item.ShrinkageProp; }
            set
            {
                if (MathUtils.Equals(Item.ShrinkageProp, value)) return;
                ParentTable.ParentExperiment.CopyObjStateBeforeEdit();
                Item.ShrinkageProp = value;
                // Both readings are cleared so they no longer sit beside a Shrinkage value entered
                // directly.
                Item.N1 = null;
                Item.N2 = null;
                ParentTable.RaiseTableChanged();
                UpdateTableItem();
            }
        }

        public double? Mf
        {
            get { return Item.MfProp; }
        }

        public double? Ef
        {
            get { return Item.EfProp; }
        }

        /// <summary>
        /// Raises PropertyChanged for all eight columns. Because it is public, it can also be
        /// called from outside the row after Item has been changed directly.
        /// </summary>
        public void UpdateTableItem()
        {
            RaisePropertyChanged(() => T);
            RaisePropertyChanged(() => P);
            RaisePropertyChanged(() => N1);
            RaisePropertyChanged(() => N2);
            RaisePropertyChanged(() => NAverage);
            RaisePropertyChanged(() => Shrinkage);
            RaisePropertyChanged(() => Mf);
            RaisePropertyChanged(() => Ef);
        }
    }
}
