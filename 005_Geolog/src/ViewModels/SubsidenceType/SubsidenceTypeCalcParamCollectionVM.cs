/*
 * Fills in the factory and tab caption that the base collection class asks for: one
 * SubsidenceTypeCalcParamVM per model item, each constructed with a reference back to this
 * collection, under a fixed caption.
 */
namespace Geolog.ViewModels.SubsidenceType
{
    using Geolog.ViewModels.BaseCode;

    using Sybedor.SubsidenceType;

    public sealed class SubsidenceTypeCalcParamCollectionVM : BaseCollectionVM<SubsidenceTypeCalcParam, SubsidenceTypeCalcParamVM, CalcParamCollection>
    {
        public SubsidenceTypeCalcParamCollectionVM(CalcParamCollection modelColl) : base(modelColl)
        {
        }

        protected override SubsidenceTypeCalcParamVM CreateViewModel(SubsidenceTypeCalcParam calcParameters)
        {
            return new SubsidenceTypeCalcParamVM(calcParameters, this);
        }

        protected override string GetTabCaption()
        {
            return "Расчеты типов просадки";
        }
    }
}
