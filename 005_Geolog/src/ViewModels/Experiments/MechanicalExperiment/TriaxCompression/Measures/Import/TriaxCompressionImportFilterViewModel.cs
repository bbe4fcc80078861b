/*
 * Keeps the user's filter choice for a freshly imported list of triaxial compression records and
 * thins that list in place when FilterItems runs. The settings are bindable properties that raise
 * change notifications. FilterItems removes records straight from the list passed to the
 * constructor, so the caller sees the shorter list through its own reference. A cut filter shrinks
 * the list to a target count and then ends the call. Otherwise an optional strain filter drops
 * records whose E1 barely moves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Utils;
using GalaSoft.MvvmLight;
using Sybedor.Experiments.Mechanical.TriaxCompression.Measures;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.TriaxCompression.Measures.Import
{
    internal sealed class TriaxCompressionImportFilterViewModel : ViewModelBase
    {
        private bool _cutFilter;
        private double? _cutFilterCount;
        private bool _ingoreStrainFilter;
        private bool _noFilter = true;
        private double? _verticalStrainStep = 0.0001;

        public TriaxCompressionImportFilterViewModel(TriaxCompressionMeasureVM triaxCompressionMeasureVM,
            List<TriaxCompressionMeasureTableDataRecord> importedItem)
        {
            TriaxCompressionMeasureVM = triaxCompressionMeasureVM;
            ImportedItem = importedItem;
        }

        public bool NoFilter
        {
            get => _noFilter;
            set
            {
                if (_noFilter == value)
                    return;

                _noFilter = value;
                RaisePropertyChanged(() => NoFilter);
            }
        }

        public bool CutFilter
        {
            get => _cutFilter;
            set
            {
                if (_cutFilter == value)
                    return;

                _cutFilter = value;
                RaisePropertyChanged(() => CutFilter);
            }
        }

        public bool IgnoreStrainFilter
        {
            get => _ingoreStrainFilter;
            set
            {
                if (_ingoreStrainFilter == value)
                    return;

                _ingoreStrainFilter = value;
                RaisePropertyChanged(() => IgnoreStrainFilter);
            }
        }

        public double? CutFilterCount
        {
            get => _cutFilterCount;
            set
            {
                // The 1e-7 tolerance stops a notification when MathUtils.Equals finds the old and
                // new values equal within it.
                if (MathUtils.Equals(_cutFilterCount, value, 0.0000001))
                    return;

                _cutFilterCount = value;
                RaisePropertyChanged(() => CutFilterCount);
            }
        }

        public double? VerticalStrainStep
        {
            get => _verticalStrainStep;
            set
            {
                if (MathUtils.Equals(_verticalStrainStep, value, 0.0000001))
                    return;

                _verticalStrainStep = value;
                RaisePropertyChanged(() => VerticalStrainStep);
            }
        }

        public TriaxCompressionMeasureVM TriaxCompressionMeasureVM { get; set; }

        public List<TriaxCompressionMeasureTableDataRecord> ImportedItem { get; set; }

        public void FilterItems()
        {
            // Cutting applies only when the target is at least one and below the current count,
            // and it takes precedence over the strain filter.
            if (CutFilter && CutFilterCount >= 1 && ImportedItem.Count > CutFilterCount)
            {
                var finish = true;

                // Every cutStep-th record is removed, walking backwards so removals never shift
                // indices still to be visited, and passes repeat until the count hits the
                // truncated target. For 10 records and a target of 4, cutStep is 2: the first pass
                // removes indices 8, 6, 4, 2 and 0, leaving 5, and the next pass removes index 3.
                var cutStep = (int)(ImportedItem.Count / CutFilterCount);
                cutStep = cutStep > (int)CutFilterCount ? (int)CutFilterCount : cutStep;
                cutStep = Math.Max(cutStep, 2);
                while (finish)
                {
                    for (var i = ImportedItem.Count - cutStep; i >= 0; i -= cutStep)
                    {
                        ImportedItem.RemoveAt(i);
                        if (ImportedItem.Count == (int)CutFilterCount)
                        {
                            finish = false;
                            break;
                        }
                    }
                }

                return;
            }

            if (IgnoreStrainFilter == false)
                return;

            if (VerticalStrainStep is null || ImportedItem.Any() == false)
                return;

            // Each record is compared with the last kept one. A neighbour whose E1 differs by less
            // than VerticalStrainStep is removed, and i steps back so the same record faces its
            // new neighbour. With a step of 0.0001 and E1 values 0, 0.00005 and 0.0002, only the
            // middle record goes. Records with a null E1 are never removed here.
            for (var i = 0; i < ImportedItem.Count() - 1; i++)
            {
                var e1Next = ImportedItem[i + 1].E1;
                var e1 = ImportedItem[i].E1;
                if (e1 is not null && e1Next is not null &&
                    Math.Abs((double)(e1Next - e1)) < VerticalStrainStep)
                {
                    ImportedItem.RemoveAt(i + 1);
                    i--;
                }
            }
        }
    }
}
