/*
 * Holds the per-pressure swelling measurements and passes shared context into each record: the
 * natural water content delegate and the selected water-content method. Records created empty
 * start with the selected method, and assigning Type pushes a new choice onto all loaded records.
 * Psw is read through a delegate supplied by the owner.
 */
using Sybedor.Experiments.Swelling.Base;
using Sybedor.Experiments.Swelling.Data;
using System;
using System.Collections.Generic;
using Geolog.ViewModels.Experiments.Swelling.Data.Base;

namespace Geolog.ViewModels.Experiments.Swelling.Data
{
    public sealed class MeasuresViewModel : BaseMeasuresViewModel<MeasureViewModel, List<Measure>, Measure>
    {
        /// <summary>
        /// Caption of the swelling strain in plot trackers.
        /// </summary>
        public const string EswString = "ε sw";

        private readonly Func<double?> _getNaturalWaterContent;
        private readonly Func<double?> _getPswResult;

        public MeasuresViewModel(List<Measure> pswMeasureCollection, Func<double?> getNaturalWaterContent, Func<double?> getPswResult, IExpUndoProps parent) : base(pswMeasureCollection, parent)
        {
            _getNaturalWaterContent = getNaturalWaterContent;
            _getPswResult = getPswResult;
        }

        /// <summary>
        /// Records wrapping stored measures skip the method assignment and keep the enum default
        /// until Type is next assigned.
        /// </summary>
        protected override MeasureViewModel CreateMeasurementVm(Measure measure = null)
        {
            var model = measure == null ? new MeasureViewModel(Parent) : new MeasureViewModel(measure, Parent);
            model.GetNaturalWaterContent = _getNaturalWaterContent;
            if (measure == null)
                model.WaterContentCalcType = _type;
            return model;
        }

        /// <summary>
        /// The delegate is invoked on every read, so the value is never cached here.
        /// </summary>
        public double? Psw => _getPswResult.Invoke();

        private SwellWetType _type;
        /// <summary>
        /// Setting this pushes the method onto every record already loaded; records created later
        /// start with the method currently selected here.
        /// </summary>
        public SwellWetType Type
        {
            get { return _type; }
            set
            {
                _type = value;
                foreach (var measureViewModel in CollectionVM)
                {
                    measureViewModel.WaterContentCalcType = value;
                }
            }         
        }
    }
}
