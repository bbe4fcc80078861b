/*
 * Holds one row of sealing report data: a row number; P, W and Pd; zero-air W and Pd values; a
 * separate W for the chart; and a GroupId. Every value except GroupId is nullable, so a row may be
 * partly empty.
 */
using Sybedor.Experiments.Mechanical.Compression;
using Sybedor.Probes;
using Sybedor.Calculates;
using Sybedor.Common;
using Common.Extensions;
using JetBrains.Annotations;

namespace Reports.Models.ProbePassport
{
    [UsedByReports]
    internal sealed class ProbeSealingReportInfo
    {
        public int? RowNumber { get; set; }
        public double? P { get; set; }
        public double? W { get; set; }
        public double? Pd { get; set; }

        public double? WzeroAir { get; set; }
        public double? PdzeroAir { get; set; }

        public double? WforChart { get; set; }

        public int GroupId { get; set; }
    }
}
