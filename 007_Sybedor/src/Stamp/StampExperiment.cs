/*
 * Models one stamp (plate load) test and derives its deformation results from stored measurements.
 * Persisted fields sit in StampExpData, and the properties here read and write that object
 * directly. The wrappers also fill in defaults the first time they are read. Pressure-settlement
 * measurements, taken under natural and wet conditions, give a pressure range ΔP and a settlement
 * ΔS. ΔS comes from a linear regression over the included points. ΔP and ΔS are combined with the
 * Poisson ratio, Kp, K1 and the stamp diameter to give E. The linked soil probe, or else the IGE,
 * supplies Ek, and E/Ek gives Mk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Common.Data;
using Common.Utils;
using Sybedor.Calculates;
using Sybedor.Calculates.SoilClassification;
using Sybedor.Calculates.SoilClassification.Types;
using Sybedor.Common;
using Sybedor.Exceptions;
using Sybedor.Holes;
using Sybedor.Iges;
using Sybedor.Models;
using Sybedor.Probes;
using Sybedor.Properties;
using JetBrains.Annotations;
using MathUtils = Common.Utils.MathUtils;

namespace Sybedor.Stamp;

public sealed class StampExperiment : PointObject<StampExperiment.StampExpData>
{
    /// <summary>
    /// Serialized state of the test; every calculated property reads its inputs from this object.
    /// </summary>
    [XmlType("StampExpData")]
    public sealed class StampExpData : PointObjectCommonData
    {
        /// <summary>
        /// Номер замера
        /// </summary>
        [XmlElement(ElementName = "Number")]
        [UsedImplicitly]
        public string NumberSerializer
        {
            get => Name;
            set => Name = value;
        }
        /// <summary>
        /// XmlSerializer's ShouldSerialize pattern: returning false means an element named Number
        /// is read into Name on load but never written.
        /// </summary>
        [UsedImplicitly]
        public bool ShouldSerializeNumberSerializer() => false;

        [XmlElement(ElementName = nameof(StampType))]
        public StampTypes StampType { get; set; }

        [XmlElement(ElementName = nameof(Depth))]
        public double Depth { get; set; }

        [XmlElement(ElementName = nameof(SoilProbeGuid))]
        public Guid SoilProbeGuid { get; set; }

        /// <summary>
        /// Used only while IsManualKp is true; otherwise Kp is recomputed on each read.
        /// </summary>
        [XmlElement(ElementName = nameof(Kp))]
        public double? Kp { get; set; }

        [XmlElement(ElementName = nameof(IsManualKp))]
        public bool IsManualKp { get; set; }

        [XmlElement(ElementName = nameof(K1))]
        public double? K1 { get; set; }

        [XmlElement(ElementName = nameof(IsManualK1))]
        public bool IsManualK1 { get; set; }


        [XmlElement(ElementName = nameof(PoissonRatio))]
        public double? PoissonRatio { get; set; }
        /// <summary>
        /// PoissonRatio is left out of the XML when it is null.
        /// </summary>
        [UsedImplicitly]
        public bool ShouldSerializePoissonRatio()
        {
            return PoissonRatio.HasValue;
        }


        [XmlElement(ElementName = nameof(IsManualPoissonRatio))]
        public bool IsManualPoissonRatio { get; set; }

        [XmlElement(ElementName = nameof(NaturalStampMeasurements))]
        public List<StampMeasurement> NaturalStampMeasurements { get; set; }

        [XmlElement(ElementName = nameof(WetStampMeasurements))]
        public List<StampMeasurement> WetStampMeasurements { get; set; }
    }

    public override string TypeName { get; } = "Штамповое испытание";

    /// <summary>
    /// Dereferences Model, so each caller checks Model for null first.
    /// </summary>
    private ProjectData ProjectData => Model.ProjectData;

    /// <summary>
    /// Returns null when there is no model or no parent link, so CoordinateZ and the IGE lookups
    /// can treat the test as unplaced.
    /// </summary>
    private Hole GetParentHole() => Model == null || ParentGuid == Guid.Empty ? null : ProjectData.HoleCol.Find(ParentGuid);

    public SoilProbe GetSoilProbe() => Model == null || SoilProbeGuid == Guid.Empty ? null : ProjectData.SoilProbeCol.Find(SoilProbeGuid);

    /// <summary>
    /// Absolute elevation of the stamp: the hole's Z minus the test depth, e.g. Z 150 and Depth 2
    /// give 148. Returns null when there is no parent hole.
    /// </summary>
    public double? CoordinateZ
    {
        get
        {
            var hole = GetParentHole();
            if (hole == null)
            {
                return null;
            }

            double? zHole = hole.Coordinates.Z;
            var zStamp = Depth;
           
            return zHole - zStamp;
        }
    }

    /// <summary>
    /// Among the measurements marked IsIncludedInCalculations, keySelector picks the minimum and
    /// maximum items, and the result is the Pressure of the maximum minus the Pressure of the
    /// minimum. For example, included pressures 0.1, 0.3 and 0.2 give 0.3 − 0.1 = 0.2. On ties the
    /// first item found is kept.
    /// </summary>
    private static double? CalcDelthaP(IEnumerable<StampMeasurement> measurements, Func<StampMeasurement, double> keySelector)
    {
        var count = 0;

        StampMeasurement min = null;
        StampMeasurement max = null;
        foreach (var measurement in measurements.Where(i => i.IsIncludedInCalculations))
        {
            if (min == null)
            {
                min = measurement;
            }
            else
            {   
                if (keySelector(measurement) < keySelector(min))
                {
                    min = measurement;
                }
            }
            
            if (max == null)
            {
                max = measurement;
            }
            else
            {
                if (keySelector(measurement) > keySelector(max))
                {
                    max = measurement;
                }
            }
           
            
            count++;
        }

        // Fewer than two included measurements, including an empty list, give null rather than
        // zero.
        return count >= 2 && max != null
            ? max.Pressure - min.Pressure
            : (double?)null;
    }

    public double? NaturalDelthaP => CalcDelthaP(NaturalStampMeasurements, i => i.Pressure);

    /// <summary>
    /// Here the extremes are chosen by Shift, but the returned value is still their Pressure
    /// difference.
    /// </summary>
    public double? WetDelthaP => CalcDelthaP(WetStampMeasurements, i => i.Shift);

    /// <summary>
    /// ΔS = |ΔP × regression slope| / 10; e.g. ΔP 0.2 and slope 5 give 0.1. Returns null without a
    /// pressure range or without a regression.
    /// </summary>
    private static double? CalcDelthaS(double? delthaP, Trend regression)
    {
        return delthaP != null && regression != null
            ? Math.Abs((double) delthaP * regression.Slope) / 10
            : (double?)null;
    }

    public double? NaturalDelthaS => CalcDelthaS(NaturalDelthaP, NaturalMeasurementsRegression);

    public double? WetDelthaS => CalcDelthaS(WetDelthaP, WetMeasurementsRegression);

    public double? K1
    {
        // The first read writes the default 0.79 into Data, so from then on K1 is stored rather
        // than defaulted.
        get => Data.K1 ?? (Data.K1 = 0.79);
        set => Data.K1 = value;
    }

    public bool IsManualK1
    {
        get => Data.IsManualK1;
        set => Data.IsManualK1 = value;
    }

    /// <summary>
    /// Table of Kp against relative depth (Depth × 100 / stamp diameter), with arguments 0 to 5 and
    /// values from 1 down to 0.7.
    /// </summary>
    private static readonly LinearInterpolation KpTable = new([0, 1, 2, 3, 4, 5], [1, 0.9, 0.82, 0.77, 0.73, 0.7]);

    public double? Kp
    {
        // In manual mode the stored value is used, and it is calculated and saved if missing.
        // Otherwise Kp is always calculated and the stored value is ignored.
        get => IsManualKp ? Data.Kp ?? (Data.Kp = CalcKp()) : CalcKp();
        set => Data.Kp = value;
    }

    public bool IsManualKp
    {
        get => Data.IsManualKp;
        set
        {
            Data.IsManualKp = value;
            if (Data.IsManualKp)
            {
                // Switching manual mode on overwrites any earlier stored Kp with the current
                // calculated value, which then becomes the editable starting point.
                Data.Kp = CalcKp();
            }
        }
    }

    private double? CalcKp()
    {
        // Only IV600Screw uses the table; all other types get 1. For a 600 cm² stamp the diameter
        // is about 27.64, so Depth 1 gives an argument of about 3.62, between table points 3 and
        // 4.
        return StampType == StampTypes.IV600Screw ? KpTable.Calculate(Depth * 100 / StampDiameter(StampType)) : 1;
    }

    public double? PoissonRatio
    {
        // Follows the same manual/stored/calculated rule as Kp, with the soil type as input.
        get => IsManualPoissonRatio 
            ? Data.PoissonRatio ?? (Data.PoissonRatio = GetPoissonRatio(SoilType)) 
            : GetPoissonRatio(SoilType);
        set => Data.PoissonRatio = value;
    }

    public bool IsManualPoissonRatio
    {
        get => Data.IsManualPoissonRatio;
        set
        {
            Data.IsManualPoissonRatio = value;
            if (Data.IsManualPoissonRatio)
            {
                // Enabling manual mode replaces the stored ratio with the one derived from the
                // current soil type, which may be null.
                Data.PoissonRatio = GetPoissonRatio(SoilType);
            }
        }
    }

    /// <summary>
    /// Uses the linked soil probe when one is found and returns its result even if that is null;
    /// the IGE found for this test is consulted only when there is no probe.
    /// </summary>
    private StampSoilType? SoilType
    {
        get
        {
            var soilProbe = GetSoilProbe();
            if (soilProbe != null)
            {
                return ExtractSoilTypeFromClassificationObj(soilProbe.ClassificationHolder.SoilClassification);
            }

            var ige = IgeFinder.Ige(this);
            if (ige == null)
            {
                return null;
            }

            return ExtractSoilTypeFromClassificationObj(ige.Classification);
        }
    }

    private enum StampSoilType
    {
        Clay,
        Loam,
        SandyLoam,
        Sand,
        LargePieces
    }

    /// <summary>
    /// Only dispersive soils map to a stamp soil type. A missing classification or a missing
    /// dispersive part gives null, which leaves PoissonRatio null and E uncalculated.
    /// </summary>
    private static StampSoilType? ExtractSoilTypeFromClassificationObj(SoilClassificationObj soilClassificationObj)
    {
        if (soilClassificationObj == null)
        {
            return null;
        }

        var dispersiveSoil = soilClassificationObj.GetType<DispersiveSoil>();
        if (dispersiveSoil == null)
        {
            return null;
        }

        switch (dispersiveSoil.Type)
        {
            case DispersiveSoil.Types.None:
            case DispersiveSoil.Types.Peat:
            case DispersiveSoil.Types.Sludge:
            case DispersiveSoil.Types.Sapropel:
                return null;
            case DispersiveSoil.Types.Sand:
                return StampSoilType.Sand;
            case DispersiveSoil.Types.Clay:
                return StampSoilType.Clay;
            case DispersiveSoil.Types.Loam:
                return StampSoilType.Loam;
            case DispersiveSoil.Types.SandyLoam:
                return StampSoilType.SandyLoam;
        }

        // Dispersive types not listed in the switch fall through to here and count as large-piece
        // soil only when IsLargeSoil is set.
        return dispersiveSoil.IsLargeSoil
            ? StampSoilType.LargePieces
            : (StampSoilType?)null;
    }

    private static double? GetPoissonRatio(StampSoilType? soilType)
    {
        if (soilType == null)
        {
            return null;
        }

        // Fixed Poisson ratios per soil type. The throw is reached only for a StampSoilType value
        // not listed here.
        return soilType switch
        {
            StampSoilType.Clay => 0.42,
            StampSoilType.Loam => 0.35,
            StampSoilType.SandyLoam => 0.3,
            StampSoilType.Sand => 0.3,
            StampSoilType.LargePieces => 0.27,
            _ => throw new SybedorException(Resources.StampExperiment_DoNotAddedSoilType)
        };
    }

    private static double GetStampArea(StampTypes stamp)
    {
        // Nominal areas in cm². Any other stamp type throws, and the exception propagates through
        // StampDiameter, CalcKp and the E calculations.
        var result = stamp switch
        {
            StampTypes.I2500 => 2500,
            StampTypes.I5000 => 5000,
            StampTypes.II1000 => 1000,
            StampTypes.III600Flat or StampTypes.IV600Screw => 600,
            _ => throw new SybedorException(Resources.StampExperiment_DoNotAddedStampType)
        };

        return result * 100; // перевод из см^2 в мм^2
    }

    /// <summary>
    /// Diameter of a circle with the stamp's area, with the mm result divided by 10. For example
    /// 600 cm² → 60000 mm² → 2·√(60000/π) ≈ 276.4 → 27.64.
    /// </summary>
    public static double StampDiameter(StampTypes stamp) => 2 * Math.Sqrt(GetStampArea(stamp) / Math.PI) / 10;

    /// <summary>
    /// Fits only the included measurements; StampMeasurement gives Pressure as X and Shift as Y.
    /// </summary>
    private static Trend GetMeasurementsRegression(IEnumerable<StampMeasurement> measurements) => LinearRegression.SquareRegression(measurements.Where(m => m.IsIncludedInCalculations));

    public Trend NaturalMeasurementsRegression => GetMeasurementsRegression(NaturalStampMeasurements);

    public Trend WetMeasurementsRegression => GetMeasurementsRegression(WetStampMeasurements);

    /// <summary>
    /// E = (1 − ν²) · Kp · K1 · D · ΔP / ΔS. A zero ν or ΔS (tolerance 1e-07) returns null, as does
    /// a null Kp through lifted arithmetic. For example ν 0.3, Kp 1, K1 0.79, D 27.64, ΔP 0.2 and
    /// ΔS 0.1 give about 39.74.
    /// </summary>
    public double? ENatural()
    {
        if (PoissonRatio != null && !MathUtils.IsZero((double) PoissonRatio, 1e-07) && NaturalDelthaP != null &&
            NaturalDelthaS != null && !MathUtils.IsZero((double) NaturalDelthaS, 1e-07))
        {
            double valueA = 1;
            var valueB = valueA - (double) PoissonRatio * (double) PoissonRatio;
            var valueC = valueB * Kp;
            var valueD = valueC * K1;
            var valueE = valueD * StampDiameter(StampType);
            var valueF = valueE * NaturalDelthaP;
            return valueF / NaturalDelthaS;
        }

        return null;
    }

    /// <summary>
    /// Takes Ek from the linked probe's compression data when it has a value. Otherwise it falls
    /// back to the mean of the IGE's eK normative, and any missing link along the way yields null.
    /// </summary>
    public double? EkNatural()
    {
        var probe = GetSoilProbe();
        if (probe != null)
        {
            if (probe.Compression != null && probe.Compression.Ek.Value != null)
            {
                return probe.Compression.Ek.Value;
            }
        }

        var ige = IgeFinder.Ige(this);
        if (ige == null)
        {
            return null;
        }

        var normatives = ige.Normatives;
        if (normatives == null)
        {
            return null;
        }

        var param = normatives[SoilProbeParams.eK];
        if (param == null)
        {
            return null;
        }

        return param[NormParam.Mean];
    }

    /// <summary>
    /// Ratio of stamp E to compression Ek; a zero Ek is not filtered, so the double division yields
    /// infinity or NaN.
    /// </summary>
    public double? MkNatural()
    {
        var valueE = ENatural();
        var valueEk = EkNatural();
        return valueE != null && valueEk != null
            ? valueE / valueEk
            : null;
    }

    /// <summary>
    /// Same formula as ENatural, fed with the wet ΔP and ΔS.
    /// </summary>
    public double? EWet()
    {
        if (PoissonRatio != null && !MathUtils.IsZero((double) PoissonRatio, 1e-07) && WetDelthaP != null &&
            WetDelthaS != null && !MathUtils.IsZero((double) WetDelthaS, 1e-07))
        {
            double valueA = 1;
            var valueB = valueA - (double) PoissonRatio * (double) PoissonRatio;
            var valueC = valueB * Kp;
            var valueD = valueC * K1;
            var valueE = valueD * StampDiameter(StampType);
            var valueF = valueE * WetDelthaP;
            return valueF / WetDelthaS;
        }

        return null;
    }

    /// <summary>
    /// Mirrors EkNatural but reads EkW from the probe and the eKW normative from the IGE.
    /// </summary>
    public double? EkWet()
    {
        var probe = GetSoilProbe();
        if (probe != null)
        {
            if (probe.Compression != null && probe.Compression.EkW.Value != null)
            {
                return probe.Compression.EkW.Value;
            }
        }

        var ige = IgeFinder.Ige(this);
        if (ige == null)
        {
            return null;
        }

        var normatives = ige.Normatives;
        if (normatives == null)
        {
            return null;
        }

        var param = normatives[SoilProbeParams.eKW];
        if (param == null)
        {
            return null;
        }

        return param[NormParam.Mean];
    }

    public double? MkWet()
    {
        var valueE = EWet();
        var valueEk = EkWet();
        return valueE != null && valueEk != null ? valueE / valueEk : null;
    }

    /// <summary>
    /// Checks only that a parent id is set, not that the hole still exists in the project.
    /// </summary>
    public bool IsLinkedToGeoHole => ParentGuid != Guid.Empty;

    public bool IsLinkedToProbe => Data.SoilProbeGuid != Guid.Empty;

    public Guid SoilProbeGuid
    {
        get => Data.SoilProbeGuid;
        set => Data.SoilProbeGuid = value;
    }

    public StampTypes StampType
    {
        get => Data.StampType;
        set => Data.StampType = value;
    }

    public double Depth
    {
        get => Data.Depth;
        set => Data.Depth = value;
    }

    public List<StampMeasurement> NaturalStampMeasurements
    {
        // Creates and stores an empty list on first access, so callers never get null and items
        // they add are kept in Data.
        get => Data.NaturalStampMeasurements ?? (Data.NaturalStampMeasurements = []);
        set => Data.NaturalStampMeasurements = value;
    }

    public List<StampMeasurement> WetStampMeasurements
    {
        get => Data.WetStampMeasurements ?? (Data.WetStampMeasurements = []);
        set => Data.WetStampMeasurements = value;
    }
}
