/*
 * Supplies a result row whose header is a fixed caption and whose cell shows ActualSubsidence from
 * the calculation handed to the base class.
 */
namespace Geolog.ViewModels.SubsidenceType
{
    using Sybedor.SubsidenceType;

    internal sealed class ActualSubsidenceViewModel : TotalResultItemViewModel
    {
        public ActualSubsidenceViewModel(Calculation calculationResult)
            : base(calculationResult)
        {
        }

        public override string RowHeader
        {
            get
            {
                return "Суммарная просадка от собственного веса с учетом относительной просадочности менее 0,01 при бытовом давлении, см";
            }
        }

        public override object CellValue
        {
            // Read on every access, not cached.
            get { return CalcResult.ActualSubsidence; }
        }
    }
}
