/*
 * Adapts one NullAirResult for plotting. W reads and writes the wrapped model, dry density is
 * read-only, and MappingToPlot yields a (W, dry density) point with NaN for missing values. Model
 * must be assigned before any getter is read.
 */
using Sybedor.Experiments.MaxDensityWet.Data;
using OxyPlot;
using System;

namespace Geolog.ViewModels.Experiments.MaxDensityWet
{
    public sealed class NullAirResultVM 
    {
        private NullAirResult _model;

        public double? W
        {
            get { return _model.W; }
            set { _model.W = value; }
        }


        public double? DryDensityData => _model.DryDensityData;

        public NullAirResult Model { set { _model = value; } }


        public static Func<object, DataPoint> MappingToPlot
        {
            get { return item => new DataPoint(((NullAirResultVM) item).W ?? double.NaN, ((NullAirResultVM) item).DryDensityData ?? double.NaN); }
        }
    }
}
