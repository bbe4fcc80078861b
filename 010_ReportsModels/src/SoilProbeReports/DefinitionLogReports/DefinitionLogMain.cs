using JetBrains.Annotations;

namespace Reports.Models.SoilProbeReports.DefinitionLogReports
{
    /// <summary>
    /// Общие данные строки журнала испытаний.
    /// </summary>
    [UsedByReports]
    public class DefinitionLogMain
    {
        /// <summary>
        /// Дата испытания.
        /// </summary>
        public string Date { get; set; }

        /// <summary>
        /// Лабораторный номер.
        /// </summary>
        public string LabNum { get; set; }

        /// <summary>
        /// Название выработки.
        /// </summary>
        public string HoleName { get; set; }

        /// <summary>
        /// Глубина отбора.
        /// </summary>
        public double? DepthSelection { get; set; }

        /// <summary>
        /// Номер строки.
        /// </summary>
        public int ColumnNum { get; set; }
    }
}
