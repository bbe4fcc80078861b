/*
 * Row type with a row number and nullable P, Compression and CompressChart values, exposed as
 * properties for a report data set.
 */
using Common.Data;
using Sybedor.Experiments.Mechanical.Compression;
using Sybedor.Models;
using Sybedor.Probes;
using JetBrains.Annotations;
using Microsoft.Reporting.WinForms;

namespace Reports.Models.FrozenSoilReports
{
    [UsedByReports]
    internal sealed class ThawSoilInfo
    {
        public int RowNum { get; set; }

        public double? P { get; set; }

        public double? Compression { get; set; }

        public double? CompressChart { get; set; }
    }
}
