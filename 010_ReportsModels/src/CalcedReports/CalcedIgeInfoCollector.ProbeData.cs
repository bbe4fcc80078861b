/*
 * Turns one soil sample into one report row, reading values from the sample's grain-size, density,
 * shear and compression experiments and then marking which of them are excluded. Exclusion state
 * comes from Ige.ExcludedProbeParamsColl, looked up by the sample's Guid, so Ige must be set
 * before InitProbeData is called; that method reads it without a null check. ShiftName is state
 * read twice per row: once to pick the shear values and once to pick the shear exclusion keys, so
 * the values and their flags come from the same test. Flags are only ever set to true, never
 * cleared, so each sample needs a fresh row.
 */
using System;

using Reports.Models.CalcedReports;

using Sybedor.Probes;


using Sybedor.Experiments.GranAnalysis.Ga;
using Sybedor.Experiments.Mechanical.Compression;
using Common.Utils;
using Sybedor.Experiments;
using Sybedor.Experiments.Mechanical.Shift;
using Common.Data;

namespace Reports.Models.CalcedReports
{
    public sealed partial class CalcedIgeInfoCollector : BaseIgeCollector
    {

        /// <summary>
        /// Selects which shear test feeds ShiftName, ShiftFi and ShiftC. It is compared
        /// case-sensitively against "Kp", "Kv", "Kzv", "Np", "Nv" and "Nzv". Any other value,
        /// including null, leaves all three columns unset and sets no shear exclusion flags.
        /// </summary>
        private String ShiftName { get; set; }


        /// <summary>
        /// Fills one report row from a single soil sample. Grain-size fractions go first, then
        /// physical properties, the selected shear test and compression moduli. Exclusion flags
        /// come last. Values missing on the sample are left unset on the row rather than written as
        /// zero.
        /// </summary>
        private void InitProbeData(CalcedIgeInfo dataInfo, SoilProbe soilProbe)
        {
            // When the sample has no grain-size experiment, this whole block is skipped, and every
            // fraction column and GaCu stays unset. The values after the block are filled either
            // way.
            GaExperiment gaExp = soilProbe.Gran;
            if (gaExp != null)
            {
                // A fraction that is null or zero within 1e-07 stays unset, so the report cell is
                // empty instead of showing 0.
                if (gaExp.DiameterLess0005 != null && MathUtils.IsNotZero(gaExp.DiameterLess0005, 1e-07))
                    dataInfo.DiameterLess0005 = gaExp.DiameterLess0005;
                // The two finer fractions are shown as one column. The sum is written only when at
                // least one part is present and nonzero. For example, 3.2 and null give 3.2, while
                // 0 and 0 leave the column unset.
                if ((gaExp.DiameterFrom0005To001.Value != null || gaExp.DiameterFrom001To005.Value != null) && (MathUtils.IsNotZero(gaExp.DiameterFrom0005To001.Value, 1e-07) || MathUtils.IsNotZero(gaExp.DiameterFrom001To005.Value, 1e-07)))
                {
                    // A missing part counts as 0 in the sum.
                    double val = 0;
                    // Each part is null-checked again because the outer condition lets one of them
                    // be null, and a missing part must not be read.
                    if (gaExp.DiameterFrom0005To001.Value != null)
                        val += gaExp.DiameterFrom0005To001.Value.Value;
                    if (gaExp.DiameterFrom001To005.Value != null)
                        val += gaExp.DiameterFrom001To005.Value.Value;
                    // The merged fine value lands in DiameterFrom005To0005. Its exclusion flag is
                    // set further down from both of the source parameters.
                    dataInfo.DiameterFrom005To0005 = val;
                }
                    

                // These single fractions are copied as they are, so a stored zero is shown as 0,
                // unlike the merged and edge columns.
                dataInfo.DiameterFrom005To01 = gaExp.DiameterFrom005To01.Value;
                dataInfo.DiameterFrom01To025 = gaExp.DiameterFrom01To025.Value;
                dataInfo.DiameterFrom025To05 = gaExp.DiameterFrom025To05.Value;
                // The two coarser sand fractions are merged under the same rule as the fine pair.
                // For example, 1.5 and 2.0 give 3.5.
                if ((gaExp.DiameterFrom05To1.Value != null || gaExp.DiameterFrom1To2.Value != null) && (MathUtils.IsNotZero(gaExp.DiameterFrom05To1.Value, 1e-07) || MathUtils.IsNotZero(gaExp.DiameterFrom1To2.Value, 1e-07)))
                {
                    // This val is a fresh local in its own block, so the fine-pair sum does not
                    // carry into the coarse-pair sum.
                    double val = 0;
                    if (gaExp.DiameterFrom05To1.Value != null)
                        val += gaExp.DiameterFrom05To1.Value.Value;
                    if (gaExp.DiameterFrom1To2.Value != null)
                        val += gaExp.DiameterFrom1To2.Value.Value;
                    // The merged coarse value lands in DiameterFrom05To2. Its exclusion flag is
                    // set further down if either the 0.5–1 or the 1–2 parameter is excluded.
                    dataInfo.DiameterFrom05To2 = val;
                }
                // Copied as is, so a stored zero is shown as 0, like the sand fractions above.
                dataInfo.DiameterFrom2To5 = gaExp.DiameterFrom2To5.Value;
                dataInfo.DiameterFrom5To10 = gaExp.DiameterFrom5To10.Value;
                // Uses the same null-or-near-zero rule as the finest fraction, so both edge
                // columns are left blank rather than showing 0.
                if (gaExp.DiameterMore10 != null && MathUtils.IsNotZero(gaExp.DiameterMore10, 1e-07))
                    dataInfo.DiameterMore10 = gaExp.DiameterMore10;
                // Cu is assigned without any zero filter or unwrapping, so the row gets whatever
                // the experiment holds.
                dataInfo.GaCu = gaExp.Cu;           
            }
            // These values go through ReportHelper.ExpResult rather than being read directly from
            // the sample, as do the other experiment results assigned below.
            dataInfo.Ad = ReportHelper.ExpResult(soilProbe.Ad);
            dataInfo.Aw = ReportHelper.ExpResult(soilProbe.Aw);
            dataInfo.Pmin = ReportHelper.ExpResult(soilProbe.Pmin);
            dataInfo.Pmax = ReportHelper.ExpResult(soilProbe.Pmax);

            // The moisture and plasticity values are stored as fractions and reported in percent.
            // For example, 0.185 is shown as 18.5. Il is a ratio and stays unscaled.
            dataInfo.W = soilProbe.W * 100;
            // Wl and Wp are passed through ExpResult before scaling, while W and Ip are scaled
            // directly. For example, a Wl of 0.32 becomes 32 and a Wp of 0.19 becomes 19.
            dataInfo.Wl = ReportHelper.ExpResult(soilProbe.Wl) * 100;
            dataInfo.Wp = ReportHelper.ExpResult(soilProbe.Wp) * 100;
            dataInfo.Ip = soilProbe.Ip * 100;
            dataInfo.Il = soilProbe.Il;
            // IlLess2 is copied unscaled, like Il.
            dataInfo.IlLess2 = soilProbe.IlLess2;
            // Densities, void ratio, porosity and saturation degree are copied with no unit
            // conversion.
            dataInfo.P = soilProbe.P;
            dataInfo.Pd = soilProbe.Pd;
            dataInfo.Ps = soilProbe.Ps;
            dataInfo.E = soilProbe.E;
            dataInfo.N = soilProbe.N;
            dataInfo.Sr = soilProbe.Sr;
            // Ir, Ddp and both filtration bounds go through ExpResult, the same way Ad, Aw, Pmin
            // and Pmax do.
            dataInfo.Ir = ReportHelper.ExpResult(soilProbe.Ir);
            dataInfo.Ddp = ReportHelper.ExpResult(soilProbe.Ddp);
            dataInfo.KfMin = ReportHelper.ExpResult(soilProbe.KfMin);
            dataInfo.KfMax = ReportHelper.ExpResult(soilProbe.KfMax);
            // Pmin and Pmax are assigned a second time with the same expressions as above.
            dataInfo.Pmin = ReportHelper.ExpResult(soilProbe.Pmin);
            dataInfo.Pmax = ReportHelper.ExpResult(soilProbe.Pmax);
            // Wopt and Pdmax come from the same experiment, so both are set together or neither
            // is.
            if (soilProbe.MaxDensityWet != null)
            {
                // Only the experiment itself is null-checked. The two Value reads take whatever it
                // holds, even when one of them is unset.
                dataInfo.Wopt = soilProbe.MaxDensityWet.OptimalWet.Value;
                dataInfo.Pdmax = soilProbe.MaxDensityWet.MaxDensityDrySoil.Value;
            }

            // Only the configured shear test is read. If that experiment is absent on the sample,
            // the shear columns stay empty even when another test exists.
            if (ShiftName == "Kp")
            {
                // A null test keeps the label unset too, so the row never names a shear test that
                // supplied no values.
                if (soilProbe.ShiftKp != null)
                {
                    // The label written to the row is a fixed string for each test. It differs
                    // from the key that ShiftName is compared against.
                    dataInfo.ShiftName = "КДП";
                    // Only Fi1 and C1 are read from the selected test. Any other values the test
                    // holds are not reported.
                    dataInfo.ShiftFi = soilProbe.ShiftKp.Fi1.Value;
                    dataInfo.ShiftC = soilProbe.ShiftKp.C1.Value;
                }
            }
            else if (ShiftName == "Kv")
            {
                if (soilProbe.ShiftKv != null)
                {
                    dataInfo.ShiftName = "КДВ";
                    dataInfo.ShiftFi = soilProbe.ShiftKv.Fi1.Value;
                    dataInfo.ShiftC = soilProbe.ShiftKv.C1.Value;
                }
            }
            else if (ShiftName == "Kzv")
            {
                if (soilProbe.ShiftKzv != null)
                {
                    dataInfo.ShiftName = "КДЗ";
                    dataInfo.ShiftFi = soilProbe.ShiftKzv.Fi1.Value;
                    dataInfo.ShiftC = soilProbe.ShiftKzv.C1.Value;
                }
            }
            else if (ShiftName == "Np")
            {
                if (soilProbe.ShiftNp != null)
                {
                    dataInfo.ShiftName = "ННП";
                    dataInfo.ShiftFi = soilProbe.ShiftNp.Fi1.Value;
                    dataInfo.ShiftC = soilProbe.ShiftNp.C1.Value;
                }
            }
            else if (ShiftName == "Nv")
            {
                if (soilProbe.ShiftNv != null)
                {
                    dataInfo.ShiftName = "ННВ";
                    dataInfo.ShiftFi = soilProbe.ShiftNv.Fi1.Value;
                    dataInfo.ShiftC = soilProbe.ShiftNv.C1.Value;
                }
            }
            else if (ShiftName == "Nzv")
            {
                if (soilProbe.ShiftNzv != null)
                {
                    dataInfo.ShiftName = "ННЗ";
                    dataInfo.ShiftFi = soilProbe.ShiftNzv.Fi1.Value;
                    dataInfo.ShiftC = soilProbe.ShiftNzv.C1.Value;
                }
            }
            // Without a compression experiment, the per-load moduli, Mk, Ek, EkMk and SigPr all
            // stay unset.
            CompressionExperiment compExp = soilProbe.Compression;
            if (compExp != null)
            {
                // Rows are matched to a load column with a 1e-07 tolerance. Loads that match none
                // of the listed values are ignored. A later row with the same load overwrites an
                // earlier one, except at 0.3.
                foreach (CompressionExperimentTableItem compExpTableItem in compExp.CompressionExperimentTable.CompressionExperimentTableItems)
                {
                    // Load zero is tested with IsZero and the other loads with Equals against each
                    // listed value. For example, a row at 0.1000000001 goes to E100P, while a row
                    // at 0.12 goes nowhere.
                    if (MathUtils.IsZero(compExpTableItem.Load, 1e-07))
                        dataInfo.E000P = compExpTableItem.E;
                    else if (MathUtils.Equals(compExpTableItem.Load, 0.1, 1e-07))
                        dataInfo.E100P = compExpTableItem.E;
                    else if (MathUtils.Equals(compExpTableItem.Load, 0.15, 1e-07))
                        dataInfo.E150P = compExpTableItem.E;
                    else if (MathUtils.Equals(compExpTableItem.Load, 0.2, 1e-07))
                        dataInfo.E200P = compExpTableItem.E;
                    else if (MathUtils.Equals(compExpTableItem.Load, 0.25, 1e-07))
                        dataInfo.E250P = compExpTableItem.E;
                    else if (MathUtils.Equals(compExpTableItem.Load, 0.3, 1e-07))
                    {
                        // At load 0.3 the first row fills E300P and any further row fills E300Pw.
                        // This relies on the table order. A third row at 0.3 overwrites E300Pw.
                        if (dataInfo.E300P != null)
                            dataInfo.E300Pw = compExpTableItem.E;
                        else
                            dataInfo.E300P = compExpTableItem.E;
                    }
                }
                // These four are read from the experiment once the table loop is done, so they are
                // set even when the table matched no load.
                dataInfo.Mk = compExp.Mk;
                dataInfo.Ek = compExp.Ek.Value;
                dataInfo.EkMk = compExp.EkMk.Value;
                dataInfo.SigPr = compExp.SigPr.Value;
            }
            // These four are read outside the compression block, so they are filled even when the
            // sample has no compression experiment.
            dataInfo.Kf = ReportHelper.ExpResult(soilProbe.Kf);
            dataInfo.Kfr = ReportHelper.ExpResult(soilProbe.Kfr);
            dataInfo.Humus = ReportHelper.ExpResult(soilProbe.Humus);
            dataInfo.Kwrt = ReportHelper.ExpResult(soilProbe.Kwrt);

            // If the whole sample is excluded, every column is flagged and the per-parameter
            // states are not consulted.
            if(Ige.ExcludedProbeParamsColl.GetProbeState(soilProbe.Guid) == true)
            {
                // This branch flags every column that the else branch can flag, plus the per-load
                // moduli and Mk, which have no per-parameter check of their own.
                dataInfo.IsExludedDiameterLess0005 = true;
                dataInfo.IsExludedDiameterFrom005To0005 = true;
                dataInfo.IsExludedDiameterFrom005To01 = true;
                dataInfo.IsExludedDiameterFrom01To025 = true;
                dataInfo.IsExludedDiameterFrom025To05 = true;
                dataInfo.IsExludedDiameterFrom05To2 = true;
                dataInfo.IsExludedDiameterFrom2To5 = true;
                dataInfo.IsExludedDiameterFrom5To10 = true;
                dataInfo.IsExludedDiameterMore10 = true;
                dataInfo.IsExludedW = true;
                dataInfo.IsExludedWl = true;
                dataInfo.IsExludedWp = true;
                dataInfo.IsExludedIp = true;
                dataInfo.IsExludedIl = true;
                dataInfo.IsExludedIlLess2 = true;
                dataInfo.IsExludedP = true;
                dataInfo.IsExludedPd = true;
                dataInfo.IsExludedPs = true;
                dataInfo.IsExludedE = true;
                dataInfo.IsExludedN = true;
                dataInfo.IsExludedSr = true;
                dataInfo.IsExludedIr = true;
                dataInfo.IsExludedDdp = true;
                dataInfo.IsExludedAd = true;
                dataInfo.IsExludedAw = true;
                dataInfo.IsExludedKfMin = true;
                dataInfo.IsExludedKfMax = true;
                dataInfo.IsExludedPmin = true;
                dataInfo.IsExludedPmax = true;
                dataInfo.IsExludedGaCu = true;
                dataInfo.IsExludedWopt = true;
                dataInfo.IsExludedPdMax = true;
                dataInfo.IsExludedShiftFi = true;
                dataInfo.IsExludedShiftC = true;
                dataInfo.IsExludedE000P = true;
                dataInfo.IsExludedE100P = true;
                dataInfo.IsExludedE150P = true;
                dataInfo.IsExludedE200P = true;
                dataInfo.IsExludedE250P = true;
                dataInfo.IsExludedE300P = true;
                dataInfo.IsExludedE300Pw = true;
                dataInfo.IsExludedKf = true;
                dataInfo.IsExludedMk = true;
                dataInfo.IsExludedEk = true;
                dataInfo.IsExludedEkMk = true;
                dataInfo.IsExludedSigPr = true;
                dataInfo.IsExludedKfr = true;
                dataInfo.IsExludedHumus = true;
                dataInfo.IsExludedKwrt = true;
            }
            else
            {
                // Several stored parameters map onto one report column. Any one of them being
                // excluded flags the merged column.
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.DiameterLess001) == true)
                    dataInfo.IsExludedDiameterLess0005 = true;
                // Comparing with == true means only a definite true flags a column. Each check can
                // only set its flag to true, so the order of these checks does not change the
                // result.
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.DiameterLess005) == true)
                    dataInfo.IsExludedDiameterLess0005 = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.DiameterLess0005) == true)
                    dataInfo.IsExludedDiameterLess0005 = true;

                // Both fine parts map to DiameterFrom005To0005, matching the sum built above.
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.DiameterFrom0005To001) == true)
                    dataInfo.IsExludedDiameterFrom005To0005 = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.DiameterFrom001To005) == true)
                    dataInfo.IsExludedDiameterFrom005To0005 = true;

                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.DiameterFrom005To01) == true)
                    dataInfo.IsExludedDiameterFrom005To01 = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.DiameterFrom01To025) == true)
                    dataInfo.IsExludedDiameterFrom01To025 = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.DiameterFrom025To05) == true)
                    dataInfo.IsExludedDiameterFrom025To05 = true;

                // Both parts of the coarse sand sum map to DiameterFrom05To2, matching the value
                // built above.
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.DiameterFrom05To1) == true)
                    dataInfo.IsExludedDiameterFrom05To2 = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.DiameterFrom1To2) == true)
                    dataInfo.IsExludedDiameterFrom05To2 = true;
                
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.DiameterFrom2To5) == true)
                    dataInfo.IsExludedDiameterFrom2To5 = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.DiameterFrom5To10) == true)
                    dataInfo.IsExludedDiameterFrom5To10 = true;
                // The report has no columns for the coarser fractions. Excluding any of them, or
                // the above-10 fraction itself, flags the single above-10 column.
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.DiameterMore20) == true ||
                    Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.DiameterFrom10To20) == true ||
                    Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.DiameterFrom20To40) == true ||
                    Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.DiameterFrom40To60) == true ||
                    Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.DiameterMore60) == true ||
                    Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.DiameterMore10) == true)
                    dataInfo.IsExludedDiameterMore10 = true;
                // Parameter keys and row columns have different names here. Moist flags W,
                // LiquidLimit flags Wl and PlasticLimit flags Wp, so renaming one side needs the
                // mapping kept.
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.Moist) == true)
                    dataInfo.IsExludedW = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.LiquidLimit) == true)
                    dataInfo.IsExludedWl = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.PlasticLimit) == true)
                    dataInfo.IsExludedWp = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.Ip) == true)
                    dataInfo.IsExludedIp = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.Il) == true)
                    dataInfo.IsExludedIl = true;
                // The key LiquidityIndexL2 flags the column IlLess2, separately from Il.
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.LiquidityIndexL2) == true)
                    dataInfo.IsExludedIlLess2 = true;
                // Density flags P, DensityDry flags Pd and DensityParticles flags Ps.
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.Density) == true)
                    dataInfo.IsExludedP = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.DensityDry) == true)
                    dataInfo.IsExludedPd = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.DensityParticles) == true)
                    dataInfo.IsExludedPs = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.E) == true)
                    dataInfo.IsExludedE = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.N) == true)
                    dataInfo.IsExludedN = true;
                // CoeffSaturation flags Sr, and IndexRock flags Ir.
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.CoeffSaturation) == true)
                    dataInfo.IsExludedSr = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.IndexRock) == true)
                    dataInfo.IsExludedIr = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.Ddp) == true)
                    dataInfo.IsExludedDdp = true;
                // AdLo flags Ad and AwLo flags Aw, both moduli filled through ExpResult above.
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.AdLo) == true)
                    dataInfo.IsExludedAd = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.AwLo) == true)
                    dataInfo.IsExludedAw = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.KfMin) == true)
                    dataInfo.IsExludedKfMin = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.KfMax) == true)
                    dataInfo.IsExludedKfMax = true;
                // PressReserveLo flags Pmin and PressReserveHi flags Pmax.
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.PressReserveLo) == true)
                    dataInfo.IsExludedPmin = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.PressReserveHi) == true)
                    dataInfo.IsExludedPmax = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.GaCu) == true)
                    dataInfo.IsExludedGaCu = true;
                // DensityWetLoWopt flags Wopt and DensityDrySoilHi flags PdMax, the pair filled
                // together from MaxDensityWet.
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.DensityWetLoWopt) == true)
                    dataInfo.IsExludedWopt = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.DensityDrySoilHi) == true)
                    dataInfo.IsExludedPdMax = true;
                
                // The shear parameters are checked only for the selected test, matching the values
                // filled above. Exclusions on other shear tests have no effect on this row.
                if (ShiftName == "Kp")
                {
                    // The angle key flags ShiftFi and the coefficient key flags ShiftC. These
                    // flags are set even when the sample has no such test, in which case the
                    // columns they mark are empty.
                    if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.Angle1Kp) == true)
                        dataInfo.IsExludedShiftFi = true;
                    if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.Coef1Kp) == true)
                        dataInfo.IsExludedShiftC = true;
                }
                else if (ShiftName == "Kv")
                {
                    if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.Angle1Kv) == true)
                        dataInfo.IsExludedShiftFi = true;
                    if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.Coef1Kv) == true)
                        dataInfo.IsExludedShiftC = true;
                }
                else if (ShiftName == "Kzv")
                {
                    if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.Angle1Kzv) == true)
                        dataInfo.IsExludedShiftFi = true;
                    if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.Coef1Kzv) == true)
                        dataInfo.IsExludedShiftC = true;
                }
                else if (ShiftName == "Np")
                {
                    if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.Angle1Np) == true)
                        dataInfo.IsExludedShiftFi = true;
                    if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.Coef1Np) == true)
                        dataInfo.IsExludedShiftC = true;
                }
                else if (ShiftName == "Nv")
                {
                    if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.Angle1Nv) == true)
                        dataInfo.IsExludedShiftFi = true;
                    if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.Coef1Nv) == true)
                        dataInfo.IsExludedShiftC = true;
                }
                else if (ShiftName == "Nzv")
                {
                    if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.Angle1Nzv) == true)
                        dataInfo.IsExludedShiftFi = true;
                    if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.Coef1Nzv) == true)
                        dataInfo.IsExludedShiftC = true;
                }
              
                // FiltrationCoef flags only Kf. KfMin and KfMax have their own keys above.
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.FiltrationCoef) == true)
                    dataInfo.IsExludedKf = true;
                
                // Only Ek, EkMk and SigPr have per-parameter exclusion. The per-load moduli and Mk
                // are flagged only when the whole sample is excluded.
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.Comp) == true)
                    dataInfo.IsExludedEk = true;
                // CompMkSigZ flags EkMk, and CompSigPr below flags SigPr. Neither of them affects
                // Mk.
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.CompMkSigZ) == true)
                    dataInfo.IsExludedEkMk = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.CompSigPr) == true)
                    dataInfo.IsExludedSigPr = true;

                // KfrTestB flags Kfr, Humus flags Humus and MacroPorosity flags Kwrt.
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.KfrTestB) == true)
                    dataInfo.IsExludedKfr = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.Humus) == true)
                    dataInfo.IsExludedHumus = true;
                if (Ige.ExcludedProbeParamsColl.GetParamState(soilProbe.Guid, SoilProbeParams.MacroPorosity) == true)
                    dataInfo.IsExludedKwrt = true;
            }
        }

    }
}
