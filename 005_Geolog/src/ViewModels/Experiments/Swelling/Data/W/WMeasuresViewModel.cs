/*
 * Collection of water-content parallels for one swelling measurement, with W as the average of the
 * stored parallels, computed by ParallelsHelper.Average on each read.
 */
using System.Collections.Generic;
using System.Linq;
using Geolog.ViewModels.Experiments.Swelling.Data.Base;
using Sybedor.Experiments;
using Sybedor.Experiments.Physical.WBase;

namespace Geolog.ViewModels.Experiments.Swelling.Data.W
{
    public sealed class WMeasuresViewModel : BaseMeasuresViewModel<WMeasureViewModel, List<WParallel>, WParallel>
    {
        protected override WMeasureViewModel CreateMeasurementVm(WParallel measure = null)
        {
            // With no argument it wraps a new WParallel, which InsertNewItem then adds to
            // CollectionData.
            return measure == null ? new WMeasureViewModel(new WParallel(), Parent) : new WMeasureViewModel(measure, Parent);
        }
        public WMeasuresViewModel(List<WParallel> measureCollection, IExpUndoProps parent) : base(measureCollection, parent)
        {
        }

        public double? W => ParallelsHelper.Average<WParallel>(CollectionData);
    }
}
