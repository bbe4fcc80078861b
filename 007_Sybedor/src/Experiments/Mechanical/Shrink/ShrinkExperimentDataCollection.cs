/*
 * Holds the shrinkage samples and derives each sample's W and its changes against the first
 * sample, then locates the bend of the volume-against-W curve as WyX and WyY. RecalcValues must
 * run after the samples change, since none of these values update by themselves.
 */
using System.Collections.Generic;
using System.Linq;
using Sybedor.Experiments.Mechanical.Shrink.Calcs;
using Common.Utils;

namespace Sybedor.Experiments.Mechanical.Shrink
{
    public sealed class ShrinkExperimentDataCollection
    {
        public List<ShrinkExperimentData> ShrinkExperiments { get; set; }

        public ShrinkExperimentDataCollection()
        {
            ShrinkExperiments = new List<ShrinkExperimentData>();
        }
        
        public IEnumerable<IPoint2D> ExperimentPoints =>
            ShrinkExperiments.Where(data => data.Volume != null && data.W != null)
                .Select(data => new Point2D
                {
                    X = data.W.Value,
                    Y = data.Volume.Value
                });
						
        public double? WyX { get; private set; }
				
        public double? WyY { get; private set; }

        public void RecalcValues()
        {
            // W is measured against the last sample that has a weight, whose own W is fixed at 0;
            // the deltas are measured against the first sample, whose deltas stay null.
            var lastData = ShrinkExperiments.LastOrDefault(item => item.Weight != null);
            var firstData =  ShrinkExperiments.FirstOrDefault();

            if (lastData != null && firstData != null)
            {
                foreach (var data in ShrinkExperiments)
                {
                    if (data != null)
                    {
                        var isFirstData = firstData == data;
                        var isLastData = lastData == data;
						
                        data.W = isLastData ? 
                            0 : ShrinkCalcs.W(data.Weight, lastData.Weight);
						
                        data.DeltaDiameter = isFirstData 
                            ? null : ShrinkCalcs.DeltaDiameter(data.Diameter, firstData.Diameter);
						
                        data.DeltaHeight = isFirstData 
                            ? null : ShrinkCalcs.DeltaHeight(data.Height, firstData.Height);
						
                        data.DeltaVolume = isFirstData 
                            ? null : ShrinkCalcs.DeltaVolume(data.Volume, firstData.Volume);
                    }
                }
            }
            
            // These are cleared first so that a failed search leaves both null rather than stale.
            WyY = WyX = null;
            
            // The points run from the last sample backward; the curve search rejects any order in
            // which W or volume decreases, and then returns null.
            var point = CurveCalc.FindCurveInflectionPoint(ExperimentPoints.Reverse());

            if (point == null)
                return;

            WyX = point.X;
            WyY = point.Y;
        }
    }
}
