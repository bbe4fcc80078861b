/*
 * Exposes one sand calculation result to a report as a flat row: every numeric value and the
 * liquefaction text are read live from the wrapped result, and only the name is stored here.
 */
using System.Diagnostics.CodeAnalysis;
using Sybedor.DynZnd;
using JetBrains.Annotations;

namespace Reports.Models.DynZnd
{
    [UsedByReports]
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Отчет")]
    internal sealed class DynZndSandInfo
    {
        private readonly DynZndSandsCalcaResult _measurement;

        /// <summary>
        /// The result is stored unchecked, and each forwarding getter dereferences it, so a null
        /// argument fails on first read.
        /// </summary>
        public DynZndSandInfo(DynZndSandsCalcaResult measurement)
        {
            _measurement = measurement;
        }

        public string DynZndName { get; set; }
        public double? From => _measurement.From;
        public double? To => _measurement.To;
        public double? MinPd => _measurement.MinPd;
        public double? AveragePd => _measurement.AveragePd;
        public double? E => _measurement.E;
        public double? Phi => _measurement.Phi;
        public string TypeLiquescenceSand => _measurement.SandLiquefactionString;
    }
}
