/*
 * For one sand Ige, builds per-interval results from dynamic sounding points and then refreshes
 * the statistics over them. Recalculate walks each point's impact measurements in order and
 * collects those of that Ige into intervals. A new interval starts whenever the Pdi group changes.
 * The result array is replaced as a whole before the statistics are recalculated from it.
 */
namespace Sybedor.DynZnd;

using System;
using System.Collections.Generic;
using System.Linq;
using Holes;
using Iges;
using DispersiveSoilTypes = Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types;

public sealed class DynZndSandsCalcs
{
    private readonly DynZndStatistics _statistics = new DynZndStatistics();
    private DynZndSandsCalcaResult[] _sandsCalcsResults = Enumerable.Empty<DynZndSandsCalcaResult>().ToArray();

    public IEnumerable<DynZndSandsCalcaResult> SandsCalcsResults => _sandsCalcsResults;

    public DynZndStatistics Statistics => _statistics;

    public void Recalculate(Ige ige, IEnumerable<DynZndPoint> dynZndColl, IgeCollection igeColl, HoleCollection holeColl)
    {
        // Missing or non-sand input leaves the previous results and statistics untouched.
        if (ige == null || ige.Classification == null || !ige.Classification.IsType(DispersiveSoilTypes.Sand))
        {
            return;
        }

        var localSandsCalcsResults = new List<DynZndSandsCalcaResult>();

        foreach (var dynZnd in dynZndColl)
        {
            // When the point is linked to a hole, the hole's layers decide whether it is used.
            // Without a hole, the point's own layers must contain the Ige.
            var hole = holeColl.Find(dynZnd.HoleGuid);
            if (hole == null && dynZnd.Layers.All(l => l.Ige != ige.Guid))
            {
                continue;
            }

            if (hole != null && hole.GeoLayers.All(l => l.Ige != ige.Guid))
            {
                continue;
            }

            var pdiGroup = Guid.Empty;
            // from holds the depth of the previous measurement of any Ige, so each interval starts
            // where the preceding reading ended. A point's first reading starts at 0.
            double? from = 0;
            DynZndImpactInterval pdiInterval = null;

            foreach (var measure in dynZnd.ImpactModeMeasurements)
            {
                if (measure.IgeGuidGroup == ige.Guid)
                {
                    if (pdiGroup != measure.PdiGuid)
                    {
                        pdiGroup = measure.PdiGuid;
                        pdiInterval = new DynZndImpactInterval { DynZndPointGuid = dynZnd.Guid };
                        pdiInterval.Measurements.Add(measure);

                        // The result is added as soon as its interval opens. Later measurements
                        // are appended to the same interval object, so the result sees them too.
                        localSandsCalcsResults.Add(new DynZndSandsCalcaResult(from, pdiInterval, igeColl.Find));
                    }
                    else if (pdiInterval != null)
                    {
                        pdiInterval.Measurements.Add(measure);
                    }
                }

                from = measure.Depth;
            }
        }

        _sandsCalcsResults = localSandsCalcsResults.ToArray();
        _statistics.Recalculate(_sandsCalcsResults);
    }
}
