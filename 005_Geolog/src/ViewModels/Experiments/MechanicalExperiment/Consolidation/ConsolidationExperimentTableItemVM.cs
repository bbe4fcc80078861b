/*
 * Wraps one consolidation table row for data binding, mapping the row model's fields to properties
 * whose setters keep related fields consistent. Each setter ignores an edit within 1e-7 of the
 * stored value, calls the parent experiment's CopyObjStateBeforeEdit before changing anything,
 * writes the model, calls the parent table's RaiseTableChanged, and finally refreshes this row.
 * Time edits are accepted only if they stay strictly between the previous and next rows' times.
 * Date, Time and TimeM update one another through their setters.
 */
using System;
using GalaSoft.MvvmLight;
using Common.Utils;
using GalaSoft.MvvmLight.Messaging;
using Sybedor.Experiments.Mechanical.Consolidation;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Consolidation {
    public sealed class ConsolidationExperimentTableItemVM :
        ViewModelBase {
        /// <summary>
        /// The wrapped row model, which every property reads and writes directly; the table's
        /// CollectionModel holds these same objects.
        /// </summary>
        public ConsolidationExperimentTableItem Item { get; private set; }

        /// <summary>
        /// Every setter needs this to be set first. Rows built with the parameterless constructor
        /// get it only when they are added to the table's DataCollection.
        /// </summary>
        public ConsolidationExperimentTableVM ParentTable { private get; set; }

        public ConsolidationExperimentTableItemVM ( ) {
            Item = new ConsolidationExperimentTableItem ( );
        }

        public ConsolidationExperimentTableItemVM ( ConsolidationExperimentTableItem item,
            ConsolidationExperimentTableVM parentTable ) {
            Item = item;
            // Reads parentTable.ParentExperiment, so the table must already have its experiment
            // when a row is built.
            Item.Experiment = parentTable.ParentExperiment.DataObject;
            ParentTable = parentTable;
        }

        /// <summary>
        /// Removes every Messenger.Default registration of this row; RefreshTable calls it on each
        /// old row before dropping it.
        /// </summary>
        public void UnregisterMessage ( ) {
            Messenger.Default.Unregister ( this );
        }

        public double? N1 {
            get { return Item.N1; }
            set {
                if ( MathUtils.Equals ( Item.N1, value, 0.0000001 ) )
                    return;
                // Called before the model changes, so anything the experiment copies here reflects
                // the values from before this edit.
                ParentTable.ParentExperiment.CopyObjStateBeforeEdit ( );
                Item.N1 = value;
                // A measured reading replaces a directly entered shrinkage; the Shrinkage setter
                // clears N1 and N2 in the other direction.
                Item.ShrinkageProp = null;
                // Raises the table's change event, commits any pending grid add or edit and
                // refreshes every row.
                ParentTable.RaiseTableChanged ( );
                UpdateTableItem ( );
            }
        }

        public double? N2 {
            get { return Item.N2; }
            set {
                if ( MathUtils.Equals ( Item.N2, value, 0.0000001 ) )
                    return;
                ParentTable.ParentExperiment.CopyObjStateBeforeEdit ( );
                Item.N2 = value;
                Item.ShrinkageProp = null;
                ParentTable.RaiseTableChanged ( );
                UpdateTableItem ( );
            }
        }

        public double? NAverage {
            get { return Item.NAverageProp; }
        }

        public double? Shrinkage {
            get { return Item.ShrinkageProp; }
            set {
                if ( MathUtils.Equals ( Item.ShrinkageProp, value, 0.0000001 ) )
                    return;
                ParentTable.ParentExperiment.CopyObjStateBeforeEdit ( );
                Item.ShrinkageProp = value;
                Item.N1 = null;
                Item.N2 = null;
                ParentTable.RaiseTableChanged ( );
                UpdateTableItem ( );
            }
        }

        public DateTime? Date {
            get { return Item.Date; }
            set {
                // Compares the nullable dates by value, and two nulls count as equal.
                if ( Equals ( Item.Date, value ) )
                    return;
                ParentTable.ParentExperiment.CopyObjStateBeforeEdit ( );
                Item.Date = value;
                // Days between this row and the first row; this is null when either date is
                // missing, and Time is then left alone.
                TimeSpan? diff = Item.Date - Item.FirstItem.Date;
                if ( diff != null )
                    Time = new TimeSpan ( diff.Value.Days, Time.Hours, Time.Minutes, Time.Seconds );
                ParentTable.RaiseTableChanged ( );
                UpdateTableItem ( );
            }
        }

        public TimeSpan Time {
            get { return TimeSpan.FromTicks ( Item.Time ); }
            set {
                // Ticks are compared as doubles with this tolerance, so in effect only an
                // identical tick count stops the edit.
                if ( MathUtils.Equals ( ( double ) Item.Time, ( double ) value.Ticks, 0.0000001 ) )
                    return;
                // Times must strictly increase down the table. Example: with neighbours at 10 and
                // 20 minutes, 20 minutes is silently refused and 15 minutes is accepted.
                if ( Item.PrevItem != null && Item.PrevItem.Time >= value.Ticks ||
                    Item.NextItem != null && value.Ticks >= Item.NextItem.Time )
                    return;
                ParentTable.ParentExperiment.CopyObjStateBeforeEdit ( );
                Item.Time = value.Ticks;
                TimeSpan? diff = Item.Date - Item.FirstItem.Date;
                if ( diff != null )
                    Time = new TimeSpan ( diff.Value.Days, Time.Hours, Time.Minutes, Time.Seconds );
                ParentTable.RaiseTableChanged ( );
                UpdateTableItem ( );
            }
        }
        public double? TimeM {
            get { return new TimeSpan ( Time.Ticks ).TotalMinutes; }
            set {
                if ( value == null || MathUtils.Equals ( new TimeSpan ( Time.Ticks ).TotalMinutes, value, 0.0000001 ) )
                    return;
                ParentTable.ParentExperiment.CopyObjStateBeforeEdit ( );
                // Converts minutes to ticks with rounding: 1.5 minutes × 600,000,000 ticks per
                // minute = 900,000,000 ticks.
                Int64 time = Convert.ToInt64 ( TimeSpan.TicksPerMinute * value.Value );
                // Same strict ordering as the Time setter, checked after CopyObjStateBeforeEdit
                // has already been called.
                if ( Item.PrevItem != null && Item.PrevItem.Time >= time ||
                     Item.NextItem != null && time >= Item.NextItem.Time )
                    return;
                Item.Time = time;
                if ( Item.FirstItem.Date != null ) {
                    TimeSpan offset = TimeSpan.FromTicks ( Item.Time );
                    // Moves the date through the Date setter, which realigns Time in turn.
                    // Example: 1500 minutes is 1 day 1 hour, giving the first row's date plus one
                    // day.
                    Date = Item.FirstItem.Date.Value.AddDays ( offset.Days );
                }
                ParentTable.RaiseTableChanged ( );
                UpdateTableItem ( );
            }
        }

        public double? SqrtTime {
            // Square root of the elapsed minutes; 16 minutes gives 4.
            get { return Math.Sqrt ( TimeM ?? double.NaN ); }
        }

        public double? E {
            get { return Item.E; }
        }

        /// <summary>
        /// Re-raises every bound property, because one edit can change several of them, such as N1
        /// clearing Shrinkage or TimeM moving Date.
        /// </summary>
        public void UpdateTableItem ( ) {
            RaisePropertyChanged ( ( ) => N1 );
            RaisePropertyChanged ( ( ) => N2 );
            RaisePropertyChanged ( ( ) => NAverage );
            RaisePropertyChanged ( ( ) => Shrinkage );
            RaisePropertyChanged ( ( ) => Date );
            RaisePropertyChanged ( ( ) => Time );
            RaisePropertyChanged ( ( ) => TimeM );
            RaisePropertyChanged ( ( ) => SqrtTime );
            RaisePropertyChanged ( ( ) => E );
        }

    }

}
