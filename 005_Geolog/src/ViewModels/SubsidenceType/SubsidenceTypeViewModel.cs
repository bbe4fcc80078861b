/*
 * A row of the total results table whose header is the subsidence type label and whose cell value
 * is the type Calculation derives from the result's documental subsidence.
 */
using Sybedor.SubsidenceType;

namespace Geolog.ViewModels.SubsidenceType
{
  internal sealed class SubsidenceTypeViewModel : TotalResultItemViewModel
  {
    public SubsidenceTypeViewModel(Calculation calculationResult) : base(calculationResult)
    {
    }

    public override string RowHeader
    {
      get { return "Тип просадки"; }
    }

    public override object CellValue
    {
      get { return Calculation.GetSubsidenceType(CalcResult.DocumentalSubsidence); }
    }
  }
}
