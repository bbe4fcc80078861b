/*
 * Fills a report's named parameters for one Ige. The parameters are its text fields, granulometry
 * summaries built here from the matching probes, and a long run of values read from the Ige's
 * precomputed normatives. InitParams does all the work: it lets the base collector add its own
 * parameters, stops if no Ige is set, and otherwise scans the probes once for six diameter bands
 * before publishing the normative values. Most entries go through one of two helpers that expand a
 * short name into eighteen keys by prefixing a statistic name; one helper also scales value-like
 * entries by a factor. Templates therefore have to use the exact concatenated key.
 */
namespace Reports.Models.SoilProbeReports
{
    using Common.Data;
    using Common.Utils;
    using Sybedor.Iges;
    using Sybedor.Models;
    using Sybedor.Probes;
    using System.Linq;
    using DataSortingType = Common.Data.ProbeSortingTypes;

    /// <summary>
    /// Adds parameters only through its InitParams override. The six accumulators below carry
    /// granulometry samples from the probe scan to the AddParam calls that publish their summaries.
    /// </summary>
    public sealed class CalculatedSoilInfoCollector : SoilInfoCollector
    {
        /// <summary>
        /// Six per-instance accumulators, one per diameter band read from each probe's Gran. Each
        /// gets exactly one Add call per matching probe. Nothing in this class clears them, so a
        /// second InitParams call on the same instance would pass every probe's values to Add a
        /// second time.
        /// </summary>
        private readonly GeneralStatistics _gaMore10 = new GeneralStatistics();
        private readonly GeneralStatistics _gaFrom2To10 = new GeneralStatistics();
        private readonly GeneralStatistics _gaLess01 = new GeneralStatistics();
        private readonly GeneralStatistics _gaLess0005 = new GeneralStatistics();
        private readonly GeneralStatistics _gaFrom05To2 = new GeneralStatistics();
        private readonly GeneralStatistics _gaFrom0001To0005 = new GeneralStatistics();

        /// <summary>
        /// Passes every argument unchanged to the base constructor and keeps no constructor state
        /// of its own. The probe filter, sorting type and precision callback are not referenced
        /// again in this class.
        /// </summary>
        public CalculatedSoilInfoCollector(
            ProjectData projectData,
            TemplatesReports templateReports,
            string projectName,
            string projectDescription,
            DataSortingType sortingType,
            Ige ige,
            System.Func<SoilProbe, bool> probeFilter,
            System.Func<SoilProbeParams, int> getSoilProbeParamPrecision)
            : base(
                projectData,
                templateReports,
                projectName,
                projectDescription,
                sortingType,
                ige,
                probeFilter,
                getSoilProbeParamPrecision)
        {
        }

        /// <summary>
        /// Runs in a fixed order: base parameters, early exit on a null Ige, text fields, the band
        /// scan and its summaries, the first normative run, the single Raf choice, then the
        /// remaining normative runs.
        /// </summary>
        protected override void InitParams()
        {
            // Comes before the null check, so the base parameters are present in the report even
            // when no Ige is set. Moving this call below the return would drop them in that case.
            base.InitParams();

            // Every later line dereferences Ige: its Guid in both probe predicates and its
            // Normatives in both helpers. Without this exit a null Ige would throw on the first
            // such access.
            if (Ige == null)
            {
                return;
            }

            // Общая информация
            AddParam("IgeName", Ige.Name);
            // A null classification becomes an empty string. Name and Description are passed on as
            // they are, so either may be null.
            AddParam("IgeClassification", Ige.ClassificationString != null ? Ige.ClassificationString : "");
            AddParam("IgeDescription", Ige.Description);

            // Probes are matched to the Ige by Guid, not by reference, and a probe without Gran is
            // skipped entirely. The band summaries therefore cover only probes that have
            // granulometry data. Example: an Ige with five probes, two of them lacking Gran, gives
            // each accumulator three Add calls. The predicate runs over the whole
            // ProjectData.SoilProbeCol, not over probes passed through the constructor's filter.
            foreach (SoilProbe probe in ProjectData.SoilProbeCol.Where(item => item.Ige != null && item.Ige.Guid == Ige.Guid && item.Gran != null))
            {
                // Values go into the accumulators with no null or range check here, so whatever
                // each Diameter property returns is what the Max, Min, Mean and deviation keys are
                // computed from.
                this._gaMore10.Add(probe.Gran.DiameterMore10);
                this._gaFrom2To10.Add(probe.Gran.DiameterFrom2To10);
                this._gaLess01.Add(probe.Gran.DiameterLess01);
                this._gaLess0005.Add(probe.Gran.DiameterLess0005);
                // This accumulator takes one value per probe, the sum of its two sub-ranges, so its
                // count equals the number of probes. With 3 probes, CountGaFrom05To2 is 3. A probe
                // with 0.5 and 1.5 adds one sample of 2.
                this._gaFrom05To2.Add(probe.Gran.DiameterFrom05To2);
                // Summed like the group above: one sample per probe, the total of both sub-ranges.
                this._gaFrom0001To0005.Add(probe.Gran.DiameterFrom0001To0005);
            }
            // Mk and MkW come straight from the Ige, not from the accumulators or the normative
            // table.
            AddParam("Mk", Ige.Mk);
            AddParam("MkW", Ige.MkW);
            // Count is cast to double, so it is passed as a double rather than as an integer. Each
            // key is the statistic name followed by the band name, e.g. CountGaMore10 and
            // MaxGaMore10.
            AddParam("CountGaMore10", (double)this._gaMore10.Count);
            AddParam("CountGaFrom2To10", (double)this._gaFrom2To10.Count);
            AddParam("CountGaLess01", (double)this._gaLess01.Count);
            AddParam("CountGaLess0005", (double)this._gaLess0005.Count);
            AddParam("CountGaFrom05To2", (double)this._gaFrom05To2.Count);
            AddParam("CountGaFrom0001To0005", (double)this._gaFrom0001To0005.Count);
            AddParam("MaxGaMore10", this._gaMore10.Max);
            AddParam("MaxGaFrom2To10", this._gaFrom2To10.Max);
            AddParam("MaxGaLess01", this._gaLess01.Max);
            AddParam("MaxGaLess0005", this._gaLess0005.Max);
            AddParam("MaxGaFrom05To2", this._gaFrom05To2.Max);
            AddParam("MaxGaFrom0001To0005", this._gaFrom0001To0005.Max);
            AddParam("MinGaMore10", this._gaMore10.Min);
            AddParam("MinGaFrom2To10", this._gaFrom2To10.Min);
            AddParam("MinGaLess01", this._gaLess01.Min);
            AddParam("MinGaLess0005", this._gaLess0005.Min);
            AddParam("MinGaFrom05To2", this._gaFrom05To2.Min);
            AddParam("MinGaFrom0001To0005", this._gaFrom0001To0005.Min);
            // The NormativeValue keys for these bands receive each accumulator's Mean.
            // NormativeValueLess01 here and VariationLess01 below are spelled without the Ga that
            // the other Less01 keys carry, and templates must use them exactly that way.
            AddParam("NormativeValueGaMore10", this._gaMore10.Mean);
            AddParam("NormativeValueGaFrom2To10", this._gaFrom2To10.Mean);
            AddParam("NormativeValueLess01", this._gaLess01.Mean);
            AddParam("NormativeValueGaLess0005", this._gaLess0005.Mean);
            AddParam("NormativeValueGaFrom05To2", this._gaFrom05To2.Mean);
            AddParam("NormativeValueGaFrom0001To0005", this._gaFrom0001To0005.Mean);
            AddParam("VariationGaMore10", this._gaMore10.VariationCoefficient);
            AddParam("VariationGaFrom2To10", this._gaFrom2To10.VariationCoefficient);
            AddParam("VariationLess01", this._gaLess01.VariationCoefficient);
            AddParam("VariationGaLess0005", this._gaLess0005.VariationCoefficient);
            AddParam("VariationGaFrom05To2", this._gaFrom05To2.VariationCoefficient);
            AddParam("VariationGaFrom0001To0005", this._gaFrom0001To0005.VariationCoefficient);
            // The Average keys for these bands receive StandardDeviation, not Mean. With band
            // samples 10, 20 and 30, NormativeValueGaMore10 gets the mean 20, while
            // AverageGaMore10 gets the accumulator's standard deviation.
            AddParam("AverageGaMore10", this._gaMore10.StandardDeviation);
            AddParam("AverageGaFrom2To10", this._gaFrom2To10.StandardDeviation);
            AddParam("AverageGaLess01", this._gaLess01.StandardDeviation);
            AddParam("AverageGaLess0005", this._gaLess0005.StandardDeviation);
            AddParam("AverageGaFrom05To2", this._gaFrom05To2.StandardDeviation);
            AddParam("AverageGaFrom0001To0005", this._gaFrom0001To0005.StandardDeviation);
            // From here on the values come from the Ige's precomputed Normatives rather than from
            // the probes. Each call writes eighteen keys: W yields NormativeValueW, MaxW, MinW,
            // AverageW, CountW, VariationW, Calculated085W through Calculated099W and
            // SafetyRatio085W through SafetyRatio099W.
            AddStatisticParameters("W", SoilProbeParams.W);
            // Publishes W a second time under the WPercent suffix, with value-like entries
            // multiplied by 100. A normative value of 0.25 gives NormativeValueWPercent 25, while
            // CountWPercent, VariationWPercent and the SafetyRatio keys equal their W
            // counterparts.
            AddStatisticParametersInAnotherUnits("WPercent", SoilProbeParams.W, 100);
            AddStatisticParameters("WMore2", SoilProbeParams.WMore2);
            AddStatisticParameters("WLess2", SoilProbeParams.WLess2);
            // Wsat is published only in this scaled form, so no unscaled Wsat keys come out of
            // InitParams.
            AddStatisticParametersInAnotherUnits("WsatPercent", SoilProbeParams.Wsat, 100);
            // Wl, Wp and Ip each appear twice: unscaled here and multiplied by 100 under the
            // Percent suffix a few lines below.
            AddStatisticParameters("Wl", SoilProbeParams.Wl);
            AddStatisticParameters("Wp", SoilProbeParams.Wp);
            AddStatisticParameters("Ip", SoilProbeParams.Ip);
            AddStatisticParametersInAnotherUnits("WlPercent", SoilProbeParams.Wl, 100);
            AddStatisticParametersInAnotherUnits("WpPercent", SoilProbeParams.Wp, 100);
            AddStatisticParametersInAnotherUnits("IpPercent", SoilProbeParams.Ip, 100);
            AddStatisticParameters("Il", SoilProbeParams.Il);
            AddStatisticParameters("IlLess2", SoilProbeParams.IlLess2);
            AddStatisticParameters("Sr", SoilProbeParams.Sr);
            AddStatisticParameters("Ps", SoilProbeParams.Ps);
            AddStatisticParameters("E", SoilProbeParams.E);
            AddStatisticParameters("Ir", SoilProbeParams.Ir);
            // The factor 0.01 scales the opposite way to the Percent entries: a normative Ir of 5
            // yields NormativeValueIrUnitFraction 0.05.
            AddStatisticParametersInAnotherUnits("IrUnitFraction", SoilProbeParams.Ir, 0.01);
            AddStatisticParameters("Dsal", SoilProbeParams.Dsal);
            AddStatisticParameters("N", SoilProbeParams.N);
            AddStatisticParameters("Rc", SoilProbeParams.Rc);
            AddStatisticParameters("Rcw", SoilProbeParams.Rcw);
            AddStatisticParameters("Ksof", SoilProbeParams.Ksof);
            AddStatisticParameters("Kwr", SoilProbeParams.Kwr);
            AddStatisticParameters("CaCo3", SoilProbeParams.CaСо3);
            AddStatisticParameters("Ilsat", SoilProbeParams.Ilsat);
            AddStatisticParameters("Psat", SoilProbeParams.Psat);
            AddStatisticParameters("GaCu", SoilProbeParams.GaCu);
            AddStatisticParameters("Kf", SoilProbeParams.Kf);
            AddStatisticParameters("PSigPr", SoilProbeParams.PSigPr);
            AddStatisticParameters("Psl", SoilProbeParams.Psl);
            AddStatisticParameters("SigPr", SoilProbeParams.SigPr);
            AddStatisticParameters("Esw", SoilProbeParams.Esw);
            AddStatisticParameters("Ek", SoilProbeParams.Ek);
            AddStatisticParameters("EkW", SoilProbeParams.EkW);
            AddStatisticParameters("EkMk", SoilProbeParams.EkMk);
            AddStatisticParameters("EkMkW", SoilProbeParams.EkMkW);
            AddStatisticParameters("Ad", SoilProbeParams.Ad);
            AddStatisticParameters("Ddp", SoilProbeParams.Ddp);
            AddStatisticParameters("Das", SoilProbeParams.Das);
            AddStatisticParameters("T", SoilProbeParams.T);
            // The key is Tbf while the source parameter is TempBackFreezing. Report keys are
            // separate strings from the enum member names, so renaming one does not rename the
            // other.
            AddStatisticParameters("Tbf", SoilProbeParams.TempBackFreezing);
            AddStatisticParameters("Pm", SoilProbeParams.Pm);
            AddStatisticParameters("IicFrozen", SoilProbeParams.IicFrozen);
            AddStatisticParameters("WiFrozen", SoilProbeParams.WiFrozen);
            AddStatisticParameters("WicFrozen", SoilProbeParams.WicFrozen);
            AddStatisticParameters("LambdaTh", SoilProbeParams.LambdaTh);
            AddStatisticParameters("LambdaF", SoilProbeParams.LambdaF);
            AddStatisticParameters("Cth", SoilProbeParams.Cth);
            AddStatisticParameters("Cf", SoilProbeParams.Cf);
            AddStatisticParameters("Ceq", SoilProbeParams.Ceq);
            AddStatisticParameters("Ath", SoilProbeParams.Ath);
            AddStatisticParameters("M", SoilProbeParams.M);
            AddStatisticParameters("WtotFrozen", SoilProbeParams.WtotFrozen);
            AddStatisticParameters("WmFrozen", SoilProbeParams.WmFrozen);
            AddStatisticParameters("WwFrozen", SoilProbeParams.WwFrozen);
            AddStatisticParameters("PFrozen", SoilProbeParams.PFrozen);
            AddStatisticParameters("Psk", SoilProbeParams.Psk);
            AddStatisticParameters("SrFrozen", SoilProbeParams.SrFrozen);
            AddStatisticParameters("ItotFrozen", SoilProbeParams.ItotFrozen);
            AddStatisticParameters("IiFrozen", SoilProbeParams.IiFrozen);
            // Chooses the single Raf variant to publish, from the first probe in collection order
            // that belongs to this Ige and has any freezing data; unlike the earlier scan, Gran is
            // not required here. Within one probe FreezingSm is checked before FreezingSc and
            // FreezingSs, so a probe carrying both Sm and Sc yields Raf2. Every branch breaks out
            // of the loop, so at most one set of Raf keys is added. If no matching probe has any
            // of the three, no Raf keys are written at all.
            foreach (SoilProbe probe in ProjectData.SoilProbeCol.Where(item => item.Ige != null && item.Ige.Guid == Ige.Guid))
            {
                // The null checks only pick the variant; the published values themselves come from
                // Ige.Normatives, not from this probe.
                if (probe.FreezingSm != null)
                {
                    // Raf2, Raf3 and Raf4 all publish under the same Raf key names, so the keys
                    // alone do not show which variant was used. If the first matching probe has
                    // only FreezingSs, NormativeValueRaf comes from Raf4 even when later probes
                    // have FreezingSm.
                    AddStatisticParameters("Raf", SoilProbeParams.Raf2);
                    break;
                }
                if (probe.FreezingSc != null)
                {
                    AddStatisticParameters("Raf", SoilProbeParams.Raf3);
                    break;
                }
                if (probe.FreezingSs != null)
                {
                    AddStatisticParameters("Raf", SoilProbeParams.Raf4);
                    break;
                }
            }
            // Publishing resumes unconditionally after the Raf choice, so the keys from here on
            // are added whether or not a Raf set was written.
            AddStatisticParameters("Aw", SoilProbeParams.Aw);
            AddStatisticParameters("Pmin", SoilProbeParams.Pmin);
            AddStatisticParameters("Pmax", SoilProbeParams.Pmax);
            // This call produces CountGaMore10, MaxGaMore10, MinGaMore10, NormativeValueGaMore10,
            // VariationGaMore10 and AverageGaMore10. Those are the same names already added from
            // _gaMore10 above. Which value a report sees for them depends on how the base AddParam
            // handles a name added twice.
            AddStatisticParameters("GaMore10", SoilProbeParams.Ga10);
            AddStatisticParameters("GaMore200", SoilProbeParams.Ga200);
            AddStatisticParameters("Ga100To200", SoilProbeParams.Ga100To200);
            AddStatisticParameters("Ga60To100", SoilProbeParams.Ga60To100);
            AddStatisticParameters("Ga40To60", SoilProbeParams.Ga40To60);
            AddStatisticParameters("Ga20To40", SoilProbeParams.Ga20To40);
            AddStatisticParameters("Ga10To20", SoilProbeParams.Ga10To20);
            AddStatisticParameters("Ga5To10", SoilProbeParams.Ga5To10);
            AddStatisticParameters("Ga2To5", SoilProbeParams.Ga2To5);
            AddStatisticParameters("Ga2To10", SoilProbeParams.Ga2To10);
            AddStatisticParameters("Ga1To2", SoilProbeParams.Ga1To2);
            AddStatisticParameters("Ga05To1", SoilProbeParams.Ga05To1);
            AddStatisticParameters("Ga025To05", SoilProbeParams.Ga025To05);
            AddStatisticParameters("Ga01To025", SoilProbeParams.Ga01To025);
            // GaLess01 likewise repeats CountGaLess01, MaxGaLess01, MinGaLess01 and
            // AverageGaLess01 from the _gaLess01 block. It does not repeat NormativeValueLess01 or
            // VariationLess01, which lack the Ga prefix. Its normative and variation values land
            // under the new names NormativeValueGaLess01 and VariationGaLess01.
            AddStatisticParameters("GaLess01", SoilProbeParams.Ga01);
            AddStatisticParameters("Ga005To01", SoilProbeParams.Ga005To01);
            AddStatisticParameters("Ga001To005", SoilProbeParams.Ga001To005);
            AddStatisticParameters("Ga0005To001", SoilProbeParams.Ga0005To001);
            AddStatisticParameters("Ga0001To0002", SoilProbeParams.Ga0001To0002);
            AddStatisticParameters("Ga0002To0005", SoilProbeParams.Ga0002To0005);
            AddStatisticParameters("GaLess0001", SoilProbeParams.Ga0001);
            AddStatisticParameters("P", SoilProbeParams.P);
            AddStatisticParameters("Pd", SoilProbeParams.Pd);
            // The Shift parameters follow a fixed grid: a quantity (C, Fi, TanFi or one of the T
            // groups), then K or N, then p, v or zv, then 1 to 3. That gives eighteen parameters
            // per quantity, each expanded into eighteen keys. Each key is the enum name unchanged,
            // so ShiftCKp1 yields NormativeValueShiftCKp1 and so on.
            AddStatisticParameters("ShiftCKp1", SoilProbeParams.ShiftCKp1);
            AddStatisticParameters("ShiftCKp2", SoilProbeParams.ShiftCKp2);
            AddStatisticParameters("ShiftCKp3", SoilProbeParams.ShiftCKp3);
            AddStatisticParameters("ShiftCKv1", SoilProbeParams.ShiftCKv1);
            AddStatisticParameters("ShiftCKv2", SoilProbeParams.ShiftCKv2);
            AddStatisticParameters("ShiftCKv3", SoilProbeParams.ShiftCKv3);
            AddStatisticParameters("ShiftCKzv1", SoilProbeParams.ShiftCKzv1);
            AddStatisticParameters("ShiftCKzv2", SoilProbeParams.ShiftCKzv2);
            AddStatisticParameters("ShiftCKzv3", SoilProbeParams.ShiftCKzv3);
            AddStatisticParameters("ShiftCNp1", SoilProbeParams.ShiftCNp1);
            AddStatisticParameters("ShiftCNp2", SoilProbeParams.ShiftCNp2);
            AddStatisticParameters("ShiftCNp3", SoilProbeParams.ShiftCNp3);
            AddStatisticParameters("ShiftCNv1", SoilProbeParams.ShiftCNv1);
            AddStatisticParameters("ShiftCNv2", SoilProbeParams.ShiftCNv2);
            AddStatisticParameters("ShiftCNv3", SoilProbeParams.ShiftCNv3);
            AddStatisticParameters("ShiftCNzv1", SoilProbeParams.ShiftCNzv1);
            AddStatisticParameters("ShiftCNzv2", SoilProbeParams.ShiftCNzv2);
            AddStatisticParameters("ShiftCNzv3", SoilProbeParams.ShiftCNzv3);
            // The C group is repeated with a Kpa suffix and a factor of 1000, so a normative
            // ShiftCKp1 of 0.025 gives NormativeValueShiftCKp1Kpa 25. Count, Variation and the
            // SafetyRatio keys are copied unscaled. Only the C group gets this second form; Fi,
            // TanFi and the T groups appear once each.
            AddStatisticParametersInAnotherUnits("ShiftCKp1Kpa", SoilProbeParams.ShiftCKp1, 1000);
            AddStatisticParametersInAnotherUnits("ShiftCKp2Kpa", SoilProbeParams.ShiftCKp2, 1000);
            AddStatisticParametersInAnotherUnits("ShiftCKp3Kpa", SoilProbeParams.ShiftCKp3, 1000);
            AddStatisticParametersInAnotherUnits("ShiftCKv1Kpa", SoilProbeParams.ShiftCKv1, 1000);
            AddStatisticParametersInAnotherUnits("ShiftCKv2Kpa", SoilProbeParams.ShiftCKv2, 1000);
            AddStatisticParametersInAnotherUnits("ShiftCKv3Kpa", SoilProbeParams.ShiftCKv3, 1000);
            AddStatisticParametersInAnotherUnits("ShiftCKzv1Kpa", SoilProbeParams.ShiftCKzv1, 1000);
            AddStatisticParametersInAnotherUnits("ShiftCKzv2Kpa", SoilProbeParams.ShiftCKzv2, 1000);
            AddStatisticParametersInAnotherUnits("ShiftCKzv3Kpa", SoilProbeParams.ShiftCKzv3, 1000);
            AddStatisticParametersInAnotherUnits("ShiftCNp1Kpa", SoilProbeParams.ShiftCNp1, 1000);
            AddStatisticParametersInAnotherUnits("ShiftCNp2Kpa", SoilProbeParams.ShiftCNp2, 1000);
            AddStatisticParametersInAnotherUnits("ShiftCNp3Kpa", SoilProbeParams.ShiftCNp3, 1000);
            AddStatisticParametersInAnotherUnits("ShiftCNv1Kpa", SoilProbeParams.ShiftCNv1, 1000);
            AddStatisticParametersInAnotherUnits("ShiftCNv2Kpa", SoilProbeParams.ShiftCNv2, 1000);
            AddStatisticParametersInAnotherUnits("ShiftCNv3Kpa", SoilProbeParams.ShiftCNv3, 1000);
            AddStatisticParametersInAnotherUnits("ShiftCNzv1Kpa", SoilProbeParams.ShiftCNzv1, 1000);
            AddStatisticParametersInAnotherUnits("ShiftCNzv2Kpa", SoilProbeParams.ShiftCNzv2, 1000);
            AddStatisticParametersInAnotherUnits("ShiftCNzv3Kpa", SoilProbeParams.ShiftCNzv3, 1000);
            // Fi follows the same K/N, p/v/zv, 1 to 3 grid as C, published only in its stored
            // units.
            AddStatisticParameters("ShiftFiKp1", SoilProbeParams.ShiftFiKp1);
            AddStatisticParameters("ShiftFiKp2", SoilProbeParams.ShiftFiKp2);
            AddStatisticParameters("ShiftFiKp3", SoilProbeParams.ShiftFiKp3);
            AddStatisticParameters("ShiftFiKv1", SoilProbeParams.ShiftFiKv1);
            AddStatisticParameters("ShiftFiKv2", SoilProbeParams.ShiftFiKv2);
            AddStatisticParameters("ShiftFiKv3", SoilProbeParams.ShiftFiKv3);
            AddStatisticParameters("ShiftFiKzv1", SoilProbeParams.ShiftFiKzv1);
            AddStatisticParameters("ShiftFiKzv2", SoilProbeParams.ShiftFiKzv2);
            AddStatisticParameters("ShiftFiKzv3", SoilProbeParams.ShiftFiKzv3);
            AddStatisticParameters("ShiftFiNp1", SoilProbeParams.ShiftFiNp1);
            AddStatisticParameters("ShiftFiNp2", SoilProbeParams.ShiftFiNp2);
            AddStatisticParameters("ShiftFiNp3", SoilProbeParams.ShiftFiNp3);
            AddStatisticParameters("ShiftFiNv1", SoilProbeParams.ShiftFiNv1);
            AddStatisticParameters("ShiftFiNv2", SoilProbeParams.ShiftFiNv2);
            AddStatisticParameters("ShiftFiNv3", SoilProbeParams.ShiftFiNv3);
            AddStatisticParameters("ShiftFiNzv1", SoilProbeParams.ShiftFiNzv1);
            AddStatisticParameters("ShiftFiNzv2", SoilProbeParams.ShiftFiNzv2);
            AddStatisticParameters("ShiftFiNzv3", SoilProbeParams.ShiftFiNzv3);
            // TanFi repeats the same eighteen combinations, again without a scaled copy.
            AddStatisticParameters("ShiftTanFiKp1", SoilProbeParams.ShiftTanFiKp1);
            AddStatisticParameters("ShiftTanFiKp2", SoilProbeParams.ShiftTanFiKp2);
            AddStatisticParameters("ShiftTanFiKp3", SoilProbeParams.ShiftTanFiKp3);
            AddStatisticParameters("ShiftTanFiKv1", SoilProbeParams.ShiftTanFiKv1);
            AddStatisticParameters("ShiftTanFiKv2", SoilProbeParams.ShiftTanFiKv2);
            AddStatisticParameters("ShiftTanFiKv3", SoilProbeParams.ShiftTanFiKv3);
            AddStatisticParameters("ShiftTanFiKzv1", SoilProbeParams.ShiftTanFiKzv1);
            AddStatisticParameters("ShiftTanFiKzv2", SoilProbeParams.ShiftTanFiKzv2);
            AddStatisticParameters("ShiftTanFiKzv3", SoilProbeParams.ShiftTanFiKzv3);
            AddStatisticParameters("ShiftTanFiNp1", SoilProbeParams.ShiftTanFiNp1);
            AddStatisticParameters("ShiftTanFiNp2", SoilProbeParams.ShiftTanFiNp2);
            AddStatisticParameters("ShiftTanFiNp3", SoilProbeParams.ShiftTanFiNp3);
            AddStatisticParameters("ShiftTanFiNv1", SoilProbeParams.ShiftTanFiNv1);
            AddStatisticParameters("ShiftTanFiNv2", SoilProbeParams.ShiftTanFiNv2);
            AddStatisticParameters("ShiftTanFiNv3", SoilProbeParams.ShiftTanFiNv3);
            AddStatisticParameters("ShiftTanFiNzv1", SoilProbeParams.ShiftTanFiNzv1);
            AddStatisticParameters("ShiftTanFiNzv2", SoilProbeParams.ShiftTanFiNzv2);
            AddStatisticParameters("ShiftTanFiNzv3", SoilProbeParams.ShiftTanFiNzv3);
            // The nine T groups differ only in the digits after ShiftT (0025, 005, 0075, 01, 0125,
            // 015, 02, 03, 05). Each covers the same eighteen combinations, so a further group
            // needs all eighteen calls with its own infix.
            AddStatisticParameters("ShiftT0025Kp1", SoilProbeParams.ShiftT0025Kp1);
            AddStatisticParameters("ShiftT0025Kp2", SoilProbeParams.ShiftT0025Kp2);
            AddStatisticParameters("ShiftT0025Kp3", SoilProbeParams.ShiftT0025Kp3);
            AddStatisticParameters("ShiftT0025Kv1", SoilProbeParams.ShiftT0025Kv1);
            AddStatisticParameters("ShiftT0025Kv2", SoilProbeParams.ShiftT0025Kv2);
            AddStatisticParameters("ShiftT0025Kv3", SoilProbeParams.ShiftT0025Kv3);
            AddStatisticParameters("ShiftT0025Kzv1", SoilProbeParams.ShiftT0025Kzv1);
            AddStatisticParameters("ShiftT0025Kzv2", SoilProbeParams.ShiftT0025Kzv2);
            AddStatisticParameters("ShiftT0025Kzv3", SoilProbeParams.ShiftT0025Kzv3);
            AddStatisticParameters("ShiftT0025Np1", SoilProbeParams.ShiftT0025Np1);
            AddStatisticParameters("ShiftT0025Np2", SoilProbeParams.ShiftT0025Np2);
            AddStatisticParameters("ShiftT0025Np3", SoilProbeParams.ShiftT0025Np3);
            AddStatisticParameters("ShiftT0025Nv1", SoilProbeParams.ShiftT0025Nv1);
            AddStatisticParameters("ShiftT0025Nv2", SoilProbeParams.ShiftT0025Nv2);
            AddStatisticParameters("ShiftT0025Nv3", SoilProbeParams.ShiftT0025Nv3);
            AddStatisticParameters("ShiftT0025Nzv1", SoilProbeParams.ShiftT0025Nzv1);
            AddStatisticParameters("ShiftT0025Nzv2", SoilProbeParams.ShiftT0025Nzv2);
            AddStatisticParameters("ShiftT0025Nzv3", SoilProbeParams.ShiftT0025Nzv3);
            AddStatisticParameters("ShiftT005Kp1", SoilProbeParams.ShiftT005Kp1);
            AddStatisticParameters("ShiftT005Kp2", SoilProbeParams.ShiftT005Kp2);
            AddStatisticParameters("ShiftT005Kp3", SoilProbeParams.ShiftT005Kp3);
            AddStatisticParameters("ShiftT005Kv1", SoilProbeParams.ShiftT005Kv1);
            AddStatisticParameters("ShiftT005Kv2", SoilProbeParams.ShiftT005Kv2);
            AddStatisticParameters("ShiftT005Kv3", SoilProbeParams.ShiftT005Kv3);
            AddStatisticParameters("ShiftT005Kzv1", SoilProbeParams.ShiftT005Kzv1);
            AddStatisticParameters("ShiftT005Kzv2", SoilProbeParams.ShiftT005Kzv2);
            AddStatisticParameters("ShiftT005Kzv3", SoilProbeParams.ShiftT005Kzv3);
            AddStatisticParameters("ShiftT005Np1", SoilProbeParams.ShiftT005Np1);
            AddStatisticParameters("ShiftT005Np2", SoilProbeParams.ShiftT005Np2);
            AddStatisticParameters("ShiftT005Np3", SoilProbeParams.ShiftT005Np3);
            AddStatisticParameters("ShiftT005Nv1", SoilProbeParams.ShiftT005Nv1);
            AddStatisticParameters("ShiftT005Nv2", SoilProbeParams.ShiftT005Nv2);
            AddStatisticParameters("ShiftT005Nv3", SoilProbeParams.ShiftT005Nv3);
            AddStatisticParameters("ShiftT005Nzv1", SoilProbeParams.ShiftT005Nzv1);
            AddStatisticParameters("ShiftT005Nzv2", SoilProbeParams.ShiftT005Nzv2);
            AddStatisticParameters("ShiftT005Nzv3", SoilProbeParams.ShiftT005Nzv3);
            AddStatisticParameters("ShiftT0075Kp1", SoilProbeParams.ShiftT0075Kp1);
            AddStatisticParameters("ShiftT0075Kp2", SoilProbeParams.ShiftT0075Kp2);
            AddStatisticParameters("ShiftT0075Kp3", SoilProbeParams.ShiftT0075Kp3);
            AddStatisticParameters("ShiftT0075Kv1", SoilProbeParams.ShiftT0075Kv1);
            AddStatisticParameters("ShiftT0075Kv2", SoilProbeParams.ShiftT0075Kv2);
            AddStatisticParameters("ShiftT0075Kv3", SoilProbeParams.ShiftT0075Kv3);
            AddStatisticParameters("ShiftT0075Kzv1", SoilProbeParams.ShiftT0075Kzv1);
            AddStatisticParameters("ShiftT0075Kzv2", SoilProbeParams.ShiftT0075Kzv2);
            AddStatisticParameters("ShiftT0075Kzv3", SoilProbeParams.ShiftT0075Kzv3);
            AddStatisticParameters("ShiftT0075Np1", SoilProbeParams.ShiftT0075Np1);
            AddStatisticParameters("ShiftT0075Np2", SoilProbeParams.ShiftT0075Np2);
            AddStatisticParameters("ShiftT0075Np3", SoilProbeParams.ShiftT0075Np3);
            AddStatisticParameters("ShiftT0075Nv1", SoilProbeParams.ShiftT0075Nv1);
            AddStatisticParameters("ShiftT0075Nv2", SoilProbeParams.ShiftT0075Nv2);
            AddStatisticParameters("ShiftT0075Nv3", SoilProbeParams.ShiftT0075Nv3);
            AddStatisticParameters("ShiftT0075Nzv1", SoilProbeParams.ShiftT0075Nzv1);
            AddStatisticParameters("ShiftT0075Nzv2", SoilProbeParams.ShiftT0075Nzv2);
            AddStatisticParameters("ShiftT0075Nzv3", SoilProbeParams.ShiftT0075Nzv3);
            AddStatisticParameters("ShiftT01Kp1", SoilProbeParams.ShiftT01Kp1);
            AddStatisticParameters("ShiftT01Kp2", SoilProbeParams.ShiftT01Kp2);
            AddStatisticParameters("ShiftT01Kp3", SoilProbeParams.ShiftT01Kp3);
            AddStatisticParameters("ShiftT01Kv1", SoilProbeParams.ShiftT01Kv1);
            AddStatisticParameters("ShiftT01Kv2", SoilProbeParams.ShiftT01Kv2);
            AddStatisticParameters("ShiftT01Kv3", SoilProbeParams.ShiftT01Kv3);
            AddStatisticParameters("ShiftT01Kzv1", SoilProbeParams.ShiftT01Kzv1);
            AddStatisticParameters("ShiftT01Kzv2", SoilProbeParams.ShiftT01Kzv2);
            AddStatisticParameters("ShiftT01Kzv3", SoilProbeParams.ShiftT01Kzv3);
            AddStatisticParameters("ShiftT01Np1", SoilProbeParams.ShiftT01Np1);
            AddStatisticParameters("ShiftT01Np2", SoilProbeParams.ShiftT01Np2);
            AddStatisticParameters("ShiftT01Np3", SoilProbeParams.ShiftT01Np3);
            AddStatisticParameters("ShiftT01Nv1", SoilProbeParams.ShiftT01Nv1);
            AddStatisticParameters("ShiftT01Nv2", SoilProbeParams.ShiftT01Nv2);
            AddStatisticParameters("ShiftT01Nv3", SoilProbeParams.ShiftT01Nv3);
            AddStatisticParameters("ShiftT01Nzv1", SoilProbeParams.ShiftT01Nzv1);
            AddStatisticParameters("ShiftT01Nzv2", SoilProbeParams.ShiftT01Nzv2);
            AddStatisticParameters("ShiftT01Nzv3", SoilProbeParams.ShiftT01Nzv3);
            AddStatisticParameters("ShiftT0125Kp1", SoilProbeParams.ShiftT0125Kp1);
            AddStatisticParameters("ShiftT0125Kp2", SoilProbeParams.ShiftT0125Kp2);
            AddStatisticParameters("ShiftT0125Kp3", SoilProbeParams.ShiftT0125Kp3);
            AddStatisticParameters("ShiftT0125Kv1", SoilProbeParams.ShiftT0125Kv1);
            AddStatisticParameters("ShiftT0125Kv2", SoilProbeParams.ShiftT0125Kv2);
            AddStatisticParameters("ShiftT0125Kv3", SoilProbeParams.ShiftT0125Kv3);
            AddStatisticParameters("ShiftT0125Kzv1", SoilProbeParams.ShiftT0125Kzv1);
            AddStatisticParameters("ShiftT0125Kzv2", SoilProbeParams.ShiftT0125Kzv2);
            AddStatisticParameters("ShiftT0125Kzv3", SoilProbeParams.ShiftT0125Kzv3);
            AddStatisticParameters("ShiftT0125Np1", SoilProbeParams.ShiftT0125Np1);
            AddStatisticParameters("ShiftT0125Np2", SoilProbeParams.ShiftT0125Np2);
            AddStatisticParameters("ShiftT0125Np3", SoilProbeParams.ShiftT0125Np3);
            AddStatisticParameters("ShiftT0125Nv1", SoilProbeParams.ShiftT0125Nv1);
            AddStatisticParameters("ShiftT0125Nv2", SoilProbeParams.ShiftT0125Nv2);
            AddStatisticParameters("ShiftT0125Nv3", SoilProbeParams.ShiftT0125Nv3);
            AddStatisticParameters("ShiftT0125Nzv1", SoilProbeParams.ShiftT0125Nzv1);
            AddStatisticParameters("ShiftT0125Nzv2", SoilProbeParams.ShiftT0125Nzv2);
            AddStatisticParameters("ShiftT0125Nzv3", SoilProbeParams.ShiftT0125Nzv3);
            AddStatisticParameters("ShiftT015Kp1", SoilProbeParams.ShiftT015Kp1);
            AddStatisticParameters("ShiftT015Kp2", SoilProbeParams.ShiftT015Kp2);
            AddStatisticParameters("ShiftT015Kp3", SoilProbeParams.ShiftT015Kp3);
            AddStatisticParameters("ShiftT015Kv1", SoilProbeParams.ShiftT015Kv1);
            AddStatisticParameters("ShiftT015Kv2", SoilProbeParams.ShiftT015Kv2);
            AddStatisticParameters("ShiftT015Kv3", SoilProbeParams.ShiftT015Kv3);
            AddStatisticParameters("ShiftT015Kzv1", SoilProbeParams.ShiftT015Kzv1);
            AddStatisticParameters("ShiftT015Kzv2", SoilProbeParams.ShiftT015Kzv2);
            AddStatisticParameters("ShiftT015Kzv3", SoilProbeParams.ShiftT015Kzv3);
            AddStatisticParameters("ShiftT015Np1", SoilProbeParams.ShiftT015Np1);
            AddStatisticParameters("ShiftT015Np2", SoilProbeParams.ShiftT015Np2);
            AddStatisticParameters("ShiftT015Np3", SoilProbeParams.ShiftT015Np3);
            AddStatisticParameters("ShiftT015Nv1", SoilProbeParams.ShiftT015Nv1);
            AddStatisticParameters("ShiftT015Nv2", SoilProbeParams.ShiftT015Nv2);
            AddStatisticParameters("ShiftT015Nv3", SoilProbeParams.ShiftT015Nv3);
            AddStatisticParameters("ShiftT015Nzv1", SoilProbeParams.ShiftT015Nzv1);
            AddStatisticParameters("ShiftT015Nzv2", SoilProbeParams.ShiftT015Nzv2);
            AddStatisticParameters("ShiftT015Nzv3", SoilProbeParams.ShiftT015Nzv3);
            AddStatisticParameters("ShiftT02Kp1", SoilProbeParams.ShiftT02Kp1);
            AddStatisticParameters("ShiftT02Kp2", SoilProbeParams.ShiftT02Kp2);
            AddStatisticParameters("ShiftT02Kp3", SoilProbeParams.ShiftT02Kp3);
            AddStatisticParameters("ShiftT02Kv1", SoilProbeParams.ShiftT02Kv1);
            AddStatisticParameters("ShiftT02Kv2", SoilProbeParams.ShiftT02Kv2);
            AddStatisticParameters("ShiftT02Kv3", SoilProbeParams.ShiftT02Kv3);
            AddStatisticParameters("ShiftT02Kzv1", SoilProbeParams.ShiftT02Kzv1);
            AddStatisticParameters("ShiftT02Kzv2", SoilProbeParams.ShiftT02Kzv2);
            AddStatisticParameters("ShiftT02Kzv3", SoilProbeParams.ShiftT02Kzv3);
            AddStatisticParameters("ShiftT02Np1", SoilProbeParams.ShiftT02Np1);
            AddStatisticParameters("ShiftT02Np2", SoilProbeParams.ShiftT02Np2);
            AddStatisticParameters("ShiftT02Np3", SoilProbeParams.ShiftT02Np3);
            AddStatisticParameters("ShiftT02Nv1", SoilProbeParams.ShiftT02Nv1);
            AddStatisticParameters("ShiftT02Nv2", SoilProbeParams.ShiftT02Nv2);
            AddStatisticParameters("ShiftT02Nv3", SoilProbeParams.ShiftT02Nv3);
            AddStatisticParameters("ShiftT02Nzv1", SoilProbeParams.ShiftT02Nzv1);
            AddStatisticParameters("ShiftT02Nzv2", SoilProbeParams.ShiftT02Nzv2);
            AddStatisticParameters("ShiftT02Nzv3", SoilProbeParams.ShiftT02Nzv3);
            AddStatisticParameters("ShiftT03Kp1", SoilProbeParams.ShiftT03Kp1);
            AddStatisticParameters("ShiftT03Kp2", SoilProbeParams.ShiftT03Kp2);
            AddStatisticParameters("ShiftT03Kp3", SoilProbeParams.ShiftT03Kp3);
            AddStatisticParameters("ShiftT03Kv1", SoilProbeParams.ShiftT03Kv1);
            AddStatisticParameters("ShiftT03Kv2", SoilProbeParams.ShiftT03Kv2);
            AddStatisticParameters("ShiftT03Kv3", SoilProbeParams.ShiftT03Kv3);
            AddStatisticParameters("ShiftT03Kzv1", SoilProbeParams.ShiftT03Kzv1);
            AddStatisticParameters("ShiftT03Kzv2", SoilProbeParams.ShiftT03Kzv2);
            AddStatisticParameters("ShiftT03Kzv3", SoilProbeParams.ShiftT03Kzv3);
            AddStatisticParameters("ShiftT03Np1", SoilProbeParams.ShiftT03Np1);
            AddStatisticParameters("ShiftT03Np2", SoilProbeParams.ShiftT03Np2);
            AddStatisticParameters("ShiftT03Np3", SoilProbeParams.ShiftT03Np3);
            AddStatisticParameters("ShiftT03Nv1", SoilProbeParams.ShiftT03Nv1);
            AddStatisticParameters("ShiftT03Nv2", SoilProbeParams.ShiftT03Nv2);
            AddStatisticParameters("ShiftT03Nv3", SoilProbeParams.ShiftT03Nv3);
            AddStatisticParameters("ShiftT03Nzv1", SoilProbeParams.ShiftT03Nzv1);
            AddStatisticParameters("ShiftT03Nzv2", SoilProbeParams.ShiftT03Nzv2);
            AddStatisticParameters("ShiftT03Nzv3", SoilProbeParams.ShiftT03Nzv3);
            AddStatisticParameters("ShiftT05Kp1", SoilProbeParams.ShiftT05Kp1);
            AddStatisticParameters("ShiftT05Kp2", SoilProbeParams.ShiftT05Kp2);
            AddStatisticParameters("ShiftT05Kp3", SoilProbeParams.ShiftT05Kp3);
            AddStatisticParameters("ShiftT05Kv1", SoilProbeParams.ShiftT05Kv1);
            AddStatisticParameters("ShiftT05Kv2", SoilProbeParams.ShiftT05Kv2);
            AddStatisticParameters("ShiftT05Kv3", SoilProbeParams.ShiftT05Kv3);
            AddStatisticParameters("ShiftT05Kzv1", SoilProbeParams.ShiftT05Kzv1);
            AddStatisticParameters("ShiftT05Kzv2", SoilProbeParams.ShiftT05Kzv2);
            AddStatisticParameters("ShiftT05Kzv3", SoilProbeParams.ShiftT05Kzv3);
            AddStatisticParameters("ShiftT05Np1", SoilProbeParams.ShiftT05Np1);
            AddStatisticParameters("ShiftT05Np2", SoilProbeParams.ShiftT05Np2);
            AddStatisticParameters("ShiftT05Np3", SoilProbeParams.ShiftT05Np3);
            AddStatisticParameters("ShiftT05Nv1", SoilProbeParams.ShiftT05Nv1);
            AddStatisticParameters("ShiftT05Nv2", SoilProbeParams.ShiftT05Nv2);
            AddStatisticParameters("ShiftT05Nv3", SoilProbeParams.ShiftT05Nv3);
            AddStatisticParameters("ShiftT05Nzv1", SoilProbeParams.ShiftT05Nzv1);
            AddStatisticParameters("ShiftT05Nzv2", SoilProbeParams.ShiftT05Nzv2);
            // This is the last key InitParams adds; every parameter this class contributes exists
            // by the time the method returns.
            AddStatisticParameters("ShiftT05Nzv3", SoilProbeParams.ShiftT05Nzv3);
        }

        /// <summary>
        /// Publishes one row of the Ige's normative table under eighteen keys, each formed as
        /// statistic name plus paramName, with values passed through unchanged. Ige must be
        /// non-null, which InitParams ensures by returning before any call when it is null. The row
        /// is addressed as norm[p] and each field by a NormParam member.
        /// </summary>
        private void AddStatisticParameters(string paramName, SoilProbeParams p)
        {
            // Read once per call, so all eighteen lookups below use the same IgeNorm instance.
            IgeNorm norm = Ige.Normatives;
            // The keys come out in this order: NormativeValue, Max, Min, Average, Count,
            // Variation, then six Calculated levels and six SafetyRatio levels. A template refers
            // to them only by name, so the order matters only for repeated names.
            AddParam("NormativeValue" + paramName, norm[p][NormParam.NormativeValue]);
            AddParam("Max" + paramName, norm[p][NormParam.Max]);
            AddParam("Min" + paramName, norm[p][NormParam.Min]);
            AddParam("Average" + paramName, norm[p][NormParam.Average]);
            AddParam("Count" + paramName, norm[p][NormParam.Count]);
            AddParam("Variation" + paramName, norm[p][NormParam.Variation]);
            // The Calculated and SafetyRatio entries share the level suffixes 085, 090, 095, 0975,
            // 098 and 099, taken from the NormParam member names, so Calculated095X and
            // SafetyRatio095X refer to the same level.
            AddParam("Calculated085" + paramName, norm[p][NormParam.Calculated085]);
            AddParam("Calculated090" + paramName, norm[p][NormParam.Calculated090]);
            AddParam("Calculated095" + paramName, norm[p][NormParam.Calculated095]);
            AddParam("Calculated0975" + paramName, norm[p][NormParam.Calculated0975]);
            AddParam("Calculated098" + paramName, norm[p][NormParam.Calculated098]);
            AddParam("Calculated099" + paramName, norm[p][NormParam.Calculated099]);
            AddParam("SafetyRatio085" + paramName, norm[p][NormParam.SafetyRatio085]);
            AddParam("SafetyRatio090" + paramName, norm[p][NormParam.SafetyRatio090]);
            AddParam("SafetyRatio095" + paramName, norm[p][NormParam.SafetyRatio095]);
            AddParam("SafetyRatio0975" + paramName, norm[p][NormParam.SafetyRatio0975]);
            AddParam("SafetyRatio098" + paramName, norm[p][NormParam.SafetyRatio098]);
            AddParam("SafetyRatio099" + paramName, norm[p][NormParam.SafetyRatio099]);
        }

        /// <summary>
        /// Writes the same eighteen key shapes as AddStatisticParameters. NormativeValue, Max, Min,
        /// Average and the six Calculated entries are multiplied by koef, while Count, Variation
        /// and the six SafetyRatio entries pass through unscaled. Example with koef 100: Max 0.32
        /// becomes 32, while Count 7 stays 7. A koef of 0 would zero only the scaled entries.
        /// </summary>
        private void AddStatisticParametersInAnotherUnits(string paramName, SoilProbeParams p, double koef)
        {
            // Reads the same Normatives row as the unscaled helper would for this p, so the scaled
            // and unscaled keys of one parameter come from the same data.
            IgeNorm norm = Ige.Normatives;
            // paramName is the new suffix, so callers pass a name distinct from the unscaled one
            // (WPercent rather than W); the scaled keys then do not share names with the unscaled
            // ones.
            AddParam("NormativeValue" + paramName, norm[p][NormParam.NormativeValue] * koef);
            AddParam("Max" + paramName, norm[p][NormParam.Max] * koef);
            AddParam("Min" + paramName, norm[p][NormParam.Min] * koef);
            AddParam("Average" + paramName, norm[p][NormParam.Average] * koef);
            // Count is not multiplied: with koef 100 and seven samples, CountWPercent stays 7,
            // equal to CountW.
            AddParam("Count" + paramName, norm[p][NormParam.Count]);
            // Variation is passed through unchanged as well, so VariationWPercent equals
            // VariationW for any koef.
            AddParam("Variation" + paramName, norm[p][NormParam.Variation]);
            // Each Calculated level is scaled like the normative value, so with koef 1000 a
            // Calculated095 of 0.02 becomes 20 under the Kpa suffix.
            AddParam("Calculated085" + paramName, norm[p][NormParam.Calculated085] * koef);
            AddParam("Calculated090" + paramName, norm[p][NormParam.Calculated090] * koef);
            AddParam("Calculated095" + paramName, norm[p][NormParam.Calculated095] * koef);
            AddParam("Calculated0975" + paramName, norm[p][NormParam.Calculated0975] * koef);
            AddParam("Calculated098" + paramName, norm[p][NormParam.Calculated098] * koef);
            AddParam("Calculated099" + paramName, norm[p][NormParam.Calculated099] * koef);
            // The SafetyRatio entries are left unscaled, so SafetyRatio095WPercent equals
            // SafetyRatio095W and SafetyRatio095ShiftCKp1Kpa equals SafetyRatio095ShiftCKp1.
            AddParam("SafetyRatio085" + paramName, norm[p][NormParam.SafetyRatio085]);
            AddParam("SafetyRatio090" + paramName, norm[p][NormParam.SafetyRatio090]);
            AddParam("SafetyRatio095" + paramName, norm[p][NormParam.SafetyRatio095]);
            AddParam("SafetyRatio0975" + paramName, norm[p][NormParam.SafetyRatio0975]);
            AddParam("SafetyRatio098" + paramName, norm[p][NormParam.SafetyRatio098]);
            AddParam("SafetyRatio099" + paramName, norm[p][NormParam.SafetyRatio099]);
        }
    }
}
