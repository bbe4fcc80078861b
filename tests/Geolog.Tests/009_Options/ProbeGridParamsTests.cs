using System.Linq;
using Common.Data;
using Options.UI.ParamsInfo;
using Xunit;

namespace Geolog.Tests.Settings
{
    public class ProbeGridParamsTests
    {
        [Fact]
        public void CatalogDescribesEveryShearTriaxialAndDalniisColumnAndOffersTheGroupsTheGridShows()
        {
            var catalog = ParamsInfoHolder.SoilParams;

            // Every column the probe grid shows or hides for a shear, triaxial or DalNIIS group
            // has its catalog entry (header, width, read-only state).
            var walked = SoilProbeUtils.GetShiftParams(true, true)
                .Concat(SoilProbeUtils.GetTriaxCompressParams())
                .Concat(SoilProbeUtils.GetShiftDalniisParams()).ToArray();
            Assert.Equal(216 + 32 + 4, walked.Distinct().Count());
            Assert.All(walked, p => Assert.True(catalog.ContainsKey(p), p.ToString()));

            // The entry is the quantity's own: c of the Kv scheme on the prepared surface,
            // τ at 0.3 MPa of the Nzv scheme on the wetted one, φ of the Kn triaxial test.
            var c = catalog[SoilProbeParams.ShiftCKv2];
            Assert.Equal(("C", "кдв", "'"), (c.Name, c.NameSubscript, c.NameSuperscript));
            var t = catalog[SoilProbeParams.ShiftT03Nzv3];
            Assert.Equal(("т(0,3)", "ннз", "''"), (t.Name, t.NameSubscript, t.NameSuperscript));
            Assert.Equal(("φ", "кн"), (catalog[SoilProbeParams.TriaxFiKn].Name, catalog[SoilProbeParams.TriaxFiKn].NameSubscript));

            // The group picker offers the catalog's entries but the single shear, triaxial and
            // DalNIIS values; its markers are the ones the grid expands into their columns.
            var offered = catalog.Keys.Where(k => !SoilProbeUtils.IsShiftParam(k)
                && !SoilProbeUtils.IsDalniisShiftParam(k) && !SoilProbeUtils.IsTriaxCompressParam(k)).ToArray();
            Assert.Equal(2, offered.Count(SoilProbeUtils.IsShiftGroupParam));
            Assert.Contains(SoilProbeParams.ShiftAll, offered);
            Assert.Single(offered, SoilProbeUtils.IsShiftDalniisParam);
            Assert.Single(offered, SoilProbeUtils.IsTriaxCompressGroupParam);
        }
    }
}
