/*
 * Import command for laboratory experiment data. The model holder's ImportExperiments reads the
 * file, and the base flow refreshes the hole, soil probe and water probe collections. GetFilePath
 * is not overridden, so the path must be passed to ImportObjects.
 */
using GeoDal;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Locator;
using Sybedor.Import;

namespace Geolog.ViewModels.ImportHelpers
{
    internal sealed class ImportLabDataCommandHelper : ImportCommandHelper
    {
        public ImportLabDataCommandHelper(GeoModelHolder modelHolder) : base(modelHolder)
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
            ModelHolder.ImportExperiments(
                ImportData,
                validator);
        }
    }
}
