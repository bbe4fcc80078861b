/*
 * Builds summary statistics over a set of stamp experiments, with one NormCalculations accumulator
 * per result: E, Ek and Mk for natural conditions and the same three for wet conditions.
 * Recalculate resets all six and then feeds each accumulator one nullable value per experiment
 * from the matching StampExperiment method. The public INormResults properties expose the same
 * accumulator objects, so they show the figures from the latest Recalculate. They must be
 * refreshed by calling Recalculate again after experiments change.
 */
using System.Linq;
using Common.Data;
using Sybedor.Calculates;

namespace Sybedor.Stamp;

public sealed class StampStatistics
{
    private readonly INormCalcs _eCalcs;
    private readonly INormCalcs _ekCalcs;
    private readonly INormCalcs _mkCalcs;
    private readonly INormCalcs _eWCalcs;
    private readonly INormCalcs _ekWCalcs;
    private readonly INormCalcs _mkWCalcs;

    public StampStatistics()
    {
        _eCalcs = new NormCalculations();
        _ekCalcs = new NormCalculations();
        _mkCalcs = new NormCalculations();
        _eWCalcs = new NormCalculations();
        _ekWCalcs = new NormCalculations();
        _mkWCalcs = new NormCalculations();
    }

    public INormResults EResults => _eCalcs;

    public INormResults EkResults => _ekCalcs;

    public INormResults MkResults => _mkCalcs;

    public INormResults EWResults => _eWCalcs;

    public INormResults EkWResults => _ekWCalcs;

    public INormResults MkWResults => _mkWCalcs;

    public void Recalculate(StampExperiment[] experiments)
    {
        _eCalcs.Reset();
        _ekCalcs.Reset();
        _mkCalcs.Reset();
        _eWCalcs.Reset();
        _ekWCalcs.Reset();
        _mkWCalcs.Reset();

        // An empty array leaves all six accumulators reset and empty; a null array throws on
        // Length.
        if (experiments.Length == 0)
        {
            return;
        }

        // Each experiment contributes exactly one entry per accumulator, including null when its
        // value cannot be calculated.
        _eCalcs.AddRange(experiments.Select(exp => exp.ENatural()));
        _ekCalcs.AddRange(experiments.Select(exp => exp.EkNatural()));
        _mkCalcs.AddRange(experiments.Select(exp => exp.MkNatural()));
        _eWCalcs.AddRange(experiments.Select(exp => exp.EWet()));
        _ekWCalcs.AddRange(experiments.Select(exp => exp.EkWet()));
        _mkWCalcs.AddRange(experiments.Select(exp => exp.MkWet()));
    }
}
