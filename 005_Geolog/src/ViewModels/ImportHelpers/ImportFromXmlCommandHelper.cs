/*
 * Import command that reads a summary-report XML file into the model. The base flow then refreshes
 * the hole, soil probe and water probe collections. GetFilePath is not overridden, so
 * ImportObjects must be given a path or it returns without doing anything.
 */
using GeoDal;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Locator;
using Sybedor.Import;
using XmlInteroperation;
using Geolog.Properties;
using GalaSoft.MvvmLight;
using Geolog.Helpers;
using Geolog.ViewModels.Probes;
using Sybedor;
using XmlInteroperation.Exceptions;

namespace Geolog.ViewModels.ImportHelpers
{
    internal sealed class ImportFromXmlCommandHelper : ImportCommandHelper
    {
        public ImportFromXmlCommandHelper(GeoModelHolder modelHolder) : base(modelHolder)
        {
        }

        protected override ICollectionViewModel[] GetCollections()
        {
            var projectData = VMLocator.ModelStatic.ProjectData;
            return new ICollectionViewModel[]
            {
                projectData.HoleCollectionVM,
                projectData.SoilProbeCollectionVM,
                projectData.WaterProbeCollectionVM
            };
        }

        protected override void ImportObjectsAction(CollectionNamesValidator validator)
        {
            try
            {
                // Record-level problems are passed to XmlImportErrorsResolver, which asks the user
                // whether to proceed.
                ModelXmlInteroperation.ReadSummaryReportXml(
                    ModelHolder.Model,
                    ImportData.FilePath,
                    ImportData,
                    validator,
                    new XmlImportErrorsResolver());
            }
            catch (XmlValidationException ex)
            {
                // Validation failures are shown, not rethrown, so the base flow still refreshes
                // the collections afterwards; other exceptions propagate.
                using (new BusyStateHelper(false))
                {
                    MsgSender.Error(ex.Message, Resources.ImportErrors);
                }
            }
        }
    }
}
