using System.Collections.Generic;
using System.Linq;
using Sybedor.Common;
using Sybedor.Iges;
using Sybedor.StatZnd.Calculations.Modules;

namespace Sybedor.StatZnd.Points
{
    /// <summary>
    /// Static sounding points of a project.
    /// </summary>
    public sealed class StatZndPointCollection : GeoSyncCollection<StatZndPoint>
    {
        /// <summary>
        /// The module results of every point inside the layers of the IGE.
        /// </summary>
        public IEnumerable<ModuleResult> GetModulesByIge(Ige ige) => this.SelectMany(point => point.GetModulesByIge(ige));
    }
}
