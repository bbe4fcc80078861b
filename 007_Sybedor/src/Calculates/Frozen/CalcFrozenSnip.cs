/*
 * Estimates thermal properties of a soil probe by bilinear interpolation in the static
 * density–moisture table below. The public methods Cf, Cth, Lambdaf and LambdaTh each check the
 * probe's Frozen flag to pick their inputs. A frozen probe supplies PdFrozen and the WtotFrozen
 * result; a thawed one supplies Pd and W. Every path ends in GetResultFromTable, which
 * interpolates over moisture within two density groups and then over density between them. Ww,
 * Itot, Tbf and Cps come from the probe and the helper calculators made in the constructor, and
 * every getter reads the probe again on each call.
 */
using System.Linq;
using Sybedor.Calculates.SoilClassification;
using Sybedor.Experiments.Organical;
using Sybedor.Experiments.PhysicalFrozen.Wtot;
using Sybedor.Probes;

namespace Sybedor.Calculates.Frozen
{
    public class CalcFrozenSnip
    {
        /// <summary>
        /// Rows go up by Ro, and within one Ro down by W. Each row holds nullable GroundInfo pairs
        /// per soil kind plus the Cth and Cf columns. A null cell means the row has no value for
        /// that soil and parameter, so FilterEmptyParams drops the row for that lookup only. For
        /// example, the Sand cell at Ro 1.6, W 0.30 is empty in both slots, and the Ro 2.0, W 0.05
        /// row serves only Sand, Cth and Cf.
        /// </summary>
        private readonly static SnipTableRow020488[] SnipTable = new SnipTableRow020488[]
        {
            new SnipTableRow020488 { Ro = 0.1, W = 9,   Peaty = new GroundInfo(0.81, 1.34), Cth = 4,    Cf = 2.31 },
            new SnipTableRow020488 { Ro = 0.1, W = 6,   Peaty = new GroundInfo(0.40,  0.70), Cth = 2.73, Cf = 1.68 },
            new SnipTableRow020488 { Ro = 0.1, W = 4,   Peaty = new GroundInfo(0.23,  0.41),  Cth = 1.88, Cf = 1.26 },
            new SnipTableRow020488 { Ro = 0.1, W = 2,   Peaty = new GroundInfo(0.12,   0.23),  Cth = 1.05, Cf = 0.64 },
            new SnipTableRow020488 { Ro = 0.2, W = 4,   Peaty = new GroundInfo(0.81, 1.33), Cth = 3.78, Cf = 2.4 },
            new SnipTableRow020488 { Ro = 0.2, W = 2,   Peaty = new GroundInfo(0.23,  0.52), Cth = 2.1, Cf = 1.27 },
            new SnipTableRow020488 { Ro = 0.3, W = 3,   Peaty = new GroundInfo(0.93, 1.39), Cth = 4.15, Cf = 2.4 },
            new SnipTableRow020488 { Ro = 0.3, W = 2,   Peaty = new GroundInfo(0.41,  0.70), Cth = 3.32, Cf = 2.1 },
            new SnipTableRow020488 { Ro = 0.4, W = 2,   SandyLoam = new GroundInfo(null, 2.1), LoamClay = new GroundInfo(null, 2.1), Peaty = new GroundInfo(0.93, 1.39), Cth = 3.78, Cf = 2.73 },
            new SnipTableRow020488 { Ro = 0.7, W = 1,   SandyLoam = new GroundInfo(null, 2.1), LoamClay = new GroundInfo(null, 2.1), Cth = 3.6, Cf = 2.1 },
            new SnipTableRow020488 { Ro = 1.0, W = 0.6, SandyLoam = new GroundInfo(null, 2.0), LoamClay = new GroundInfo(null, 1.65), Cth = 3.44, Cf = 2.18 },
            new SnipTableRow020488 { Ro = 1.2, W = 0.4, SandyLoam = new GroundInfo(null, 1.9), LoamClay = new GroundInfo(1.57, 1.8), Cth = 3.11, Cf = 2.12 },
            new SnipTableRow020488 { Ro = 1.4, W = 0.35,SandyLoam = new GroundInfo(1.80,  1.86), LoamClay = new GroundInfo(1.57  , 1.66), Cth = 3.35, Cf = 2.35 },
            new SnipTableRow020488 { Ro = 1.4, W = 0.30,SandyLoam = new GroundInfo(1.74,  1.80), LoamClay = new GroundInfo(1.45  , 1.57), Cth = 3.02, Cf = 2.18 },
            new SnipTableRow020488 { Ro = 1.4, W = 0.25,Sand = new GroundInfo(1.91, 2.14), SandyLoam = new GroundInfo(1.57, 1.68),  LoamClay = new GroundInfo(1.33, 1.51), Cth = 2.78, Cf = 2.06 },
            new SnipTableRow020488 { Ro = 1.4, W = 0.20,Sand = new GroundInfo(1.57, 1.86), SandyLoam = new GroundInfo(1.33, 1.51),  LoamClay = new GroundInfo(1.10, 1.22), Cth = 2.48, Cf = 1.89 },
            new SnipTableRow020488 { Ro = 1.4, W = 0.15,Sand = new GroundInfo(1.39, 1.62), SandyLoam = new GroundInfo(1.10, 1.27),  LoamClay = new GroundInfo(0.87, 0.99), Cth = 2.18, Cf = 1.76 },
            new SnipTableRow020488 { Ro = 1.4, W = 0.1, Sand = new GroundInfo(1.10, 1.27), SandyLoam = new GroundInfo(0.93, 1.05),  LoamClay = new GroundInfo(0.70, 0.75), Cth = 1.89, Cf = 1.74 },
            new SnipTableRow020488 { Ro = 1.4, W = 0.05,Sand = new GroundInfo(0.75, 0.81), SandyLoam = new GroundInfo(0.64, 0.70),  LoamClay = new GroundInfo(0.46, 0.52), Cth = 1.60, Cf = 1.47 },
            new SnipTableRow020488 { Ro = 1.6, W = 0.30,Sand = new GroundInfo(null, null),SandyLoam = new GroundInfo(1.86, 1.97), LoamClay = new GroundInfo(1.68, 1.86), Cth = 3.48, Cf = 2.48 },
            new SnipTableRow020488 { Ro = 1.6, W = 0.25,Sand = new GroundInfo(2.50, 2.73), SandyLoam = new GroundInfo(1.80, 1.91), LoamClay = new GroundInfo(1.51  , 1.68), Cth = 3.15, Cf = 2.35 },
            new SnipTableRow020488 { Ro = 1.6, W = 0.20,Sand = new GroundInfo(2.15, 2.37), SandyLoam = new GroundInfo(1.62, 1.74), LoamClay = new GroundInfo(1.33, 1.51),  Cth = 2.81, Cf = 2.14 },
            new SnipTableRow020488 { Ro = 1.6, W = 0.15,Sand = new GroundInfo(1.80, 2.00), SandyLoam = new GroundInfo(1.45, 1.57), LoamClay = new GroundInfo(1.10, 1.22), Cth = 2.48, Cf = 2.02 },
            new SnipTableRow020488 { Ro = 1.6, W = 0.10,Sand = new GroundInfo(1.45, 1.62), SandyLoam = new GroundInfo(1.16, 1.28), LoamClay = new GroundInfo(0.87, 0.93), Cth = 2.16, Cf = 1.8 },
            new SnipTableRow020488 { Ro = 1.6, W = 0.05,Sand = new GroundInfo(1.05, 1.10), SandyLoam = new GroundInfo(0.81, 0.87), LoamClay = new GroundInfo(0.58, 0.64), Cth = 1.83, Cf = 1.68 },
            new SnipTableRow020488 { Ro = 1.8, W = 0.20,Sand = new GroundInfo(2.67, 2.84), SandyLoam = new GroundInfo(1.86, 1.97), LoamClay = new GroundInfo(1.57, 1.80), Cth = 3.17, Cf = 2.41 },
            new SnipTableRow020488 { Ro = 1.8, W = 0.15,Sand = new GroundInfo(2.26, 2.62), SandyLoam = new GroundInfo(1.68, 1.80), LoamClay = new GroundInfo(1.39, 1.57), Cth = 2.78, Cf = 2.26 },
            new SnipTableRow020488 { Ro = 1.8, W = 0.10,Sand = new GroundInfo(1.97, 2.20), SandyLoam = new GroundInfo(1.45, 1.57), LoamClay = new GroundInfo(1.05, 1.22), Cth = 2.42, Cf = 2.04 },
            new SnipTableRow020488 { Ro = 1.8, W = 0.05,Sand = new GroundInfo(1.45, 1.51), SandyLoam = new GroundInfo(0.99, 0.99), LoamClay = new GroundInfo(0.70, 0.75), Cth = 2.04, Cf = 1.89 },
            new SnipTableRow020488 { Ro = 2.0, W = 0.10,Sand = new GroundInfo(2.73, 2.90), SandyLoam = new GroundInfo(1.74, 1.86), LoamClay = new GroundInfo(1.28, 1.39), Cth = 2.68, Cf = 2.26 },
            new SnipTableRow020488 { Ro = 2.0, W = 0.05,Sand = new GroundInfo(2.10, 2.14), Cth = 2.26, Cf = 2.1 },

        };
        
        /// <summary>
        /// Returns a fresh list holding only the rows whose requested cell has a value, so later
        /// interpolation never meets a blank for that column. When paramType is None, groundType
        /// itself picks the column, as the Cf and Cth lookups do.
        /// </summary>
        private System.Collections.Generic.List<SnipTableRow020488> FilterEmptyParams(
            SnipTableRow020488.GroundType groundType, SnipTableRow020488.ParamType paramType = SnipTableRow020488.ParamType.None)
        {
            return SnipTable.Select(item => item).
                Where(item => item.GetParam(groundType, paramType).HasValue).ToList();
        }
        /// <summary>
        /// The helper calculators share the same probe instance, so the values from Ww and Tbf
        /// follow the same sample as the table lookups.
        /// </summary>
        public CalcFrozenSnip(SoilProbe probe)
        {
            Probe = probe;
            WwCalc = new CalcWwSnip(probe);
            TbfCalc = new CalcTbfSnip(probe);
        }
        private CalcWwSnip WwCalc { get; set; }
        private CalcTbfSnip TbfCalc { get; set; }
        /// <summary>
        /// Moisture used for ice content: for a frozen probe it is WwCalc.Result capped by the
        /// frozen total moisture, otherwise the probe's plain W.
        /// </summary>
        public double? Ww
        {
            get
            {
                if (Probe.Frozen)
                {
                    double? wwValue = WwCalc.Result;
                    if (Probe.WtotFrozen != null)
                    {
                        double? wTorfa = Probe.WtotFrozen.Result.Value;
                        // Caps Ww at the total moisture, since a null on either side makes the
                        // comparison false and returns wwValue unchanged. Example: ww 0.12 and
                        // total 0.10 give 0.10; ww 0.08 stays 0.08.
                        if (wwValue > wTorfa) return wTorfa;
                        return wwValue;
                    }
                    return wwValue;
                }
                return Probe.W;
            }
        }
        /// <summary>
        /// Yields null unless Ww has a value and WtotFrozen exists. A thawed probe with a
        /// WtotFrozen experiment still gets a value, with Probe.W standing in as Ww.
        /// </summary>
        public double? Itot
        {
            get
            {
                double? wValue = Ww;
                if (wValue.HasValue)
                {
                    if (Probe.WtotFrozen != null)
                    {
                        // Passes the frozen density, total moisture and Ww, with the fixed factor
                        // 0.9, to the shared CalcCmnFrozen.Itot.
                        return CalcCmnFrozen.Itot(Probe.PFrozen, Probe.WtotFrozen.Result.Value, wValue, 0.9);
                    }
                }
                return null;
            }
        }
        private SoilProbe Probe { get; set; }
        /// <summary>
        /// Frozen probes read PdFrozen and the WtotFrozen result; thawed probes read Pd and W. Any
        /// missing input gives null before the table is consulted.
        /// </summary>
        public double? Cf()
        {
            if (!Probe.Frozen) return Cf_Thawed();
            return Cf_Frozen();
        }
        private double? Cf_Frozen()
        {
            if (!Probe.PdFrozen.HasValue) return null;
            if (Probe.WtotFrozen == null || Probe.WtotFrozen.Result == null || !Probe.WtotFrozen.Result.Value.HasValue) return null;
            // GroundType.Cf here names the Cf column, not a soil kind, so the soil classification
            // is not read.
            return GetResultFromTable(Probe.WtotFrozen.Result.Value, Probe.PdFrozen, SnipTableRow020488.GroundType.Cf);
        }
        private double? Cf_Thawed()
        {
            if (!Probe.Pd.HasValue) return null;
            if (!Probe.W.HasValue) return null;
            return GetResultFromTable(Probe.W, Probe.Pd, SnipTableRow020488.GroundType.Cf);

        }
        /// <summary>
        /// Same frozen or thawed split as Cf, reading the Cth column instead.
        /// </summary>
        public double? Cth()
        {
            if (!Probe.Frozen) return Cth_Thawed();
            return Cth_Frozen();
        }
        public double? Cth_Frozen()
        {
            if (!Probe.PdFrozen.HasValue) return null;
            if (Probe.WtotFrozen == null || Probe.WtotFrozen.Result == null || !Probe.WtotFrozen.Result.Value.HasValue) return null;
            return GetResultFromTable(Probe.WtotFrozen.Result.Value, Probe.PdFrozen, SnipTableRow020488.GroundType.Cth);
        }
        public double? Cth_Thawed()
        {
            if (!Probe.Pd.HasValue) return null;
            if (!Probe.W.HasValue) return null;
            return GetResultFromTable(Probe.W, Probe.Pd, SnipTableRow020488.GroundType.Cth);

        }
        /// <summary>
        /// Unlike Cf and Cth, the lambda lookups need the soil kind from GetGroundType and read the
        /// LambdaF slot of that soil's GroundInfo. An unclassified soil gives None and so null.
        /// </summary>
        public double? Lambdaf()
        {
            if (!Probe.Frozen) return Lambdaf_Thawed();
            return Lambdaf_Frozen();
        }
        private double? Lambdaf_Frozen()
        {
            if (!Probe.PdFrozen.HasValue) return null;
            if (Probe.WtotFrozen == null || Probe.WtotFrozen.Result == null || !Probe.WtotFrozen.Result.Value.HasValue) return null;
            double? ro = Probe.PdFrozen;
            double? w = Probe.WtotFrozen.Result.Value;
            var groundType = GetGroundType();
            return GetResultFromTable(w, ro, groundType, SnipTableRow020488.ParamType.LambdaF);
        }
        private double? Lambdaf_Thawed()
        {
            if (!Probe.Pd.HasValue) return null;
            if (!Probe.W.HasValue) return null;
            var groundType = GetGroundType();
            return GetResultFromTable(Probe.W, Probe.Pd, groundType, SnipTableRow020488.ParamType.LambdaF);
        }
        /// <summary>
        /// Mirrors Lambdaf but reads the LambdaTh slot of the soil's GroundInfo.
        /// </summary>
        public double? LambdaTh()
        {
            if (!Probe.Frozen) return LambdaTh_Thawed();
            return LambdaTh_Frozen();
        }
        private double? LambdaTh_Frozen()
        {
            if (!Probe.PdFrozen.HasValue) return null;
            if (Probe.WtotFrozen == null || Probe.WtotFrozen.Result == null || !Probe.WtotFrozen.Result.Value.HasValue) return null;
            double? ro = Probe.PdFrozen;
            double? w = Probe.WtotFrozen.Result.Value;
            var groundType = GetGroundType();
            return GetResultFromTable(w, ro, groundType, SnipTableRow020488.ParamType.LambdaTh);
        }
        private double? LambdaTh_Thawed()
        {
            if (!Probe.Pd.HasValue) return null;
            if (!Probe.W.HasValue) return null;
            var groundType = GetGroundType();
            return GetResultFromTable(Probe.W, Probe.Pd, groundType, SnipTableRow020488.ParamType.LambdaTh);
        }
        /// <summary>
        /// Returns null on any missing input, an unmatched ground type or a blank cell, so callers
        /// never get a partial result.
        /// </summary>
        public double? GetResultFromTable(
            double? w, double? pd, SnipTableRow020488.GroundType groundType, SnipTableRow020488.ParamType paramType = SnipTableRow020488.ParamType.None)
        {
            if (!pd.HasValue) return null;
            if (!w.HasValue) return null;
            if (groundType == SnipTableRow020488.GroundType.None) return null;
            var filteredTable = FilterEmptyParams(groundType, paramType);
            // RoFilter yields the two row sets low and high for pd. A row from each later supplies
            // the density bounds ro1 and ro2.
            SnipSpCalcHelper.RoFilter(pd, filteredTable, out var low, out var high);
            // Within the low set, WRangeFromList gives two rows x1 and x2 around w. Each row's W
            // is paired with that same row's parameter, so the pairing order does not change the
            // line that is interpolated.
            SnipSpCalcHelper.WRangeFromList(w, low, out var x1, out var x2);
            if (!x1.HasValue || !x2.HasValue) return null;
            double? x1Value = x2.Value.W;
            if (!x1Value.HasValue) return null;
            double? x2Value = x1.Value.W;
            if (!x2Value.HasValue) return null;
            double? w1 = x2.Value.GetParam(groundType, paramType);
            double? w2 = x1.Value.GetParam(groundType, paramType);
            if (!w1.HasValue || !w2.HasValue) return null;
            // First pass: value at moisture w along the low-density rows.
            double? valLow = SnipSpCalcHelper.CalculateLinearInterpolation(new double[] { x1Value.Value, x2Value.Value }, new double[] { w1.Value, w2.Value }, w.Value);
            SnipSpCalcHelper.WRangeFromList(w, high, out var y1, out var y2);
            if (!y1.HasValue || !y2.HasValue) return null;
            double? y1Value = y2.Value.W;
            if (!y1Value.HasValue) return null;
            double? y2Value = y1.Value.W;
            if (!y2Value.HasValue) return null;
            double? w3 = y2.Value.GetParam(groundType, paramType);
            double? w4 = y1.Value.GetParam(groundType, paramType);
            if (!w3.HasValue || !w4.HasValue) return null;
            // Second pass: value at moisture w along the high-density rows.
            double? valHigh = SnipSpCalcHelper.CalculateLinearInterpolation(new double[] { y1Value.Value, y2Value.Value }, new double[] { w3.Value, w4.Value }, w.Value);
            double? ro1 = x1.Value.Ro;
            if (!ro1.HasValue) return null;
            double? ro2 = y1.Value.Ro;
            if (!ro2.HasValue) return null;
            // Final pass interpolates between the two moisture results at density pd. Example:
            // with ro1 1.4, ro2 1.6, valLow 2.0, valHigh 2.2 and pd 1.5, a straight line gives
            // 2.1.
            return SnipSpCalcHelper.CalculateLinearInterpolation(new double[] { ro1.Value, ro2.Value }, new double[] { valLow.Value, valHigh.Value }, pd.Value);
        }
        /// <summary>
        /// Maps the probe's classification to a table column. The peat test runs first, but the
        /// switch then overrides it for sand, sandy loam, loam and clay. Peaty survives only for
        /// other dispersive types, and None means no lookup.
        /// </summary>
        private SnipTableRow020488.GroundType GetGroundType()
        {
            var result = SnipTableRow020488.GroundType.None;
            var groundType = Probe.ClassificationHolder.GetDispersiveSoilType();
            // Peaty needs an Ir result above 5 whose organic substance is peat; a missing
            // experiment or result leaves None.
            if (Probe.Ir != null && Probe.Ir.Result != null && Probe.Ir.Result.Value.HasValue && Probe.Ir.OrganicSubstance == global::Sybedor.Experiments.Organical.Ir.IrOrganicSubstance.Peat && Probe.Ir.Result.Value > 5)
            {
                result = SnipTableRow020488.GroundType.Peaty;
            }
            switch (groundType)
            {
                case global::Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types.Sand:
                    result = SnipTableRow020488.GroundType.Sand;
                    break;
                case global::Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types.SandyLoam:
                    result = SnipTableRow020488.GroundType.SandyLoam;
                    break;
                case global::Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types.Loam:
                case global::Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types.Clay:
                    result = SnipTableRow020488.GroundType.LoamClay;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Delegates to the CalcTbfSnip instance made in the constructor.
        /// </summary>
        public double? Tbf
        {
            get
            {
                return TbfCalc.Tbf;
            }
        }
        /// <summary>
        /// Salinity share of the pore solution: c / (c + 100·w). A missing chemistry block or
        /// salinity counts as 0. Example: c 0.5 and w 0.2 give 0.5 / 20.5 ≈ 0.024. With c 0 the
        /// result is 0 for any nonzero w, and c 0 with w 0 divides zero by zero.
        /// </summary>
        public double? Cps
        {
            get
            {
                double? c = null;
                if (Probe.Chemistry != null)
                {
                    c = Probe.Chemistry.DegreeSalinity;
                }
                if (c == null) c = 0;
                double? w;
                // Moisture follows the same frozen or thawed split as the table lookups; a frozen
                // probe without a Wtot result gives null.
                if (Probe.Frozen)
                {
                    WtotExperiment wtotTorf = Probe.WtotFrozen;
                    if (wtotTorf == null) return null;
                    if (wtotTorf.Result == null) return null;
                    w = wtotTorf.Result.Value;
                }
                else
                {
                    w = Probe.W;
                }
                if (w == null) return null;
                return c.Value / (c.Value + (100 * w));
            }
        }
    }
}
