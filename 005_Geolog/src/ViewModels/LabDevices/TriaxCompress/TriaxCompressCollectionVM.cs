/*
 * Collection view model for triaxial compression tares. It supplies the tab caption and creates
 * one TriaxCompressVM per model item, passing itself as the owner.
 */
namespace Geolog.ViewModels.LabDevices.TriaxCompress
{
    using BaseCode;
    using Sybedor.LabDevices.TriaxCompress;

    /// <summary>
    /// Коллекция обертка приборов трехосного сжатия
    /// </summary>
    public sealed class TriaxCompressCollectionVM : BaseCollectionVM<TriaxCompressTare, TriaxCompressVM, TriaxCompressTareCollection>
    {
        public TriaxCompressCollectionVM(TriaxCompressTareCollection modelColl)
            : base(modelColl)
        {
        }

        protected override string GetTabCaption()
        {
            return "Приборы трехосного сжатия";
        }

        protected override TriaxCompressVM CreateViewModel(TriaxCompressTare dataItem)
        {
            return new TriaxCompressVM(dataItem, this);
        }
    }
}
