/*
 * Holds one report row per soil element for the heaving report; the collector fills the shared
 * fields for every row, then only the cohesive group or only the loose group, leaving the other
 * group null.
 */
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

namespace Reports.Models.EfhReport
{
    [UsedByReports]
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Отчет")]
    internal sealed class EfhInfo
    {
        public string Ige { get; set; }
        public string Classification { get; set; }
        public double? W { get; set; }
        public double? Wl { get; set; }
        public double? Wp { get; set; }
        public double? Wcr { get; set; }
        public double? Wsat { get; set; }
        /// <summary>
        /// Set to Wsat times 100, so 0.25 becomes 25.
        /// </summary>
        public double? WsatPercent { get; set; }
        public double? Ip { get; set; }
        public double? Sr { get; set; }
        public double? M0 { get; set; }
        public double? Pd { get; set; }
        public double? PdDivided { get; set; }
        public double? Rf { get; set; }
        public double? RfMultiplied { get; set; }
        public double? E { get; set; }
        /// <summary>
        /// Receives the same constant for every loose row.
        /// </summary>
        public double? K { get; set; }
        public double? Dcp { get; set; }
        public double? D { get; set; }
        public double? Efh { get; set; }
        public string EfhDescription { get; set; }
        public string EfhCalcMethod { get; set; }
    }
}
