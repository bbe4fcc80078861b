/*
 * Extension reporting whether an object has a non-null ImagineType; only HoleVM and Hole objects
 * can yield true.
 */
using Geolog.ViewModels.Holes;
using Sybedor.Holes;

namespace Geolog.ViewModels.Helpers.WarningsChecking
{
    internal static class HoleTypeIdetify
    {
        public static bool IsImagineType(this object vmItem)
        {
            // This is an exact type match, so a HoleVM subclass is tested only by the Hole branch.
            if (vmItem.GetType() == typeof(HoleVM))
            {
                return ((HoleVM)vmItem).ImagineType != null;
            }

            if (vmItem is Hole)
            {
                return ((Hole)vmItem).ImagineType != null;
            }

            return false;
        }
    }
}
