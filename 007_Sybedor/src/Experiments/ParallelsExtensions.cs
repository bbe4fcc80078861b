using System.Collections.Generic;

namespace Sybedor.Experiments
{
    /// <summary>
    /// ParallelsHelper.Average in the extension form the view models call (parallels.Average()).
    /// </summary>
    public static class ParallelsExtensions
    {
        public static double? Average<T>(this IEnumerable<T> parallels) where T : IParallel => ParallelsHelper.Average(parallels);
    }
}
