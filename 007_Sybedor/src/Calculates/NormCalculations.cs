/*
 * Collects numeric samples and exposes their summary statistics together with calculated values
 * and safety ratios at six confidence levels. GeneralStatistics holds the samples and the basic
 * figures, and SafetyStatistics derives the confidence-level results from count, mean and
 * variation coefficient. Adding values only marks the derived results stale; the next
 * confidence-level getter rebuilds them, so many additions followed by many reads cost a single
 * recomputation.
 */
using System.Collections.Generic;

using Common.Data;
using Common.Utils;
using static Common.Utils.SafetyStatistics;

namespace Sybedor.Calculates;

public sealed class NormCalculations : INormCalcs, INormResults
{
    private readonly GeneralStatistics _generalStatistics;
    /// <summary>
    /// Set by AddRange and cleared by CheckRecalc; while true, _safetyStats may not match the
    /// current samples.
    /// </summary>
    private bool _needRecalc;
    private readonly SafetyStatistics _safetyStats;

    public NormCalculations()
    {
        _safetyStats = new();
        _generalStatistics = new();
    }

    /// <summary>
    /// Brings _safetyStats up to date with the samples when AddRange has run since the last
    /// rebuild, and does nothing otherwise.
    /// </summary>
    private void CheckRecalc()
    {
        if (!_needRecalc)
        {
            return;
        }
        // Cleared before rebuilding so later reads reuse the result until new values arrive.
        _needRecalc = false;
        if (Count is { } count && _generalStatistics.Mean is { } mean &&
            _generalStatistics.VariationCoefficient is { } variationCoefficient)
        {
            _safetyStats.Initialize(count, mean, variationCoefficient);
        }
        else
        {
            // If any of count, mean or variation coefficient is null, the safety statistics are
            // reset rather than built from partial figures.
            _safetyStats.Reset();
        }
    }

    public void AddRange(IEnumerable<double?> values)
    {
        _generalStatistics.AddRange(values);
        // No recomputation happens here; the work waits for the next confidence-level read.
        _needRecalc = true;
    }

    public void Reset()
    {
        _generalStatistics.Reset();
        _safetyStats.Reset();
    }


    #region INormCalcs

    /// <summary>
    /// The plain statistics read straight from _generalStatistics and need no CheckRecalc.
    /// </summary>
    public int? Count => _generalStatistics.Count;

    public double? Min => _generalStatistics.Min;

    public double? Max => _generalStatistics.Max;

    public double? Mean => _generalStatistics.Mean;

    public double? StandardDeviation => _generalStatistics.StandardDeviation;

    public double? VariationCoefficient => _generalStatistics.VariationCoefficient;

    /// <summary>
    /// Every Calculated and SafetyRatio getter follows this pattern, differing only in the Alpha
    /// level passed on, from A085 to A099.
    /// </summary>
    public double? Calculated085
    {
        get
        {
            CheckRecalc();
            return _safetyStats.CalculatedValue(Alpha.A085);
        }
    }

    public double? Calculated090
    {
        get
        {
            CheckRecalc();
            return _safetyStats.CalculatedValue(Alpha.A090);
        }
    }

    public double? Calculated095
    {
        get
        {
            CheckRecalc();
            return _safetyStats.CalculatedValue(Alpha.A095);
        }
    }

    public double? Calculated0975
    {
        get
        {
            CheckRecalc();
            return _safetyStats.CalculatedValue(Alpha.A0975);
        }
    }

    public double? Calculated098
    {
        get
        {
            CheckRecalc();
            return _safetyStats.CalculatedValue(Alpha.A098);
        }
    }

    public double? Calculated099
    {
        get
        {
            CheckRecalc();
            return _safetyStats.CalculatedValue(Alpha.A099);
        }
    }

    public double? SafetyRatio085
    {
        get
        {
            CheckRecalc();
            return _safetyStats.SafetyRatio(Alpha.A085);
        }
    }

    public double? SafetyRatio090
    {
        get
        {
            CheckRecalc();
            return _safetyStats.SafetyRatio(Alpha.A090);
        }
    }

    public double? SafetyRatio095
    {
        get
        {
            CheckRecalc();
            return _safetyStats.SafetyRatio(Alpha.A095);
        }
    }

    public double? SafetyRatio0975
    {
        get
        {
            CheckRecalc();
            return _safetyStats.SafetyRatio(Alpha.A0975);
        }
    }

    public double? SafetyRatio098
    {
        get
        {
            CheckRecalc();
            return _safetyStats.SafetyRatio(Alpha.A098);
        }
    }

    public double? SafetyRatio099
    {
        get
        {
            CheckRecalc();
            return _safetyStats.SafetyRatio(Alpha.A099);
        }
    }

    #endregion
}
