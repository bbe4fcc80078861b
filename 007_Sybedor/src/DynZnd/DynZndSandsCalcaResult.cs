namespace Sybedor.DynZnd;

using System;
using System.Linq;
using Sybedor.Iges;

/// <summary>
/// One result row per run of impact measurements that share a PdiGuid within one IGE of one point.
/// </summary>
public sealed class DynZndSandsCalcaResult
{
    private readonly DynZndImpactInterval _dynZndImpactInterval;
    private readonly Func<Guid, Ige> _getIgeFunc;
    private Ige _ige;

    /// <summary>
    /// from is the depth of the measurement just before the interval's first one, or 0 when the
    /// interval starts the point.
    /// </summary>
    public DynZndSandsCalcaResult(double? from, DynZndImpactInterval pdiGroup, Func<Guid, Ige> getIgeFunc)
    {
        _dynZndImpactInterval = pdiGroup;
        _getIgeFunc = getIgeFunc;
        From = from;
    }

    /// <summary>
    /// The IGE lookup runs once and is cached. A null result is not cached, so the lookup repeats
    /// on each read.
    /// </summary>
    private Ige Ige => _ige ?? (_ige = _getIgeFunc.Invoke(_dynZndImpactInterval.IgeGroupGuid));

    /// <summary>
    /// Глубина "От" (м)
    /// </summary>
    public double? From { get; }

    /// <summary>
    /// Глубина "До" (м)
    /// </summary>
    public double? To => _dynZndImpactInterval.Measurements.LastOrDefault()?.Depth;

    /// <summary>
    /// Мин. Pd
    /// </summary>
    public double? MinPd => _dynZndImpactInterval.Measurements
        .Where(measurement => measurement.Pd == _dynZndImpactInterval.Measurements.Min(x => x.Pd))
        .FirstOrDefault()
        ?.Pd;

    /// <summary>
    /// Средн. Pd
    /// </summary>
    public double AveragePd => _dynZndImpactInterval.AveragePdi;

    /// <summary>
    /// Модуль деформации, МПа
    /// </summary>
    public double? E => Ige is { } ige ? DynZndSandNormativeTablesCalcs.Instance.E(ige.Classification, ige.GeneticIndex, AveragePd) : null;

    /// <summary>
    /// Угол внутреннего трения, градусы
    /// </summary>
    public double? Phi => Ige is { } ige ? DynZndSandNormativeTablesCalcs.Instance.Phi(ige.Classification, ige.GeneticIndex, AveragePd) : null;

    /// <summary>
    /// Категория по вероятности разжижения
    /// </summary>
    public string SandLiquefactionString => SandLiquefactionTable.GetSandLiquefactionTypeName(MinPd, AveragePd);

    /// <summary>
    /// Lets a row be traced back to its dynamic-probing point.
    /// </summary>
    public Guid DynZndPointGuid => _dynZndImpactInterval.DynZndPointGuid;
}
