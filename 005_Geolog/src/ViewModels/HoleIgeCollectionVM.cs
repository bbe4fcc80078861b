/*
 * Produces one combined sequence of the current project's named objects for display. Holes from
 * NotImagineItems come first, ordered by name, and IGEs follow, also ordered by name. Both groups
 * use one shared alphanumeric comparer built once in the static constructor.
 */
using System.Collections.Generic;
using System.Linq;
using CommonModel;
using Geolog.Helpers;
using Geolog.ViewModels.Holes;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Locator;

namespace Geolog.ViewModels
{
    static class HoleIgeCollectionVM
    {
        private static readonly AlphanumComparator NameComparer;

        static HoleIgeCollectionVM()
        {
            List<ExtendedKeyvaluePair<string, bool>> comparerPropList = new List<ExtendedKeyvaluePair<string, bool>>();
            // The comparer sorts on the Name property only, and the true flag paired with it is
            // passed through to AlphanumComparator.
            comparerPropList.Add(new ExtendedKeyvaluePair<string, bool>(CommonHelpers.GetTypePropertyName<INamedObject>(item => item.Name), true));
            NameComparer = new AlphanumComparator(comparerPropList);
        }

        public static IEnumerable<INamedObject> Items
        {
            get
            {
                ProjectDataVMContainer projectData = VMLocator.ModelStatic.ProjectData;
                // Project data is read when enumeration starts, so each enumeration reflects the
                // project open at that moment.
                foreach (HoleVM hole in projectData.HoleCollectionVM.NotImagineItems.OrderBy(item => item, NameComparer))
                {
                    yield return hole;
                }

                foreach (IgeVM ige in projectData.IgeCollectionVM.ViewModelCollection.OrderBy(item => item, NameComparer))
                {
                    yield return ige;
                }
            }
        }
    }
}
