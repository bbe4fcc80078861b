/*
 * Looks up coefficients for a soil probe by double linear interpolation in a static table keyed by
 * density (Ro) and moisture (W), with one column per soil kind and salinity level. The public
 * methods take density and moisture from the probe's frozen or thawed readings, map the probe to a
 * column through its dispersive soil type, peat flag and salinity, and call GetResultFromTable.
 * That method drops rows lacking the requested value, splits the rest by density, interpolates in
 * moisture on each density side and then in density. Lambdaf_Frozen also blends the two table
 * parameters using moisture values from the probe and CalcWwSp. Missing inputs give null; the only
 * exception thrown here is for a salinity value that no case handles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Utils;
using Sybedor.Calculates.SoilClassification.Types;
using Sybedor.Exceptions;
using Sybedor.Probes;
using Sybedor.Properties;

namespace Sybedor.Calculates.Frozen
{
    /// <summary>
    /// Holds no results of its own: each public method recomputes from the current probe values, so
    /// it reflects any changes to the probe made after construction.
    /// </summary>
    public class CalcLambdaSp
    {
        /// <summary>
        /// The CalcWwSp helper is built from the same probe, so both objects read one set of probe
        /// values; the state is only consulted by Lambdaf_Frozen.
        /// </summary>
        public CalcLambdaSp(SoilProbe probe, GroundStateSp state)
        {
            Probe = probe;
            Ww = new CalcWwSp(probe);
            StateSp = state;
        }

        /// <summary>
        /// Supplies the GroundStatePropsSp whose temperature state decides whether Lambdaf_Frozen
        /// returns the plain table value or the blended one.
        /// </summary>
        private GroundStateSp StateSp { get; set; }
        private SoilProbe Probe { get; set; }
        /// <summary>
        /// Exposed publicly so callers can reuse the same moisture helper; Lambdaf_Frozen calls its
        /// Result with the ground state and -15.
        /// </summary>
        public CalcWwSp Ww { get; private set; }

        /// <summary>
        /// Rows are grouped by Ro in ascending order and, within each Ro, by W in descending order.
        /// Peated values appear only for Ro up to 0.4, sand values only from Ro 1.4 to 1.8, and
        /// many cells hold a null half. Such cells are removed per request by FilterEmptyParams, so
        /// each column and parameter effectively interpolates over its own sub-grid.
        /// </summary>
        private static readonly SpTableB8Row[] SpTable =
        {
            new SpTableB8Row {Ro = 0.1, W = 9, Peated = new GroundInfo(0.81, 1.34)},
            new SpTableB8Row {Ro = 0.1, W = 6, Peated = new GroundInfo(0.40, 0.70)},
            new SpTableB8Row {Ro = 0.1, W = 4, Peated = new GroundInfo(0.23, 0.41)},
            new SpTableB8Row {Ro = 0.1, W = 2, Peated = new GroundInfo(0.12, 0.23)},

            new SpTableB8Row {Ro = 0.2, W = 4, Peated = new GroundInfo(0.81, 1.33)},
            new SpTableB8Row {Ro = 0.2, W = 2, Peated = new GroundInfo(0.23, 0.52)},

            new SpTableB8Row {Ro = 0.3, W = 3, Peated = new GroundInfo(0.93, 1.39)},
            new SpTableB8Row {Ro = 0.3, W = 2, Peated = new GroundInfo(0.41, 0.70)},

            new SpTableB8Row {Ro = 0.4, W = 2, SandyLoamUnsalted = new GroundInfo(null, 2.16), ClayOrLoamUnsalted = new GroundInfo(null, 2.10), Peated = new GroundInfo(0.93, 1.39)},

            new SpTableB8Row {Ro = 0.7, W = 1, SandyLoamUnsalted = new GroundInfo(null, 2.14), ClayOrLoamUnsalted = new GroundInfo(null, 2.00)},

            new SpTableB8Row {Ro = 1.0, W = 0.6, SandyLoamUnsalted = new GroundInfo(null, 2.10), ClayOrLoamUnsalted = new GroundInfo(null, 1.90)},

            new SpTableB8Row {Ro = 1.2, W = 0.4, SandyLoamUnsalted = new GroundInfo(null, 2.02), ClayOrLoamUnsalted = new GroundInfo(1.57, 1.80), ClayOrLoamLow = new GroundInfo(1.57, null), ClayOrLoamMid = new GroundInfo(1.57, null), ClayOrLoamStrong = new GroundInfo(1.57, null)},

            new SpTableB8Row {Ro = 1.4, W = 0.35, SandyLoamUnsalted = new GroundInfo(1.80, 2.00), SandyLoamLow = new GroundInfo(1.80, null), SandyLoamMid = new GroundInfo(1.80, null), SandyLoamStrong = new GroundInfo(1.80, null), ClayOrLoamUnsalted = new GroundInfo(1.57, 1.76), ClayOrLoamLow = new GroundInfo(1.57, 1.68), ClayOrLoamMid = new GroundInfo(1.57, 1.65), ClayOrLoamStrong = new GroundInfo(1.57, 1.59)},
            new SpTableB8Row {Ro = 1.4, W = 0.30, SandyLoamUnsalted = new GroundInfo(1.74, 1.98), SandyLoamLow = new GroundInfo(1.74, 1.95), SandyLoamMid = new GroundInfo(1.74, 1.91), SandyLoamStrong = new GroundInfo(1.74, 1.88), ClayOrLoamUnsalted = new GroundInfo(1.45, 1.65), ClayOrLoamLow = new GroundInfo(1.45, 1.59), ClayOrLoamMid = new GroundInfo(1.45, 1.56), ClayOrLoamStrong = new GroundInfo(1.45, 1.50)},
            new SpTableB8Row {Ro = 1.4, W = 0.25, SandUnsalted = new GroundInfo(1.91, 2.48), SandLow = new GroundInfo(1.91, 2.37), SandMid = new GroundInfo(1.91, 2.21), SandStrong = new GroundInfo(1.91, 2.08), SandyLoamUnsalted = new GroundInfo(1.57, 1.84), SandyLoamLow = new GroundInfo(1.57, 1.81), SandyLoamMid = new GroundInfo(1.57, 1.78), SandyLoamStrong = new GroundInfo(1.57, 1.73), ClayOrLoamUnsalted = new GroundInfo(1.33, 1.58), ClayOrLoamLow = new GroundInfo(1.33, 1.50), ClayOrLoamMid = new GroundInfo(1.33, 1.46), ClayOrLoamStrong = new GroundInfo(1.33, 1.36)},
            new SpTableB8Row {Ro = 1.4, W = 0.20, SandUnsalted = new GroundInfo(1.57, 2.09), SandLow = new GroundInfo(1.57, 2.00), SandMid = new GroundInfo(1.57, 1.90), SandStrong = new GroundInfo(1.57, 1.82), SandyLoamUnsalted = new GroundInfo(1.33, 1.63), SandyLoamLow = new GroundInfo(1.33, 1.58), SandyLoamMid = new GroundInfo(1.33, 1.53), SandyLoamStrong = new GroundInfo(1.33, 1.48), ClayOrLoamUnsalted = new GroundInfo(1.10, 1.31), ClayOrLoamLow = new GroundInfo(1.10, 1.23), ClayOrLoamMid = new GroundInfo(1.10, 1.20), ClayOrLoamStrong = new GroundInfo(1.10, 1.10)},
            new SpTableB8Row {Ro = 1.4, W = 0.15, SandUnsalted = new GroundInfo(1.39, 1.83), SandLow = new GroundInfo(1.39, 1.75), SandMid = new GroundInfo(1.39, 1.65), SandStrong = new GroundInfo(1.39, 1.58), SandyLoamUnsalted = new GroundInfo(1.10, 1.35), SandyLoamLow = new GroundInfo(1.10, 1.30), SandyLoamMid = new GroundInfo(1.10, 1.25), SandyLoamStrong = new GroundInfo(1.10, 1.20), ClayOrLoamUnsalted = new GroundInfo(0.87, 0.99), ClayOrLoamLow = new GroundInfo(0.87, 0.94), ClayOrLoamMid = new GroundInfo(0.87, 0.92), ClayOrLoamStrong = new GroundInfo(0.87, 0.87)},
            new SpTableB8Row {Ro = 1.4, W = 0.10, SandUnsalted = new GroundInfo(1.10, 1.35), SandLow = new GroundInfo(1.10, 1.30), SandMid = new GroundInfo(1.10, 1.25), SandStrong = new GroundInfo(1.10, 1.21), SandyLoamUnsalted = new GroundInfo(0.93, 1.09), SandyLoamLow = new GroundInfo(0.93, 1.06), SandyLoamMid = new GroundInfo(0.93, 1.03), SandyLoamStrong = new GroundInfo(0.93, 0.99), ClayOrLoamUnsalted = new GroundInfo(0.70, 0.77), ClayOrLoamLow = new GroundInfo(0.70, 0.75), ClayOrLoamMid = new GroundInfo(0.70, 0.73), ClayOrLoamStrong = new GroundInfo(0.70, 0.71)},
            new SpTableB8Row {Ro = 1.4, W = 0.05, SandUnsalted = new GroundInfo(0.75, 0.84), SandLow = new GroundInfo(0.75, 0.82), SandMid = new GroundInfo(0.75, 0.80), SandStrong = new GroundInfo(0.75, 0.77), SandyLoamUnsalted = new GroundInfo(0.64, 0.73), SandyLoamLow = new GroundInfo(0.64, 0.71), SandyLoamMid = new GroundInfo(0.64, 0.69), SandyLoamStrong = new GroundInfo(0.64, 0.67), ClayOrLoamUnsalted = new GroundInfo(0.46, 0.48), ClayOrLoamLow = new GroundInfo(0.46, 0.43), ClayOrLoamMid = new GroundInfo(0.46, 0.41), ClayOrLoamStrong = new GroundInfo(0.46, 0.40)},

            new SpTableB8Row {Ro = 1.6, W = 0.30, ClayOrLoamUnsalted = new GroundInfo(1.68, 1.94), ClayOrLoamLow = new GroundInfo(1.68, 1.80), ClayOrLoamMid = new GroundInfo(1.68, 1.74), ClayOrLoamStrong = new GroundInfo(1.68, 1.65)},
            new SpTableB8Row {Ro = 1.6, W = 0.25, SandUnsalted = new GroundInfo(2.50, 2.92), SandLow = new GroundInfo(2.50, 2.86), SandMid = new GroundInfo(2.50, 2.78), SandStrong = new GroundInfo(2.50, 2.70), SandyLoamUnsalted = new GroundInfo(1.80, 2.00), SandyLoamLow = new GroundInfo(1.80, 1.96), SandyLoamMid = new GroundInfo(1.80, 1.92), SandyLoamStrong = new GroundInfo(1.80, 1.88), ClayOrLoamUnsalted = new GroundInfo(1.51, 1.75), ClayOrLoamLow = new GroundInfo(1.51, 1.68), ClayOrLoamMid = new GroundInfo(1.51, 1.62), ClayOrLoamStrong = new GroundInfo(1.51, 1.49)},
            new SpTableB8Row {Ro = 1.6, W = 0.20, SandUnsalted = new GroundInfo(2.15, 2.50), SandLow = new GroundInfo(2.15, 2.43), SandMid = new GroundInfo(2.15, 2.36), SandStrong = new GroundInfo(2.15, 2.30), SandyLoamUnsalted = new GroundInfo(1.62, 1.78), SandyLoamLow = new GroundInfo(1.62, 1.75), SandyLoamMid = new GroundInfo(1.62, 1.71), SandyLoamStrong = new GroundInfo(1.62, 1.67), ClayOrLoamUnsalted = new GroundInfo(1.33, 1.56), ClayOrLoamLow = new GroundInfo(1.33, 1.46), ClayOrLoamMid = new GroundInfo(1.33, 1.41), ClayOrLoamStrong = new GroundInfo(1.33, 1.30)},
            new SpTableB8Row {Ro = 1.6, W = 0.15, SandUnsalted = new GroundInfo(1.80, 2.10), SandLow = new GroundInfo(1.80, 2.03), SandMid = new GroundInfo(1.80, 1.96), SandStrong = new GroundInfo(1.80, 1.90), SandyLoamUnsalted = new GroundInfo(1.45, 1.60), SandyLoamLow = new GroundInfo(1.45, 1.56), SandyLoamMid = new GroundInfo(1.45, 1.52), SandyLoamStrong = new GroundInfo(1.45, 1.49), ClayOrLoamUnsalted = new GroundInfo(1.10, 1.23), ClayOrLoamLow = new GroundInfo(1.10, 1.17), ClayOrLoamMid = new GroundInfo(1.10, 1.15), ClayOrLoamStrong = new GroundInfo(1.10, 1.08)},
            new SpTableB8Row {Ro = 1.6, W = 0.10, SandUnsalted = new GroundInfo(1.45, 1.68), SandLow = new GroundInfo(1.45, 1.62), SandMid = new GroundInfo(1.45, 1.56), SandStrong = new GroundInfo(1.45, 1.50), SandyLoamUnsalted = new GroundInfo(1.16, 1.29), SandyLoamLow = new GroundInfo(1.16, 1.26), SandyLoamMid = new GroundInfo(1.16, 1.22), SandyLoamStrong = new GroundInfo(1.16, 1.19), ClayOrLoamUnsalted = new GroundInfo(0.87, 0.97), ClayOrLoamLow = new GroundInfo(0.87, 0.92), ClayOrLoamMid = new GroundInfo(0.87, 0.90), ClayOrLoamStrong = new GroundInfo(0.87, 0.86)},
            new SpTableB8Row {Ro = 1.6, W = 0.05, SandUnsalted = new GroundInfo(1.05, 1.16), SandLow = new GroundInfo(1.05, 1.10), SandMid = new GroundInfo(1.05, 1.08), SandStrong = new GroundInfo(1.05, 1.05), SandyLoamUnsalted = new GroundInfo(0.81, 0.87), SandyLoamLow = new GroundInfo(0.81, 0.85), SandyLoamMid = new GroundInfo(0.81, 0.84), SandyLoamStrong = new GroundInfo(0.81, 0.82), ClayOrLoamUnsalted = new GroundInfo(0.58, 0.60), ClayOrLoamLow = new GroundInfo(0.58, 0.56), ClayOrLoamMid = new GroundInfo(0.58, 0.55), ClayOrLoamStrong = new GroundInfo(0.58, 0.53)},

            new SpTableB8Row {Ro = 1.8, W = 0.20, SandUnsalted = new GroundInfo(2.67, 3.05), SandLow = new GroundInfo(2.67, 2.92), SandMid = new GroundInfo(2.67, 2.80), SandStrong = new GroundInfo(2.67, 2.69), SandyLoamUnsalted = new GroundInfo(1.86, 2.05), SandyLoamLow = new GroundInfo(1.86, 2.00), SandyLoamMid = new GroundInfo(1.86, 1.94), SandyLoamStrong = new GroundInfo(1.86, 1.88), ClayOrLoamUnsalted = new GroundInfo(1.57, 1.86), ClayOrLoamLow = new GroundInfo(1.57, 1.70), ClayOrLoamMid = new GroundInfo(1.57, 1.61), ClayOrLoamStrong = new GroundInfo(1.57, 1.48)},
            new SpTableB8Row {Ro = 1.8, W = 0.15, SandUnsalted = new GroundInfo(2.26, 2.75), SandLow = new GroundInfo(2.26, 2.63), SandMid = new GroundInfo(2.26, 2.52), SandStrong = new GroundInfo(2.26, 2.44), SandyLoamUnsalted = new GroundInfo(1.68, 1.83), SandyLoamLow = new GroundInfo(1.68, 1.79), SandyLoamMid = new GroundInfo(1.68, 1.74), SandyLoamStrong = new GroundInfo(1.68, 1.70), ClayOrLoamUnsalted = new GroundInfo(1.39, 1.60), ClayOrLoamLow = new GroundInfo(1.39, 1.47), ClayOrLoamMid = new GroundInfo(1.39, 1.40), ClayOrLoamStrong = new GroundInfo(1.39, 1.36)},
            new SpTableB8Row {Ro = 1.8, W = 0.10, SandUnsalted = new GroundInfo(1.97, 2.30), SandLow = new GroundInfo(1.97, 2.23), SandMid = new GroundInfo(1.97, 2.17), SandStrong = new GroundInfo(1.97, 2.10), SandyLoamUnsalted = new GroundInfo(1.45, 1.59), SandyLoamLow = new GroundInfo(1.45, 1.55), SandyLoamMid = new GroundInfo(1.45, 1.51), SandyLoamStrong = new GroundInfo(1.45, 1.47), ClayOrLoamUnsalted = new GroundInfo(1.06, 1.26), ClayOrLoamLow = new GroundInfo(1.06, 1.14), ClayOrLoamMid = new GroundInfo(1.06, 1.09), ClayOrLoamStrong = new GroundInfo(1.06, 1.02)},
            new SpTableB8Row {Ro = 1.8, W = 0.05, SandUnsalted = new GroundInfo(1.45, 1.56), SandLow = new GroundInfo(1.45, 1.52), SandMid = new GroundInfo(1.45, 1.48), SandStrong = new GroundInfo(1.45, 1.45), SandyLoamUnsalted = new GroundInfo(0.98, 0.99), SandyLoamLow = new GroundInfo(0.98, 0.98), SandyLoamMid = new GroundInfo(0.98, 0.98), SandyLoamStrong = new GroundInfo(0.98, 0.97), ClayOrLoamUnsalted = new GroundInfo(0.70, 0.75), ClayOrLoamLow = new GroundInfo(0.70, 0.69), ClayOrLoamMid = new GroundInfo(0.70, 0.68), ClayOrLoamStrong = new GroundInfo(0.70, 0.65)},

            new SpTableB8Row {Ro = 2.0, W = 0.1, ClayOrLoamUnsalted = new GroundInfo(1.28, 1.46), ClayOrLoamLow = new GroundInfo(1.28, 1.35), ClayOrLoamMid = new GroundInfo(1.28, 1.30), ClayOrLoamStrong = new GroundInfo(1.28, 1.25)}
        };

        /// <summary>
        /// Maps the probe to one table column; None makes GetResultFromTable return null instead of
        /// throwing.
        /// </summary>
        private SpTableB8Row.GroundType GetGroundType()
        {
            // Soil with no dispersive type is excluded before the peat check, so a peated probe
            // without a dispersive type still gets None.
            var dispersiveSoilType = Probe.ClassificationHolder.GetDispersiveSoilType();
            if (dispersiveSoilType == DispersiveSoil.Types.None) return SpTableB8Row.GroundType.None;
            // Peat takes priority over soil type and salinity: any peated probe with a dispersive
            // type uses the Peated column.
            if (Probe.IsPeated) return SpTableB8Row.GroundType.Peated;

            var salinity = Probe.Salinity() ?? SoilProbe.Saltiness.NotSalted; // немного отходя от ГОСТа, но вроде тут логично. см. п.п. 5.4.4.1, 5.4.4.3
            // Loam and clay share one group of columns; any other dispersive type falls through to
            // None.
            switch (dispersiveSoilType)
            {
                case DispersiveSoil.Types.Sand:
                    switch (salinity)
                    {
                        case SoilProbe.Saltiness.NotSalted:
                            return SpTableB8Row.GroundType.SandUnsalted;
                        case SoilProbe.Saltiness.SlightlySalted:
                            return SpTableB8Row.GroundType.SandLow;
                        case SoilProbe.Saltiness.MiddleSalted:
                            return SpTableB8Row.GroundType.SandMid;
                        case SoilProbe.Saltiness.HeavilySalted:
                            return SpTableB8Row.GroundType.SandStrong;
                    }
                    // Reached only if salinity has a value outside the four handled levels; a null
                    // salinity never gets here because it is replaced by NotSalted above.
                    throw new SybedorException(Resources.IncorrectValueOfSalinity);
                case DispersiveSoil.Types.SandyLoam:
                    switch (salinity)
                    {
                        case SoilProbe.Saltiness.NotSalted:
                            return SpTableB8Row.GroundType.SandyLoamUnsalted;
                        case SoilProbe.Saltiness.SlightlySalted:
                            return SpTableB8Row.GroundType.SandyLoamLow;
                        case SoilProbe.Saltiness.MiddleSalted:
                            return SpTableB8Row.GroundType.SandyLoamMid;
                        case SoilProbe.Saltiness.HeavilySalted:
                            return SpTableB8Row.GroundType.SandyLoamStrong;
                    }
                    throw new SybedorException(Resources.IncorrectValueOfSalinity);
                case DispersiveSoil.Types.Loam:
                case DispersiveSoil.Types.Clay:
                    switch (salinity)
                    {
                        case SoilProbe.Saltiness.NotSalted:
                            return SpTableB8Row.GroundType.ClayOrLoamUnsalted;
                        case SoilProbe.Saltiness.SlightlySalted:
                            return SpTableB8Row.GroundType.ClayOrLoamLow;
                        case SoilProbe.Saltiness.MiddleSalted:
                            return SpTableB8Row.GroundType.ClayOrLoamMid;
                        case SoilProbe.Saltiness.HeavilySalted:
                            return SpTableB8Row.GroundType.ClayOrLoamStrong;
                    }
                    throw new SybedorException(Resources.IncorrectValueOfSalinity);
                // Soil types not listed in the table yield None, which callers turn into a null
                // result.
                default:
                    return SpTableB8Row.GroundType.None;
            }
        }

        /// <summary>
        /// Удаляет из таблицы строки, в которых нет значения, соответствующего groundType и paramType
        /// </summary>
        private List<SpTableB8Row> FilterEmptyParams(SpTableB8Row.GroundType groundType, SnipTableRow020488.ParamType paramType = SnipTableRow020488.ParamType.None)
        {
            // Runs on every lookup and returns a fresh list, so the static table itself is never
            // modified. For example, a request for the Sand columns keeps only rows with Ro from
            // 1.4 to 1.8, because the other rows leave the sand columns unset.
            return SpTable.Select(item => item).Where(item => item.GetParam(groundType, paramType) != null).ToList();
        }

        /// <summary>
        /// Returns null, never an extrapolated value, whenever the point cannot be bracketed or a
        /// needed cell is empty. Typical use: if the density brackets found are Ro 1.4 and 1.6,
        /// with values 2.09 and 1.83 at W 0.20 and 0.15 on the lower side and 2.50 and 2.10 on the
        /// upper, then w = 0.175 gives 1.96 and 2.30, and pd = 1.5 gives 2.13.
        /// </summary>
        public double? GetResultFromTable(double? w, double? pd, SpTableB8Row.GroundType groundType, SnipTableRow020488.ParamType paramType = SnipTableRow020488.ParamType.None)
        {
            // A missing density, moisture or ground type ends the lookup before any table work is
            // done.
            if (pd == null) return null;
            if (w == null) return null;
            if (groundType == SpTableB8Row.GroundType.None) return null;

            /*
             * Выполняется двойная линейная интерполяция
             */

            List<SpTableB8Row> filtered = FilterEmptyParams(groundType, paramType);
            List<SpTableB8Row> filteredLo;
            List<SpTableB8Row> filteredHi;
            // Splits the filtered rows by density around pd into a lower-density list and a
            // higher-density list; each list is then searched by moisture separately.
            SnipSpCalcHelper.RoFilter(pd, filtered, out filteredLo, out filteredHi);

            // первые интерполяции
            SpTableB8Row? rLo;
            SpTableB8Row? rHi;
            // Finds the two rows of the lower-density list whose W values enclose w; if either is
            // missing the whole lookup yields null.
            SnipSpCalcHelper.WRangeFromList(w, filteredLo, out rLo, out rHi);

            if (rLo == null || rHi == null) return null;
            if (rLo.Value.W == null || rHi.Value.W == null) return null;

            // The interpolation points are ordered as the second out row, then the first; the
            // second call below keeps the same order despite swapped variable names.
            var x = new[] { rHi.Value.W.Value, rLo.Value.W.Value };
            var l = new[] { rHi.Value.GetParam(groundType, paramType), rLo.Value.GetParam(groundType, paramType) };
            // A bracket row may still lack the value if the two rows differ in which cells are
            // filled, so the value is rechecked here.
            if (l[0] == null || l[1] == null) return null;
            double loInterpolated = SnipSpCalcHelper.CalculateLinearInterpolation(x, new[] { l[0].Value, l[1].Value }, w.Value);

            // вторые интерполяции
            SpTableB8Row? rHiRo;
            SpTableB8Row? rLoRo;
            // Same moisture bracketing on the higher-density list; the out parameters are named in
            // the opposite order, but the first out row is still the one whose Ro is used at the
            // end.
            SnipSpCalcHelper.WRangeFromList(w, filteredHi, out rHiRo, out rLoRo);

            if (rHiRo == null || rLoRo == null) return null;
            if (rHiRo.Value.W == null || rLoRo.Value.W == null) return null;

            // The point order mirrors the first interpolation: second out row first, so both sides
            // are built the same way.
            var xHi = new[] { rLoRo.Value.W.Value, rHiRo.Value.W.Value };
            var lHi = new[] { rLoRo.Value.GetParam(groundType, paramType), rHiRo.Value.GetParam(groundType, paramType) };
            if (lHi[0] == null || lHi[1] == null) return null;
            double hiInterpolated = SnipSpCalcHelper.CalculateLinearInterpolation(xHi, new[] { lHi[0].Value, lHi[1].Value }, w.Value);

            // The density interpolation uses the Ro of the first bracketing row on each side; rows
            // from one density list are assumed to share that Ro.
            if (rLo.Value.Ro == null || rHiRo.Value.Ro == null) return null;
            var finalX = new[] { rLo.Value.Ro.Value, rHiRo.Value.Ro.Value };
            var finalFy = new[] { loInterpolated, hiInterpolated };
            // The last step interpolates between the two moisture results along density at pd.
            return SnipSpCalcHelper.CalculateLinearInterpolation(finalX, finalFy, pd.Value);
        }

        /// <summary>
        /// Uses frozen density and total frozen moisture. Below the -15 threshold, or for a Cooled
        /// state, this is the plain LambdaF table value; otherwise it moves from LambdaF toward
        /// LambdaTh as the probe's WwFrozen rises from the -15 value toward total moisture.
        /// </summary>
        public double? Lambdaf_Frozen()
        {
            if (Probe.PdFrozen == null) return null;
            // The total frozen moisture is nested three levels deep, and each level is checked so
            // that no null is dereferenced.
            if (Probe.WtotFrozen == null || Probe.WtotFrozen.Result == null || Probe.WtotFrozen.Result.Value == null) return null;
            double pd = Probe.PdFrozen.Value;
            double w = Probe.WtotFrozen.Result.Value.Value;
            var groundType = GetGroundType();
            // Computed before the temperature checks because every path that returns a number
            // needs it; a null here passes through as the result.
            double? lambdaFFrozen = GetResultFromTable(w, pd, groundType, SnipTableRow020488.ParamType.LambdaF);

            // At -15 or colder the table value is returned unchanged; a probe with no temperature
            // reading does not take this branch and is handled by the ground state below.
            if (Probe.T <= -15) return lambdaFFrozen;
            // With no ground state the blend cannot be computed, so the result is null rather than
            // the unblended value.
            GroundStatePropsSp props = StateSp.State();
            if (props == null) return null;
            if (props.T == TemperatureState.Cooled) return lambdaFFrozen;

            // The second end point of the blend; if it is null, the lifted arithmetic below makes
            // the result null.
            var lambdaThFrozen = GetResultFromTable(w, pd, groundType, SnipTableRow020488.ParamType.LambdaTh);
            // The value CalcWwSp gives for -15 is the reference the blend is measured from.
            var wwMinus15 = Ww.Result(props, -15);
            // The denominator is total frozen moisture minus the -15 value, not a temperature;
            // when the two are within 1e-7 of each other the method returns null.
            double? temperature = Probe.WtotFrozen.Result.Value - wwMinus15;
            if (MathUtils.Equals(temperature, 0, (double)1 / 10000000)) return null; // чтобы не было деления на 0

            // Linear blend: with LambdaF 2.0, LambdaTh 1.6, total moisture 0.20, -15 value 0.05
            // and WwFrozen 0.10, the result is 2.0 - 0.4 * 0.05 / 0.15 = 1.867. WwFrozen equal to
            // the -15 value returns LambdaF, and WwFrozen equal to total moisture returns
            // LambdaTh.
            return lambdaFFrozen - ((lambdaFFrozen - lambdaThFrozen) * (Probe.WwFrozen - wwMinus15) / temperature);
        }

        /// <summary>
        /// Uses the thawed density and moisture readings with the LambdaF column value, with no
        /// temperature or state correction.
        /// </summary>
        public double? Lambdaf_Thawed()
        {
            if (Probe.Pd == null) return null;
            if (Probe.W == null) return null;
            var groundType = GetGroundType();
            // The probe values are passed as nullable values; both were checked above, so
            // GetResultFromTable can only return null here for a None ground type or an
            // unbracketed point.
            return GetResultFromTable(Probe.W, Probe.Pd, groundType, SnipTableRow020488.ParamType.LambdaF);
        }

        /// <summary>
        /// Uses the same frozen density and total frozen moisture inputs as Lambdaf_Frozen, but
        /// returns the LambdaTh table value directly, without the temperature or ground state
        /// checks.
        /// </summary>
        public double? LambdaTh_Frozen()
        {
            if (Probe.PdFrozen == null) return null;
            if (Probe.WtotFrozen == null || Probe.WtotFrozen.Result == null || Probe.WtotFrozen.Result.Value == null) return null;
            double pd = Probe.PdFrozen.Value;
            double w = Probe.WtotFrozen.Result.Value.Value;
            var groundType = GetGroundType();
            return GetResultFromTable(w, pd, groundType, SnipTableRow020488.ParamType.LambdaTh);
        }

        /// <summary>
        /// Thawed counterpart for LambdaTh: the density and moisture readings taken in the thawed
        /// state, with no blending step.
        /// </summary>
        public double? LambdaTh_Thawed()
        {
            if (Probe.Pd == null) return null;
            if (Probe.W == null) return null;
            var groundType = GetGroundType();
            return GetResultFromTable(Probe.W, Probe.Pd, groundType, SnipTableRow020488.ParamType.LambdaTh);
        }
    }
}
