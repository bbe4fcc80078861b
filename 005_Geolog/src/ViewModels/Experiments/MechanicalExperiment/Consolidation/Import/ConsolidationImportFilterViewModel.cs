/*
 * Holds the options of a filter dialog for consolidation rows being imported. FilterItems thins
 * ImportedItems in place, so the list handed to the constructor is itself shortened. Three
 * thinning modes are tried in a fixed order, and at most one of them runs: a cut to a target row
 * count, then dropping rows whose Shrinkage barely changes, then dropping rows too close in time
 * within three time windows. The cut mode only counts as run when there are more rows than the
 * target; otherwise control falls through to the next enabled mode. Each option property raises
 * PropertyChanged only when its value actually changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Utils;
using GalaSoft.MvvmLight;
using Sybedor.Experiments.Mechanical.Consolidation;


namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Consolidation.Import
{
    sealed class ConsolidationImportFilterViewModel : ViewModelBase
    {
        private bool _ingoreStrainFilter = false;
        private bool _minDiffFilter = false;
        private bool _noFilter = true;
        private bool _cutFilter = true;

        /// <summary>
        /// Default minimum gaps between kept rows, in TimeM units, for the windows starting at 0, 5
        /// and 30.
        /// </summary>
        private double? _minDiffInRangeZeroFiveMinutes = 0.25;
        private double? _minDiffInRangeFiveThirtyMinutes = 1;
        private double? _minDiffInRangeThirtyToEndMinutes = 60;

        /// <summary>
        /// Default target row count for the cut mode and default minimum Shrinkage change for the
        /// strain mode.
        /// </summary>
        private double? _cutFilterCount = 1500d;
        private double? _verticalStrainStep = 0.0001;

        public ConsolidationImportFilterViewModel(ConsolidationExperimentTableVM expTableVM,
            List<ConsolidationExperimentTableItem> importedItems)
        {
            ConsolidationExperimentTable = expTableVM;
            ImportedItems = importedItems;
        }

        public bool NoFilter
        {
            get { return _noFilter; }
            set
            {
                if (_noFilter == value) return;
                _noFilter = value;
                RaisePropertyChanged(() => NoFilter);
            }
        }

        public bool CutFilter
        {
            get { return _cutFilter; }
            set
            {
                if (_cutFilter == value) return;
                _cutFilter = value;
                RaisePropertyChanged(() => CutFilter);
            }
        }

        public bool IgnoreStrainFilter
        {
            get { return _ingoreStrainFilter; }
            set
            {
                if (_ingoreStrainFilter == value) return;
                _ingoreStrainFilter = value;
                RaisePropertyChanged(() => IgnoreStrainFilter);
            }
        }

        public bool MinimalDiffFilter
        {
            get { return _minDiffFilter; }
            set
            {
                if (_minDiffFilter == value) return;
                _minDiffFilter = value;
                RaisePropertyChanged(() => MinimalDiffFilter);
            }
        }

        public double? MinDiffInRangeZeroFiveMin
        {
            get { return _minDiffInRangeZeroFiveMinutes; }
            set
            {
                if (MathUtils.Equals(_minDiffInRangeZeroFiveMinutes, value)) return;
                _minDiffInRangeZeroFiveMinutes = value;
                RaisePropertyChanged(() => MinDiffInRangeZeroFiveMin);
            }
        }

        public double? MinDiffInRangeFiveThirtyMin
        {
            get { return _minDiffInRangeFiveThirtyMinutes; }
            set
            {
                if (MathUtils.Equals(_minDiffInRangeFiveThirtyMinutes, value)) return;
                _minDiffInRangeFiveThirtyMinutes = value;
                RaisePropertyChanged(() => MinDiffInRangeFiveThirtyMin);
            }
        }

        public double? MinDiffInRangeThirtyToEndMin
        {
            get { return _minDiffInRangeThirtyToEndMinutes; }
            set
            {
                if (MathUtils.Equals(_minDiffInRangeThirtyToEndMinutes, value)) return;
                _minDiffInRangeThirtyToEndMinutes = value;
                RaisePropertyChanged(() => MinDiffInRangeThirtyToEndMin);
            }
        }

        public double? CutFilterCount
        {
            get { return _cutFilterCount; }
            set
            {
                if (MathUtils.Equals(_cutFilterCount, value)) return;
                _cutFilterCount = value;
                RaisePropertyChanged(() => CutFilterCount);
            }
        }

        public double? VerticalStrainStep
        {
            get { return _verticalStrainStep; }
            set
            {
                if (MathUtils.Equals(_verticalStrainStep, value)) return;
                _verticalStrainStep = value;
                RaisePropertyChanged(() => VerticalStrainStep);
            }
        }

        public ConsolidationExperimentTableVM ConsolidationExperimentTable { get; set; }

        public List<ConsolidationExperimentTableItem> ImportedItems { get; set; }

        public void FilterItems()
        {
            if (CutFilter)
            {
                // A null CutFilterCount makes the lifted comparison false, and a target below 1
                // skips the cut; in both cases the later modes are tried.
                if (ImportedItems.Count > CutFilterCount && CutFilterCount.HasValue && CutFilterCount.Value >= 1)
                {
                    bool isClosed = true;
                    // Example: 3000 rows with a target of 1500 give an interval of 2. One pass
                    // removes indices 2998, 2996 and so on down to 0, reaching 1500 rows on the
                    // last removal. Every other row goes, and the final row is kept.
                    int deleteInterval = (int)(ImportedItems.Count / CutFilterCount);

                    // The interval is capped at the target and raised to at least 2. With an
                    // interval of 1, the pass would strip a contiguous run from the end instead of
                    // spreading the removals.
                    if (deleteInterval > CutFilterCount)
                        deleteInterval = (int)CutFilterCount;
                    deleteInterval = Math.Max(deleteInterval, 2);

                    do
                    {
                        // Walking backwards means each RemoveAt leaves unchanged the lower indices
                        // still to visit. The count is checked after every removal, so the pass
                        // stops exactly on the target; if one pass is not enough, the do-while
                        // starts another from the new end.
                        for (int i = ImportedItems.Count - deleteInterval; i >= 0; i -= deleteInterval)
                        {
                            ImportedItems.RemoveAt(i);

                            if (ImportedItems.Count == (int)CutFilterCount.Value)
                            {
                                isClosed = false;
                                break;
                            }
                        }
                    } while (isClosed);
                    return;
                }
            }

            if (IgnoreStrainFilter)
            {
                // Returns with nothing removed when no step is set or the list is empty, and does
                // not go on to the time filter.
                if (!VerticalStrainStep.HasValue || !ImportedItems.Any())
                    return;

                // i stays on the last kept row while the row after it is removed, so each row is
                // compared with the last kept one. With a step of 0.0001, Shrinkage values 0,
                // 0.00005 and 0.00012 drop 0.00005 and keep 0.00012. A null Shrinkage on either
                // side keeps the next row and moves on.
                for (int i = 0; i < ImportedItems.Count() - 1; )
                {
                    double? tempDepth = ImportedItems[i + 1].Shrinkage;
                    double? tempItemDepth = ImportedItems[i].Shrinkage;

                    if (tempItemDepth != null && tempDepth != null && Math.Abs(tempDepth.Value - tempItemDepth.Value) < VerticalStrainStep)
                    {
                        ImportedItems.RemoveAt(i + 1);
                        continue;
                    }
                    i++;
                }
                return;
            }

            if (MinimalDiffFilter)
            {
                // All three gaps must be set; a single null gap disables the whole time filter.
                if (MinDiffInRangeFiveThirtyMin == null || MinDiffInRangeZeroFiveMin == null ||
                    MinDiffInRangeThirtyToEndMin == null || !ImportedItems.Any())
                    return;

                // The bounds passed are 0 to 5, 5 to 30 and 30 onward. Each window is thinned on
                // its own, so a window's first row is compared only with rows after it in the same
                // window.
                FilterItemsByTime(0, 5, MinDiffInRangeZeroFiveMin);
                FilterItemsByTime(5, 30, MinDiffInRangeFiveThirtyMin);
                FilterItemsByTime(30, null, MinDiffInRangeThirtyToEndMin);
            }
        }

        /// <summary>
        /// A null toTime means the window has no upper bound. Rows are copied into a separate list
        /// so that ImportedItems can be shortened while the loop indexes that list.
        /// </summary>
        private void FilterItemsByTime(double? fromTime, double? toTime, double? delta)
        {
            if(!fromTime.HasValue)
                return;

            List<ConsolidationExperimentTableItem> itemsInRange;

            if (!toTime.HasValue)
                itemsInRange = ImportedItems.Where(item => item.TimeM.GreaterEqual(fromTime.Value)).ToList();
            else
                itemsInRange = ImportedItems.Where(item => item.TimeM.GreaterEqual(fromTime.Value) &&
                                                        item.TimeM.Less(toTime.Value)).ToList();

            // Gaps are measured against the last row kept, so a run of closely spaced readings is
            // thinned to the minimum gap; e.g. times 0,
            // 0.1, 0.2 with a gap of 0.25 drop 0.1 and 0.2, but 0, 0.1, 0.3 keep 0.3.
            int kept = 0;
            // A window's first row is never removed, since kept starts at 0 and only row i + 1 is
            // ever dropped. A null delta makes the comparison false, so every row is kept.
            for (int i = 0; i < itemsInRange.Count - 1; i++)
            {
                double t2 = itemsInRange[i + 1].TimeM;
                double t1 = itemsInRange[kept].TimeM;

                if (Math.Abs(t2 - t1) < delta)
                {
                    ImportedItems.Remove(itemsInRange[i + 1]);
                }
                else
                {
                    kept = i + 1;
                }
            }
        }
    }
}
