/*
 * Keeps norm statistics for min Pd, average Pd, E and phi over a set of sand results. It also
 * derives one liquefaction category from the means. Recalculate resets all four calculators and
 * clears the category before filling them; an empty set leaves them reset with an empty category.
 */
namespace Sybedor.DynZnd;

using System.Linq;
using Calculates;

public sealed class DynZndStatistics
{
    public global::Common.Data.INormResults MinPdResults => _minPdCalc;
    public global::Common.Data.INormResults AveragePdResults => _averagePdCalc;
    public global::Common.Data.INormResults EResults => _eCalc;
    public global::Common.Data.INormResults PhiResults => _phiCalc;
    public string SandLiquefactionTypeName { get; private set; }

    private readonly INormCalcs _minPdCalc;
    private readonly INormCalcs _averagePdCalc;
    private readonly INormCalcs _eCalc;
    private readonly INormCalcs _phiCalc;

    public DynZndStatistics()
    {
        _minPdCalc = new NormCalculations();
        _averagePdCalc = new NormCalculations();
        _eCalc = new NormCalculations();
        _phiCalc = new NormCalculations();
    }

    public void Recalculate(DynZndSandsCalcaResult[] results)
    {
        // Resetting first makes each call reflect only the given results, not those of earlier
        // calls.
        _minPdCalc.Reset();
        _averagePdCalc.Reset();
        _eCalc.Reset();
        _phiCalc.Reset();

        SandLiquefactionTypeName = string.Empty;

        if (results.Length == 0)
        {
            return;
        }

        _minPdCalc.AddRange(results.Select(r => r.MinPd));
        // Average Pd is never null; the cast passes it in the same nullable form as the other
        // inputs.
        _averagePdCalc.AddRange(results.Select(r => (double?)r.AveragePd));
        _eCalc.AddRange(results.Select(r => r.E));
        _phiCalc.AddRange(results.Select(r => r.Phi));

        // The category is set only when both means exist. It uses the same table as a single
        // result, fed with the means instead.
        if (_averagePdCalc.Mean is not null)
        {
            if (_minPdCalc.Mean is not null)
            {
                SandLiquefactionTypeName = SandLiquefactionTable.GetSandLiquefactionTypeName(_minPdCalc.Mean, _averagePdCalc.Mean.Value);
            }
        }
    }
}
