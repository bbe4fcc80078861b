/*
 * Holds the serialized state of a consolidation test and derives results from its rows of time and
 * shrinkage through two curve fitters: a square-root-of-time one (SqrtCalc) and a logarithmic one
 * (LogCalc). Reading ConsolidationExperimentTable links its rows to this experiment and calls
 * CalcTangents, which rebuilds both fitters from the rows and reapplies the stored epsilon bounds.
 * The Epsilon setters store their value in Data and then refit only the affected line, plus the
 * log intersection where possible, so the fitters must already exist for a change to take effect.
 * Results are read-only properties that pass fitter values through or combine them with ring
 * height, load, the probe's E and filtration mode, usually giving null when an input is missing.
 */
using Common.Utils;
using Sybedor.Experiments;
using Sybedor.Probes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using CompressData = Sybedor.LabDevices.Compress.CompressTare.CompressData;
using RingData = Sybedor.LabDevices.Ring.RingTare.RingData;

namespace Sybedor.Experiments.Mechanical.Consolidation
{
    public sealed class ConsolidationExperiment :
        BaseExperiment<ConsolidationExperiment.ConsolidationExperimentData>
    {
        /// <summary>
        /// Rows of (T, factor) pairs in ascending T order. ConsolSqrtTimeft interpolates between
        /// them and clamps to the first or last factor outside the range.
        /// </summary>
        static readonly double[,] TCorrectionTable = {
            { 10.0, 1.30 },
            { 15.0, 1.15 },
            { 20.0, 1.00 },
            { 25.0, 0.90 },
            { 30.0, 0.80 }
        };

        /// <summary>
        /// After Data is replaced, this points each result object that came with it back at this
        /// experiment. Null ones are skipped because the matching properties create them on first
        /// read with this as holder.
        /// </summary>
        protected override void OnDataChanged()
        {
            if (Data.ConsolSqrtTimeCnu != null)
                Data.ConsolSqrtTimeCnu.FlagHolder = this;
            if (Data.ConsolSqrtTimeKf != null)
                Data.ConsolSqrtTimeKf.FlagHolder = this;
            if (Data.ConsolLgCnu != null)
                Data.ConsolLgCnu.FlagHolder = this;
            if (Data.ConsolLgCalpha != null)
                Data.ConsolLgCalpha.FlagHolder = this;
        }

        /// <summary>
        /// The XML-serialized state, which the outer class's properties read and write. The element
        /// names here fix the stored format.
        /// </summary>
        public sealed class ConsolidationExperimentData : BaseExperimentData
        {
            [XmlElement(ElementName = "ConsolSqrtTimeCnu")]
            public ExpResultWithFlag<double?> ConsolSqrtTimeCnu { get; set; }

            [XmlElement(ElementName = "ConsolSqrtTimeKf")]
            public ExpResultWithFlag<double?> ConsolSqrtTimeKf { get; set; }

            [XmlElement(ElementName = "ConsolLgCnu")]
            public ExpResultWithFlag<double?> ConsolLgCnu { get; set; }

            [XmlElement(ElementName = "ConsolLgCalpha")]
            public ExpResultWithFlag<double?> ConsolLgCalpha { get; set; }

            [XmlElement(ElementName = "Load")]
            public double? Load { get; set; }

            [XmlElement(ElementName = "T")]
            public double? T { get; set; }

            [XmlElement(ElementName = "IsTwoWayFiltration")]
            public bool IsTwoWayFiltration { get; set; }

            [XmlElement(ElementName = "ConsolidationExperimentTable")]
            public ConsolidationExperimentTable ConsolidationExperimentTable { get; set; }

            [XmlElement(ElementName = "CompressDevice", Namespace =
            "CompressDev")]
            public CompressData CompressDevice { get; set; }

            [XmlElement(ElementName = "RingTare", Namespace =
            "Ring")]
            public RingData RingTare { get; set; }

            [XmlElement(ElementName = "RingHeightAfter")]
            public double? RingHeightAfter { get; set; }

            [XmlElement(ElementName = "EpsilonFirstTangent")]
            public double? EpsilonFirstTangent { get; set; }

            [XmlElement(ElementName = "EpsilonSecondTangent")]
            public double? EpsilonSecondTangent { get; set; }

            [XmlElement(ElementName = "EpsilonSecondConsolStart")]
            public double? EpsilonSecondConsolStart { get; set; }

            [XmlElement(ElementName = "EpsilonSecondConsolEnd")]
            public double? EpsilonSecondConsolEnd { get; set; }
        }

        /// <summary>
        /// Created on first read and stored back into Data, so the new object is serialized with
        /// the rest and keeps this experiment as its holder.
        /// </summary>
        public ExpResultWithFlag<double?> ConsolSqrtTimeCnu => Data.ConsolSqrtTimeCnu
            ?? (Data.ConsolSqrtTimeCnu = ExpResultWithFlag<double?>.Create(this));

        public ExpResultWithFlag<double?> ConsolSqrtTimeKf => Data.ConsolSqrtTimeKf
            ?? (Data.ConsolSqrtTimeKf = ExpResultWithFlag<double?>.Create(this));
        public ExpResultWithFlag<double?> ConsolLgCnu =>
            Data.ConsolLgCnu ?? (Data.ConsolLgCnu = ExpResultWithFlag<double?>.Create(this));
        public ExpResultWithFlag<double?> ConsolLgCalpha =>
            Data.ConsolLgCalpha ?? (Data.ConsolLgCalpha =
            ExpResultWithFlag<double?>.Create(this));
        public double? Load { get => Data.Load; set => Data.Load = value; }
        public double? T { get => Data.T; set => Data.T = value; }

        public bool IsTwoWayFiltration
        {
            get => Data.IsTwoWayFiltration;
            set => Data.IsTwoWayFiltration = value;
        }

        public ConsolidationExperimentTable ConsolidationExperimentTable
        {
            get
            {
                // Each read with a table present relinks every row and reruns CalcTangents, so
                // SqrtCalc, LogCalc and ConsolLgD0 follow the current rows. A missing table is
                // replaced with an empty one that is neither linked nor fitted.
                if (Data.ConsolidationExperimentTable != null) {
                    Data.ConsolidationExperimentTable.LinkTo(this);
                    CalcTangents();
                    return Data.ConsolidationExperimentTable;
                }
                else
                    return Data.ConsolidationExperimentTable =
                        new ConsolidationExperimentTable();
            }
            set { Data.ConsolidationExperimentTable = value; }
        }

        public CompressData CompressDevice { get => Data.CompressDevice ??
            (Data.CompressDevice = new CompressData()); set => Data.CompressDevice = value; }
        public RingData RingTare
        {
            get => Data.RingTare ?? (Data.RingTare = new RingData());
            set => Data.RingTare = value;
        }

        public double? RingHeightAfter
        {
            get
            {
                var consolidationExperimentTableItems = ConsolidationExperimentTable.ConsolidationExperimentTableItems;
                if (consolidationExperimentTableItems == null)
                    return null;

                var lastOrDefault = consolidationExperimentTableItems.LastOrDefault();
                if (lastOrDefault == null || !lastOrDefault.ShrinkageProp.HasValue)
                    return null;
                // Height shrinks by the last row's relative shrinkage, e.g. a height of 20 with
                // ShrinkageProp 0.05 gives 20 - 0.05 * 20 = 19. A null ring height yields null
                // through nullable arithmetic.
                return RingTare.Height - lastOrDefault.ShrinkageProp.Value * RingTare.Height;
            }
            set => Data.RingHeightAfter = value; 
        }


        public double? EpsilonFirstTangent
        {
            get => Data.EpsilonFirstTangent;
            set
            {
                // Stored first so that later refits in CalcTangents reuse it. The square-root
                // tangent is refitted only when SqrtCalc already exists.
                Data.EpsilonFirstTangent = value;
                SqrtCalc?.CalcTangent(value);
            }
        }

        public double? EpsilonSecondTangent
        {
            get => Data.EpsilonSecondTangent;
            set
            {
                Data.EpsilonSecondTangent = value;
                LogCalc?.CalcFirstLine(value);
                // The intersection is computed only when both log lines are valid and ConsolLgD0
                // is known; otherwise CalcIntersection is not called.
                if (LogIsValid1Tangent && LogIsValid2Tangent)
                {
                    if (ConsolLgD0 != null)
                        LogCalc?.CalcIntersection(ConsolLgD0.Value);
                }
            }
        }

        public double? EpsilonSecondConsolStart {
            get => Data.EpsilonSecondConsolStart;
            set
            {
                Data.EpsilonSecondConsolStart = value;
                if (LogCalc != null)
                {
                    // The second log line needs both bounds, so setting only the start stores it
                    // and waits for EpsilonSecondConsolEnd. The end setter below mirrors this.
                    if (EpsilonSecondConsolEnd != null)
                    {
                        LogCalc.CalcSecondLine(value, EpsilonSecondConsolEnd);
                        if (LogIsValid1Tangent && LogIsValid2Tangent)
                        {
                            if (ConsolLgD0 != null)
                                LogCalc.CalcIntersection(ConsolLgD0.Value);
                        }
                    }
                }
            }
        }

        public double? EpsilonSecondConsolEnd
        {
            get => Data.EpsilonSecondConsolEnd;
            set
            {
                Data.EpsilonSecondConsolEnd = value;
                if (LogCalc != null)
                {
                    if (EpsilonSecondConsolStart != null)
                    {
                        LogCalc.CalcSecondLine(EpsilonSecondConsolStart, value);
                        if (LogIsValid1Tangent && LogIsValid2Tangent)
                        {
                            if (ConsolLgD0 != null)
                                LogCalc.CalcIntersection(ConsolLgD0.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// CalcTangents replaces this whenever the table is read with at least two usable rows. It
        /// is null until then, which makes every Sqrt pass-through below null.
        /// </summary>
        public SqrtTangentLine SqrtCalc { get; set; }

        public bool SqrtCalcIsValid => SqrtCalc?.IsValid == true;

        public double? SqrtTangentStartX => SqrtCalc?.TangStartX;

        public double? SqrtTangentStartY => SqrtCalc?.TangStartY;

        public double? SqrtTangentEndX => SqrtCalc?.TangEndX;

        public double? SqrtTangentEndY => SqrtCalc?.TangEndY;

        public double? SqrtTangent015StartX => SqrtCalc?.ResultStartX;

        public double? SqrtTangent015StartY => SqrtCalc?.ResultStartY;

        public double? SqrtTangent015EndX => SqrtCalc?.ResultEndX;

        public double? SqrtTangent015EndY => SqrtCalc?.ResultEndY;

        public double? ConsolSqrtTimeEpsilon90 => SqrtCalc?.epsilon90;

        /// <summary>
        /// The 90% value scaled to 100%, e.g. 0.018 / 0.9 = 0.02.
        /// </summary>
        public double? ConsolSqrtTimeEpsilon100
            => ConsolSqrtTimeEpsilon90.HasValue ? ConsolSqrtTimeEpsilon90.Value / 0.9 : (double?)null;

        public double? ConsolSqrtTimet90 => SqrtCalc?.t90;

        /// <summary>
        /// Epsilon100 has a value only when SqrtCalc supplied epsilon90, so SqrtCalc is non-null
        /// when GetT100 is called.
        /// </summary>
        public double? ConsolSqrtTimet100
            => ConsolSqrtTimeEpsilon100.HasValue ? SqrtCalc.GetT100(ConsolSqrtTimeEpsilon100.Value) : (double?)null;

        public double? ConsolSqrtTimeT90 => 0.848;

        public double? ConsolSqrtTimeft
        {
            get
            {
                if (T != null)
                {
                    List<IPoint2D> points = new List<IPoint2D>();
                    for (int i = 0; i < TCorrectionTable.GetLength(0); i++)
                        points.Add(new Point2D
                        {
                            X = TCorrectionTable[i, 0],
                            Y = TCorrectionTable[i, 1]
                        });
                    // Outside the table the end factors are returned unchanged, e.g. T = 35 gives
                    // 0.80 and T = 5 gives 1.30. Between rows, such as T = 12.5, the value comes
                    // from LinearInterpolation over the five points.
                    if (T > TCorrectionTable[points.Count - 1, 0])
                        return TCorrectionTable[points.Count - 1, 1];
                    if (T < TCorrectionTable[0, 0])
                        return TCorrectionTable[0, 1];
                    var p = LinearInterpolation.Calculate(points, T.Value, true);
                    return p;
                }
                return null;
            }
        }

        public double? ConsolSqrtTimeh
        {
            get
            {
                // Takes the mean of the ring height before and after the test, halved for two-way
                // filtration, e.g. heights 20 and 19 give 19.5, or 9.75 with IsTwoWayFiltration. A
                // null RingHeightAfter makes the result null.
                double? height = RingTare.Height.HasValue ? (RingTare.Height + RingHeightAfter) / 2 : (double?)null;
                if (height != null)
                {
                    return IsTwoWayFiltration ? height / 2 : height;
                }
                return null;
            }
        }

        public double? ConsolSqrtTimed
        {
            get
            {
                if (SqrtCalc != null)
                {
                    // Both strains go through ConsolidationExperimentTableItem.ECalc with the
                    // probe's E. The end value uses epsilon90 / 0.9, as in
                    // ConsolSqrtTimeEpsilon100.
                    double? E0 = ConsolidationExperimentTableItem.ECalc(SqrtCalc.epsilon0, E);
                    double? E100 = ConsolidationExperimentTableItem.ECalc(SqrtCalc.epsilon90 / 0.9, E);
                    var diffE = E0 - E100;
                    var nomPercentPt1 = Load * 0.1;
                    // Divides by a tenth of Load. A null Load gives null, while a zero Load gives
                    // an infinite or NaN double rather than an exception.
                    return diffE / nomPercentPt1;
                }
                return null;
            }
        }

        /// <summary>
        /// Built alongside SqrtCalc in CalcTangents from the same points. It is null until the
        /// table is read with at least two usable rows.
        /// </summary>
        public LogTangentLine LogCalc { get; set; }

        public bool LogIsValid1Tangent => LogCalc?.IsValid1Tangent == true;

        public bool LogIsValid2Tangent => LogCalc?.IsValid2Tangent == true;

        public bool LogIsValidIntersect => LogCalc?.IsValidIntersect == true;

        public double? LogTangentStartX => LogCalc?.Tang1StartX;

        public double? LogTangentStartY => LogCalc?.Tang1StartY;

        public double? LogTangentEndX => LogCalc?.Tang1EndX;

        public double? LogTangentEndY => LogCalc?.Tang1EndY;

        public double? LogTangent2StartX => LogCalc?.Tang2StartX;

        public double? LogTangent2StartY => LogCalc?.Tang2StartY;

        public double? LogTangent2EndX => LogCalc?.Tang2EndX;

        public double? LogTangent2EndY => LogCalc?.Tang2EndY;

        public double? ConsolLgT50 => 0.197;

        public double? ConsolLgh
        {
            get
            {
                // Same rule as ConsolSqrtTimeh: the mean of ring heights before and after, halved
                // for two-way filtration.
                double? height = RingTare.Height.HasValue ? (RingTare.Height + RingHeightAfter) / 2 : (double?)null;
                if (height != null)
                {
                    return IsTwoWayFiltration ? height / 2 : height;
                }
                return null;
            }
        }
        public double? ConsolLgt50 => LogCalc?.t50;

        public double? ConsolLgt100 => LogCalc?.t100;

        /// <summary>
        /// Set only by CalcTangents, as the difference of the interpolated values at 0.1 and 0.4
        /// minutes. The epsilon setters need it before they compute the log intersection.
        /// </summary>
        public double? ConsolLgD0 { get; private set; }

        public double? ConsolLgEpsilon50 => LogCalc?.epsilon50;

        public double? ConsolLgEpsilon100 => LogCalc?.epsilon100;

        public double? ConsolLgEpsilont1 => LogCalc?.epsilont1;

        public double? ConsolLgEpsilont2 => LogCalc?.epsilont2;

        /// <summary>
        /// Converts the arctangent of ConsolLgCalpha from radians to degrees, e.g. 1.0 gives 45.
        /// Reading ConsolLgCalpha creates it if missing, so only its inner value is checked for
        /// null.
        /// </summary>
        public double? ConsolLgAlpha => (ConsolLgCalpha.Value == null) ? (double?)null : Math.Atan(ConsolLgCalpha.Value.Value) * 180 / Math.PI;

        public double? ConsolLgt1 => LogCalc?.t1;

        public double? ConsolLgt2 => LogCalc?.t2;

        /// <summary>
        /// Null until SetProbeLink supplies a probe.
        /// </summary>
        public double? E => Probe?.E;

        public override string TypeName => "Консолидированное испытание";

        /// <summary>
        /// Requires Data.ConsolidationExperimentTable to be non-null, which the
        /// ConsolidationExperimentTable getter ensures before calling it.
        /// </summary>
        public void CalcTangents()
        {
            List<double> xList = new List<double>();
            List<double> yList = new List<double>();
            if (Data.ConsolidationExperimentTable.ConsolidationExperimentTableItems != null)
                foreach (var item in Data.ConsolidationExperimentTable.ConsolidationExperimentTableItems)
                {
                    // Rows without shrinkage are skipped, so the x and y lists stay paired. Time
                    // holds ticks, e.g. 600,000,000 ticks become 1.0 minute.
                    if (item.ShrinkageProp != null)
                    {
                        xList.Add(TimeSpan.FromTicks(item.Time).TotalMinutes);
                        yList.Add((double)item.ShrinkageProp);
                    }
                }

            // With fewer than two points nothing is rebuilt, so SqrtCalc, LogCalc and ConsolLgD0
            // keep their earlier values.
            if (xList.Count > 1 && yList.Count > 1)
            {
                SqrtCalc = new SqrtTangentLine(xList, yList);
                SqrtCalc.CalcTangent(EpsilonFirstTangent);
                // The stored epsilon bounds are reapplied to the fresh fitters. The intersection
                // comes last because it takes ConsolLgD0, and here it runs without the
                // line-validity check the setters make.
                LogCalc = new LogTangentLine(xList, yList);
                LogCalc.CalcFirstLine(EpsilonSecondTangent);
                LogCalc.CalcSecondLine(EpsilonSecondConsolStart, EpsilonSecondConsolEnd);
                var interpolation = new LinearInterpolation(xList.ToArray(), yList.ToArray());
                var eps10 = interpolation.Calculate(0.1, null);
                var eps40 = interpolation.Calculate(0.4, null);
                ConsolLgD0 = eps40 - eps10;
                if (ConsolLgD0 != null)
                    LogCalc.CalcIntersection(ConsolLgD0.Value);
            }
        }

        public SoilProbe Probe { get; private set; }

        /// <summary>
        /// Sets the probe whose E feeds the E property and, through it, ConsolSqrtTimed.
        /// </summary>
        public void SetProbeLink(SoilProbe parentProbe)
        {
            Probe = parentProbe;
        }
    }
}
