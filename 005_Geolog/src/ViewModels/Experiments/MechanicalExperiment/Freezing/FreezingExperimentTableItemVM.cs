/*
 * Wraps one freezing-table row model for binding. Each setter ignores an unchanged value, then
 * calls the parent experiment's CopyObjStateBeforeEdit before writing the model. It then writes
 * the value through to Item and has the parent table raise its change event and re-notify every
 * row. Lnl and LnTau are computed on read from l and Tau, and are re-raised whenever their source
 * changes. The setters dereference ParentTable, so it must be set before any property is assigned,
 * either by the second constructor or by the table's Add handler.
 */
using System;
using System.Linq.Expressions;
using Common.Utils;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using Sybedor.Experiments.Mechanical.Freezing;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Freezing
{
    public sealed class FreezingExperimentTableItemVM : ViewModelBase
    {
        public FreezingExperimentTableItem Item { get; private set; }

        #region Parent

        public FreezingExperimentTableVM ParentTable { private get; set; }

        #endregion

        /// <summary>
        /// Used for a blank row created without a table; ParentTable stays null until the table's
        /// Add handler assigns it.
        /// </summary>
        public FreezingExperimentTableItemVM()
        {
            Item = new FreezingExperimentTableItem();
        }

        public FreezingExperimentTableItemVM(FreezingExperimentTableItem item, FreezingExperimentTableVM parentTable)
        {
            Item = item;
            ParentTable = parentTable;
        }

        /// <summary>
        /// The table calls this on each row it is about to drop in RefreshTable, so a discarded row
        /// no longer receives Messenger messages.
        /// </summary>
        public void UnregisterMessage()
        {
            Messenger.Default.Unregister(this);
        }

        #region FreezingExperimentTableItem Props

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

        public bool IsCutPoint
        {
            get { return Item.IsCutPoint; }
            set
            {
                if (Item.IsCutPoint == value) return;

                ParentTable.ParentExperiment.CopyObjStateBeforeEdit();

                Item.IsCutPoint = value;
                ParentTable.RaiseTableChanged();
                RaisePropertyChanged(() => IsCutPoint);
            }
        }

        public double? T
        {
            get { return Item.T; }
            set
            {
                // Doubles are compared with a 1e-07 tolerance, so a value that differs only by
                // floating-point noise triggers no state copy and no table-change event.
                if (MathUtils.Equals(Item.T, value, 1e-07)) return;

                ParentTable.ParentExperiment.CopyObjStateBeforeEdit();

                Item.T = value;
                ParentTable.RaiseTableChanged();
                RaisePropertyChanged(() => T);
            }
        }

        public double? l
        {
            get { return Item.l; }
            set
            {
                if (MathUtils.Equals(Item.l, value, 1e-07)) return;

                ParentTable.ParentExperiment.CopyObjStateBeforeEdit();

                Item.l = value;
                ParentTable.RaiseTableChanged();
                RaisePropertyChanged(() => l);
                // Lnl is derived from l, so bindings to it must be told as well.
                RaisePropertyChanged(() => Lnl);
            }
        }

        public double? Tau
        {
            get { return Item.Tau; }
            set
            {
                if (MathUtils.Equals(Item.Tau, value, 1e-07)) return;

                ParentTable.ParentExperiment.CopyObjStateBeforeEdit();

                Item.Tau = value;
                ParentTable.RaiseTableChanged();
                RaisePropertyChanged(() => Tau);
                RaisePropertyChanged(() => LnTau);
            }
        }

        public double? Lnl
        {
            // Natural log via Math.Log: l = 1 gives 0, l = 0 gives negative infinity, and a
            // negative l gives NaN.
            get { return l == null ? (double?)null : Math.Log(l.Value); }
        }

        public double? LnTau
        {
            get { return Tau == null ? (double?)null : Math.Log(Tau.Value); }
        }

        /// <summary>
        /// Raises notifications for every bound property, including the two derived logs; the table
        /// calls this on every row after any table change.
        /// </summary>
        public void UpdateTableItem()
        {
            RaisePropertyChanged(() => IsCopied);
            RaisePropertyChanged(() => IsCutPoint);
            RaisePropertyChanged(() => T);
            RaisePropertyChanged(() => l);
            RaisePropertyChanged(() => Tau);
            RaisePropertyChanged(() => Lnl);
            RaisePropertyChanged(() => LnTau);
        }
        #endregion
    }
}
