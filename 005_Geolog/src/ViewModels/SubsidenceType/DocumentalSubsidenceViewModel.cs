using Sybedor.SubsidenceType;

namespace Geolog.ViewModels.SubsidenceType
{
    /// <summary>
    /// Класс предназначен для информации о суммарной просадке от собственного веса без учета относительной просадочности менее 0,01 при бытовом давлении, см
    /// </summary>
    internal sealed class DocumentalSubsidenceViewModel : TotalResultItemViewModel
    {
        /// <summary>
        /// Row of the total-results table; the value is read from the calculation result each time
        /// CellValue is requested, so nothing is cached here.
        /// </summary>
        public DocumentalSubsidenceViewModel(Calculation calculationResult) : base(calculationResult)
        {
        }

        public override string RowHeader => "Суммарная просадка от собственного веса без учета относительной просадочности менее 0,01 при бытовом давлении, см";

        public override object CellValue => CalcResult.DocumentalSubsidence;
    }
}
