using System;
using System.Linq;
using Common.Data;
using Common.EnumExtensions;
using CommonModel;
using Options.UI;
using Options.UI.ParamsGroups;
using Options.UI.ParamsInfo;
using Sybedor;
using Sybedor.Experiments.Chemistry;
using Sybedor.Holes.Layers;
using Sybedor.WaterHorizons;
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

        [Fact]
        public void CatalogCaptionsTheGridsColumnsUnderTheIdsTheProbeAndTheModelUse()
        {
            var catalog = ParamsInfoHolder.SoilParams;

            // The columns the probe grid shows, under the ids its view model raises and the model
            // normalises, carry the catalog's caption (symbol, subscript).
            var captions = new (SoilProbeParams Id, string Name, string Subscript)[]
            {
                (SoilProbeParams.W, "W", null), (SoilProbeParams.Wl, "W", "l"), (SoilProbeParams.Wp, "W", "p"),
                (SoilProbeParams.Ip, "I", "p"), (SoilProbeParams.Il, "I", "l"), (SoilProbeParams.P, "ρ", null),
                (SoilProbeParams.Ps, "ρ", "s"), (SoilProbeParams.Pd, "ρ", "d"), (SoilProbeParams.E, "e", null),
                (SoilProbeParams.Sr, "S", "r"), (SoilProbeParams.St, "S", "t"), (SoilProbeParams.FiN1, "φ", "n1"),
                (SoilProbeParams.Eswo, "ε", "swo"), (SoilProbeParams.HCl, "HCl", null),
                (SoilProbeParams.Pr, "ρ", "кол."), (SoilProbeParams.PrFrozen, "ρ", "f кол."),
            };
            Assert.All(captions, c => Assert.Equal((c.Name, c.Subscript), (catalog[c.Id].Name, catalog[c.Id].NameSubscript)));

            // Number, hole, depth, type and IGE are the grid's fixed columns; the date is not.
            Assert.All(new[] { SoilProbeParams.Name, SoilProbeParams.HoleName, SoilProbeParams.InterfaceDepth,
                SoilProbeParams.ProbeType, SoilProbeParams.IgeName }, p => Assert.True(ProbeSoilParamsInfo.IsParamFixed(p), p.ToString()));
            Assert.False(ProbeSoilParamsInfo.IsParamFixed(SoilProbeParams.ExtractDate));

            // The water catalog keeps one entry a column, and the model's names find them.
            var water = ParamsInfoHolder.WaterParams;
            Assert.Equal(36, water.ParamsDictionary.Count);
            Assert.Equal(("SO", "4"), (water[WaterProbeParams.So42].Name, water[WaterProbeParams.So42].NameSubscript));
            Assert.True(ProbeWaterParamsInfo.IsParamFixed(WaterProbeParams.WaterHorizon));
        }

        [Fact]
        public void StatisticsRowNamesFindTheGroupsParametersByValue()
        {
            // The IGE statistics table finds a parameter's text property ("WBind") by value: the
            // group holds the catalog's names, the row its own, and ToString may give either.
            var byValue = EnumUtils.NamesByValue<SoilProbeParams>(new[] { "W", "Ip", "CNpShift1", "PSigPrCompr", "Pdmax", "Hcl", "Nothing", "12" });
            Assert.Equal(6, byValue.Count);
            Assert.Equal("W", byValue[SoilProbeParams.SoilPhysW]);
            Assert.Equal("Ip", byValue[SoilProbeParams.SoilPhysIp]);
            Assert.Equal("CNpShift1", byValue[SoilProbeParams.C]);
            Assert.Equal("PSigPrCompr", byValue[SoilProbeParams.CompressPSigPr]);
            Assert.Equal("Pdmax", byValue[SoilProbeParams.PdMax]);
            Assert.Equal("Hcl", byValue[SoilProbeParams.HCl]);
        }

        [Fact]
        public void DefaultSoilGroupsNameTheCatalogsParameters()
        {
            var catalog = ParamsInfoHolder.SoilParams;
            var groups = SoilParamGroups.Create().ToArray();

            // "Базовые параметры": ρs, W, ρ, ρd, the soil's name, n and Sr have their catalog entry.
            Assert.Equal(new[] { SoilProbeParams.Ps, SoilProbeParams.W, SoilProbeParams.P, SoilProbeParams.Pd,
                SoilProbeParams.Classification, SoilProbeParams.N, SoilProbeParams.Sr }, groups[0].Params.Where(catalog.ContainsKey));
            Assert.Equal(4, groups[1].Params.Count(catalog.ContainsKey));
            Assert.Contains(SoilProbeParams.DegreeSalinity, groups[2].Params);
            Assert.True(catalog.ContainsKey(SoilProbeParams.DegreeSalinity));
            // Every default name has its entry, so the group editor and the probe grid can show it.
            Assert.All(groups.SelectMany(g => g.Params), p => Assert.True(catalog.ContainsKey(p), p.ToString()));

            // The IGE list's groups: Ip, n, ρ and φ are the probe columns of the IGE catalogue; the
            // element's number, probe count, λ and C frozen/thawed, the freezing and thawing depths
            // and the freezing point are its own entries.
            var ige = ParamsInfoHolder.IgeParams.AllParams;
            var igeGroups = IgeParamsGroups.Create().ToArray();
            Assert.Equal(new[] { SoilProbeParams.Ip, SoilProbeParams.N, SoilProbeParams.P, SoilProbeParams.Fi },
                igeGroups[0].Params.Where(ige.ContainsKey).Cast<SoilProbeParamHolder>().Select(h => h.Param));
            Assert.Equal(new[] { IgeParams.IndexNumber, IgeParams.SamplesCount },
                igeGroups[1].Params.Where(ige.ContainsKey).Cast<IgeParamHolder>().Select(h => h.Param));
            Assert.Equal(8, igeGroups[2].Params.Count(ige.ContainsKey));
            Assert.Equal(new[] { IgeParams.lambda_f, IgeParams.lambda_th, IgeParams.Cv_f, IgeParams.Cv_th, IgeParams.dth, IgeParams.df, IgeParams.Trp_bf },
                igeGroups[3].Params.Where(ige.ContainsKey).Cast<IgeParamHolder>().Select(h => h.Param));
            // Every default IGE name has its entry, so the options' group lists show its caption.
            Assert.All(igeGroups.SelectMany(g => g.Params), h => Assert.True(ige.ContainsKey(h),
                h is IgeParamHolder i ? i.Param.ToString() : ((SoilProbeParamHolder)h).Param.ToString()));

            // The water list's default groups name Fe²⁺, Fe³⁺, pH, free CO2, the oxidability and the
            // mineralisation as the water catalogue's Fe2, Fe3, Ph, CO2free, Perm and IonSum columns.
            var water = ParamsInfoHolder.WaterParams.ParamsDictionary;
            Assert.All(new[] { WaterProbeParams.Fe2plus, WaterProbeParams.Fe3plus, WaterProbeParams.pH, WaterProbeParams.FreeCO2,
                WaterProbeParams.KMnO4, WaterProbeParams.Mineralisation }, p => Assert.True(water.ContainsKey(p), p.ToString()));
        }

        [Fact]
        public void DefaultStatisticsOptionsHoldARowForEachStatisticTheNormativesCompute()
        {
            // W of an IGE of four probes: count, normative value, min, max, s, V and the design values
            // and safety ratios at the six confidence levels.
            var w = Geolog.Tests.Model.IgeNormativesTests.IgeWithProbes(0.35, 0.25, 0.27, 0.29, 0.31).Normatives[SoilProbeParams.W];
            var computed = EnumUtils.GetEnumValues<NormParam>().Distinct().Where(p =>
            {
                try { return w[p].HasValue; }
                catch (InvalidOperationException) { return false; }
            }).ToArray();
            Assert.Equal(18, computed.Length);

            // The statistics tables show a row for each, in the options' order and colour.
            var options = new StatsOptions();
            Assert.Equal(computed.OrderBy(p => p), options.Select(o => o.Param).OrderBy(p => p));
            Assert.All(options, o => Assert.True(o.IsEnabled, o.Param.ToString()));
        }

        [Fact]
        public void WaterValueExcludedInTheGridLeavesTheHorizonsNormThatTheReportReads()
        {
            var model = new GeoLabModel();
            ((IModel)model).Project = model.Projects.Create();
            var data = model.ProjectData;
            var horizon = data.WaterHorizonCol.Create();
            var hole = data.HoleCol.Create();
            hole.WaterLayers.AddLayer(new WaterLayer { WaterHorizonGuid = horizon.Guid, UppvDepth = 2 });
            var probes = new[] { 3.0, 4.0, 5.0 }.Select(depth =>
            {
                var probe = data.WaterProbeCol.Create();
                probe.ParentGuid = hole.Guid;
                probe.Depth = depth;
                probe.ChemistryWaterExperiment = new ChemistryWaterExperiment();
                probe.ChemistryWaterExperiment.Po43.Value = new ChemistryResult { ResulMgLitr = depth, MolWeight = 31.657121 };
                return probe;
            }).ToArray();

            // The grid excludes the phosphate of the last probe under its column id; the report
            // reads the horizon's Po43 norm: two determinations remain.
            horizon.ExcludedProbeParamsColl.ToggleExcludeParam(WaterProbeParams.Phosphates, probes[2].Guid);
            horizon.ResetNormatives();
            Assert.Equal(2, horizon.Statistics[WaterProbeParams.Po43][WaterNormParams.Count]);
        }
    }
}
