/*
 * Carries one definition-log report row: a ring's name, its weight empty and with soil, its
 * volume, and two nullable P values, added to the inherited DefinitionLogMain fields.
 */
using JetBrains.Annotations;

namespace Reports.Models.SoilProbeReports.DefinitionLogReports
{
    [UsedByReports]
    internal class DefinitionLogPInfo : DefinitionLogMain
    {
        #region Properties

        public string RingName { get; set; }
        public double? RingWeight { get; set; }
        public double? RingWeightWithSoil { get; set; }
        public double? RingVolume { get; set; }
        public double? P { get; set; }
        public double? MidP { get; set; }

        #endregion
    }
}
