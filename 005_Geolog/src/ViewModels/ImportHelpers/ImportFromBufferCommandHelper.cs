/*
 * Import command that pastes from the temporary buffer project. The path comes from
 * TempProjectWork, and the dialog is told this is a buffer import, which enables the overwrite
 * options. Every model collection is refreshed, a paste event is raised after the refresh, and the
 * buffer is cleared at the end if the user asked for it.
 */
using System.Linq;
using GeoDal;
using GeoDal.TempProject;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Locator;
using Sybedor.Import;

namespace Geolog.ViewModels.ImportHelpers
{
    internal sealed class ImportFromBufferCommandHelper : ImportCommandHelper
    {
        public ImportFromBufferCommandHelper(GeoModelHolder modelHolder) : base(modelHolder)
        {
        }

        protected override ICollectionViewModel[] GetCollections()
        {
            // Refreshes every collection the model exposes, whereas the XML and lab-data variants
            // refresh only holes and probes.
            return VMLocator.ModelStatic.ModelCollections.ToArray();
        }

        protected override void ImportObjectsAction(CollectionNamesValidator validator)
        {
            TempProjectWork.Instance.InsertDataFromTempProject(
                ImportData,
                validator);
        }

        protected override string GetFilePath()
        {
            return TempProjectWork.Instance.FilePath;
        }

        protected override bool IsBuffer()
        {
            return true;
        }

        protected override void OnUpdateAfterImport()
        {
            DataUpdateManager.Instance.RaiseObjectsPastedFromTmp();
        }

        protected override void OnImportFinished()
        {
            // Runs after the import transaction has closed and reads the option that was copied
            // from the dialog.
            if (ImportData.ClearBufferAfterInsert)
            {
                TempProjectWork.Instance.ClearTempProject();
            }
        }
    }
}
