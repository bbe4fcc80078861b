/*
 * Exposes statistics held by the wrapped _ige object as flat nullable properties, so report code
 * can bind to one named value instead of indexing nested collections. Each property is a two-level
 * lookup: the first index on Normatives picks a SoilProbeParams entry (current density or a
 * particle-diameter band), and the second picks a NormParam statistic within that entry. Nothing
 * is computed, cached or written in this part of the class, and each read repeats the lookup.
 * Because of the ?. operator, a null _ige makes every one of the 160 properties here return null
 * without touching Normatives.
 */
using Sybedor.Iges;
using Common.Data;

namespace Reports.Models.IgeReport;

public partial class IgeInfo
{
    /// <summary>
    /// The current-density group has sixteen properties. It opens with the extremes, mean and
    /// spread, and has no NormParam.Calc or NormParam.AmountOfSample lookup. Each diameter group
    /// below does have those, as its Normative and Count properties. Null propagation covers only
    /// _ige: when _ige is non-null, both indexers run. What happens for a key that Normatives lacks
    /// is decided by that indexer, not by this property.
    /// </summary>
    public double? MaxCurrDesity => _ige?.Normatives[SoilProbeParams.CurrDensityParamete][NormParam.MaxCurrDesity];
    /// <summary>
    /// Min mirrors Max. It differs only in the NormParam key, MinCurrDesity instead of
    /// MaxCurrDesity, and uses the same SoilProbeParams entry.
    /// </summary>
    public double? MinCurrDesity => _ige?.Normatives[SoilProbeParams.CurrDensityParamete][NormParam.MinCurrDesity];
    /// <summary>
    /// The mean comes from the NormParam.Average key. That key is shared by every group in this
    /// file, and only the first index tells the groups apart.
    /// </summary>
    public double? AverageCurrDesity => _ige?.Normatives[SoilProbeParams.CurrDensityParamete][NormParam.Average];
    /// <summary>
    /// The property name says Variation but the key is NormParam.Teta. A search for one name will
    /// not find the other, so keep both in mind when tracing where this value comes from.
    /// </summary>
    public double? VariationCurrDesity => _ige?.Normatives[SoilProbeParams.CurrDensityParamete][NormParam.Teta];
    /// <summary>
    /// From here the properties come in six Calced/SafetyK pairs, for levels 085, 090, 095, 0975,
    /// 098 and 099. The digits in each property name match its NormParam key exactly, so
    /// Calced085CurrDesity reads NormParam.Calced085 and SafetyK085CurrDesity reads
    /// NormParam.SafetyK085.
    /// </summary>
    public double? Calced085CurrDesity => _ige?.Normatives[SoilProbeParams.CurrDensityParamete][NormParam.Calced085];
    public double? SafetyK085CurrDesity => _ige?.Normatives[SoilProbeParams.CurrDensityParamete][NormParam.SafetyK085];
    /// <summary>
    /// This is the same pair pattern at level 090. The Calced and SafetyK values are separate keys,
    /// and neither is derived from the other here.
    /// </summary>
    public double? Calced090CurrDesity => _ige?.Normatives[SoilProbeParams.CurrDensityParamete][NormParam.Calced090];
    public double? SafetyK090CurrDesity => _ige?.Normatives[SoilProbeParams.CurrDensityParamete][NormParam.SafetyK090];
    public double? Calced095CurrDesity => _ige?.Normatives[SoilProbeParams.CurrDensityParamete][NormParam.Calced095];
    public double? SafetyK095CurrDesity => _ige?.Normatives[SoilProbeParams.CurrDensityParamete][NormParam.SafetyK095];
    /// <summary>
    /// The 0975 level is the only one with four digits. Both the property name and the key keep
    /// that form, Calced0975 and SafetyK0975, so any name-based mapping must not assume three
    /// digits.
    /// </summary>
    public double? Calced0975CurrDesity => _ige?.Normatives[SoilProbeParams.CurrDensityParamete][NormParam.Calced0975];
    public double? SafetyK0975CurrDesity => _ige?.Normatives[SoilProbeParams.CurrDensityParamete][NormParam.SafetyK0975];
    public double? Calced098CurrDesity => _ige?.Normatives[SoilProbeParams.CurrDensityParamete][NormParam.Calced098];
    public double? SafetyK098CurrDesity => _ige?.Normatives[SoilProbeParams.CurrDensityParamete][NormParam.SafetyK098];
    /// <summary>
    /// The 099 pair closes the current-density group. The group stops after SafetyK099, with no
    /// trailing count or normative property.
    /// </summary>
    public double? Calced099CurrDesity => _ige?.Normatives[SoilProbeParams.CurrDensityParamete][NormParam.Calced099];
    public double? SafetyK099CurrDesity => _ige?.Normatives[SoilProbeParams.CurrDensityParamete][NormParam.SafetyK099];

    /// <summary>
    /// Each diameter group has the same eighteen properties in the same order. They are Normative
    /// (NormParam.Calc), Count (NormParam.AmountOfSample), Max, Min, Average, Variation, and then
    /// the six Calced/SafetyK pairs. Only the SoilProbeParams key changes between groups, and here
    /// it is DiametrMore200.
    /// </summary>
    public double? NormativeDiameterMore200 => _ige?.Normatives[SoilProbeParams.DiametrMore200][NormParam.Calc];
    /// <summary>
    /// The sample count comes back as double? like every other property. A report that shows it as
    /// a whole number has to do the formatting itself.
    /// </summary>
    public double? CountDiameterMore200 => _ige?.Normatives[SoilProbeParams.DiametrMore200][NormParam.AmountOfSample];
    /// <summary>
    /// Diameter extremes reuse the NormParam.MaxCurrDesity and MinCurrDesity keys. The NormParam
    /// key names only the statistic, while the SoilProbeParams index decides the quantity. So this
    /// reads the largest value of the DiametrMore200 entry, not a current density.
    /// </summary>
    public double? MaxDiameterMore200 => _ige?.Normatives[SoilProbeParams.DiametrMore200][NormParam.MaxCurrDesity];
    public double? MinDiameterMore200 => _ige?.Normatives[SoilProbeParams.DiametrMore200][NormParam.MinCurrDesity];
    public double? AverageDiameterMore200 => _ige?.Normatives[SoilProbeParams.DiametrMore200][NormParam.Average];
    /// <summary>
    /// As in the current-density group, Variation maps to NormParam.Teta, here within the
    /// DiametrMore200 entry.
    /// </summary>
    public double? VariationDiameterMore200 => _ige?.Normatives[SoilProbeParams.DiametrMore200][NormParam.Teta];
    /// <summary>
    /// The Calced/SafetyK pairs follow the same level order as in every other group, so the
    /// corresponding property in any two groups differs only in its first index.
    /// </summary>
    public double? Calced085DiameterMore200 => _ige?.Normatives[SoilProbeParams.DiametrMore200][NormParam.Calced085];
    public double? SafetyK085DiameterMore200 => _ige?.Normatives[SoilProbeParams.DiametrMore200][NormParam.SafetyK085];
    public double? Calced090DiameterMore200 => _ige?.Normatives[SoilProbeParams.DiametrMore200][NormParam.Calced090];
    public double? SafetyK090DiameterMore200 => _ige?.Normatives[SoilProbeParams.DiametrMore200][NormParam.SafetyK090];
    public double? Calced095DiameterMore200 => _ige?.Normatives[SoilProbeParams.DiametrMore200][NormParam.Calced095];
    public double? SafetyK095DiameterMore200 => _ige?.Normatives[SoilProbeParams.DiametrMore200][NormParam.SafetyK095];
    public double? Calced0975DiameterMore200 => _ige?.Normatives[SoilProbeParams.DiametrMore200][NormParam.Calced0975];
    public double? SafetyK0975DiameterMore200 => _ige?.Normatives[SoilProbeParams.DiametrMore200][NormParam.SafetyK0975];
    public double? Calced098DiameterMore200 => _ige?.Normatives[SoilProbeParams.DiametrMore200][NormParam.Calced098];
    public double? SafetyK098DiameterMore200 => _ige?.Normatives[SoilProbeParams.DiametrMore200][NormParam.SafetyK098];
    public double? Calced099DiameterMore200 => _ige?.Normatives[SoilProbeParams.DiametrMore200][NormParam.Calced099];
    public double? SafetyK099DiameterMore200 => _ige?.Normatives[SoilProbeParams.DiametrMore200][NormParam.SafetyK099];

    
    /// <summary>
    /// This is the band from 100 to 200, keyed by DiametrFrom100To200. Every line in a group must
    /// carry the same first index. If one line is given a neighbouring band's key, it still
    /// compiles and quietly reports that band's value under this band's name.
    /// </summary>
    public double? NormativeDiameterFrom100To200 => _ige?.Normatives[SoilProbeParams.DiametrFrom100To200][NormParam.Calc];
    /// <summary>
    /// For this band, Count reads NormParam.AmountOfSample, and Normative, on the line above, reads
    /// NormParam.Calc.
    /// </summary>
    public double? CountDiameterFrom100To200 => _ige?.Normatives[SoilProbeParams.DiametrFrom100To200][NormParam.AmountOfSample];
    /// <summary>
    /// Max and Min again read the MaxCurrDesity and MinCurrDesity keys, this time applied to
    /// DiametrFrom100To200.
    /// </summary>
    public double? MaxDiameterFrom100To200 => _ige?.Normatives[SoilProbeParams.DiametrFrom100To200][NormParam.MaxCurrDesity];
    public double? MinDiameterFrom100To200 => _ige?.Normatives[SoilProbeParams.DiametrFrom100To200][NormParam.MinCurrDesity];
    public double? AverageDiameterFrom100To200 => _ige?.Normatives[SoilProbeParams.DiametrFrom100To200][NormParam.Average];
    public double? VariationDiameterFrom100To200 => _ige?.Normatives[SoilProbeParams.DiametrFrom100To200][NormParam.Teta];
    /// <summary>
    /// Levels 085 through 099 follow as Calced/SafetyK pairs, the same pattern as the
    /// DiametrMore200 group.
    /// </summary>
    public double? Calced085DiameterFrom100To200 => _ige?.Normatives[SoilProbeParams.DiametrFrom100To200][NormParam.Calced085];
    public double? SafetyK085DiameterFrom100To200 => _ige?.Normatives[SoilProbeParams.DiametrFrom100To200][NormParam.SafetyK085];
    public double? Calced090DiameterFrom100To200 => _ige?.Normatives[SoilProbeParams.DiametrFrom100To200][NormParam.Calced090];
    public double? SafetyK090DiameterFrom100To200 => _ige?.Normatives[SoilProbeParams.DiametrFrom100To200][NormParam.SafetyK090];
    public double? Calced095DiameterFrom100To200 => _ige?.Normatives[SoilProbeParams.DiametrFrom100To200][NormParam.Calced095];
    public double? SafetyK095DiameterFrom100To200 => _ige?.Normatives[SoilProbeParams.DiametrFrom100To200][NormParam.SafetyK095];
    public double? Calced0975DiameterFrom100To200 => _ige?.Normatives[SoilProbeParams.DiametrFrom100To200][NormParam.Calced0975];
    public double? SafetyK0975DiameterFrom100To200 => _ige?.Normatives[SoilProbeParams.DiametrFrom100To200][NormParam.SafetyK0975];
    public double? Calced098DiameterFrom100To200 => _ige?.Normatives[SoilProbeParams.DiametrFrom100To200][NormParam.Calced098];
    public double? SafetyK098DiameterFrom100To200 => _ige?.Normatives[SoilProbeParams.DiametrFrom100To200][NormParam.SafetyK098];
    public double? Calced099DiameterFrom100To200 => _ige?.Normatives[SoilProbeParams.DiametrFrom100To200][NormParam.Calced099];
    public double? SafetyK099DiameterFrom100To200 => _ige?.Normatives[SoilProbeParams.DiametrFrom100To200][NormParam.SafetyK099];

    
    /// <summary>
    /// This is the band from 60 to 100, keyed by DiametrFrom60To100, with the standard
    /// eighteen-property layout.
    /// </summary>
    public double? NormativeDiameterFrom60To100 => _ige?.Normatives[SoilProbeParams.DiametrFrom60To100][NormParam.Calc];
    public double? CountDiameterFrom60To100 => _ige?.Normatives[SoilProbeParams.DiametrFrom60To100][NormParam.AmountOfSample];
    /// <summary>
    /// The extremes use the shared MaxCurrDesity and MinCurrDesity statistic keys, indexed under
    /// DiametrFrom60To100.
    /// </summary>
    public double? MaxDiameterFrom60To100 => _ige?.Normatives[SoilProbeParams.DiametrFrom60To100][NormParam.MaxCurrDesity];
    public double? MinDiameterFrom60To100 => _ige?.Normatives[SoilProbeParams.DiametrFrom60To100][NormParam.MinCurrDesity];
    public double? AverageDiameterFrom60To100 => _ige?.Normatives[SoilProbeParams.DiametrFrom60To100][NormParam.Average];
    /// <summary>
    /// Variation again reads NormParam.Teta.
    /// </summary>
    public double? VariationDiameterFrom60To100 => _ige?.Normatives[SoilProbeParams.DiametrFrom60To100][NormParam.Teta];
    public double? Calced085DiameterFrom60To100 => _ige?.Normatives[SoilProbeParams.DiametrFrom60To100][NormParam.Calced085];
    public double? SafetyK085DiameterFrom60To100 => _ige?.Normatives[SoilProbeParams.DiametrFrom60To100][NormParam.SafetyK085];
    public double? Calced090DiameterFrom60To100 => _ige?.Normatives[SoilProbeParams.DiametrFrom60To100][NormParam.Calced090];
    public double? SafetyK090DiameterFrom60To100 => _ige?.Normatives[SoilProbeParams.DiametrFrom60To100][NormParam.SafetyK090];
    public double? Calced095DiameterFrom60To100 => _ige?.Normatives[SoilProbeParams.DiametrFrom60To100][NormParam.Calced095];
    public double? SafetyK095DiameterFrom60To100 => _ige?.Normatives[SoilProbeParams.DiametrFrom60To100][NormParam.SafetyK095];
    /// <summary>
    /// The four-digit 0975 level appears here too, as Calced0975 and SafetyK0975, between the 095
    /// and 098 pairs.
    /// </summary>
    public double? Calced0975DiameterFrom60To100 => _ige?.Normatives[SoilProbeParams.DiametrFrom60To100][NormParam.Calced0975];
    public double? SafetyK0975DiameterFrom60To100 => _ige?.Normatives[SoilProbeParams.DiametrFrom60To100][NormParam.SafetyK0975];
    public double? Calced098DiameterFrom60To100 => _ige?.Normatives[SoilProbeParams.DiametrFrom60To100][NormParam.Calced098];
    public double? SafetyK098DiameterFrom60To100 => _ige?.Normatives[SoilProbeParams.DiametrFrom60To100][NormParam.SafetyK098];
    public double? Calced099DiameterFrom60To100 => _ige?.Normatives[SoilProbeParams.DiametrFrom60To100][NormParam.Calced099];
    public double? SafetyK099DiameterFrom60To100 => _ige?.Normatives[SoilProbeParams.DiametrFrom60To100][NormParam.SafetyK099];
    
    /// <summary>
    /// This is the band from 40 to 60, keyed by DiametrFrom40To60. Its Normative and Count come
    /// from NormParam.Calc and NormParam.AmountOfSample, as in every diameter group.
    /// </summary>
    public double? NormativeDiameterFrom40To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom40To60][NormParam.Calc];
    public double? CountDiameterFrom40To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom40To60][NormParam.AmountOfSample];
    /// <summary>
    /// The Max and Min lookups are built the same way as in the other bands, only under
    /// DiametrFrom40To60.
    /// </summary>
    public double? MaxDiameterFrom40To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom40To60][NormParam.MaxCurrDesity];
    public double? MinDiameterFrom40To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom40To60][NormParam.MinCurrDesity];
    public double? AverageDiameterFrom40To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom40To60][NormParam.Average];
    public double? VariationDiameterFrom40To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom40To60][NormParam.Teta];
    /// <summary>
    /// The six level pairs start here. Each property reads one stored key and does no arithmetic on
    /// it.
    /// </summary>
    public double? Calced085DiameterFrom40To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom40To60][NormParam.Calced085];
    public double? SafetyK085DiameterFrom40To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom40To60][NormParam.SafetyK085];
    public double? Calced090DiameterFrom40To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom40To60][NormParam.Calced090];
    public double? SafetyK090DiameterFrom40To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom40To60][NormParam.SafetyK090];
    public double? Calced095DiameterFrom40To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom40To60][NormParam.Calced095];
    public double? SafetyK095DiameterFrom40To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom40To60][NormParam.SafetyK095];
    public double? Calced0975DiameterFrom40To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom40To60][NormParam.Calced0975];
    public double? SafetyK0975DiameterFrom40To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom40To60][NormParam.SafetyK0975];
    public double? Calced098DiameterFrom40To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom40To60][NormParam.Calced098];
    public double? SafetyK098DiameterFrom40To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom40To60][NormParam.SafetyK098];
    public double? Calced099DiameterFrom40To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom40To60][NormParam.Calced099];
    public double? SafetyK099DiameterFrom40To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom40To60][NormParam.SafetyK099];
    
    /// <summary>
    /// This is the band from 20 to 40. The property names follow the same pattern as the other
    /// bands, while the first index is the SoilProbeParams member written exactly as it appears on
    /// these lines.
    /// </summary>
    public double? NormativeDiameterFrom20To40 => _ige?.Normatives[SoilProbeParams.DiametrFrom20То40][NormParam.Calc];
    public double? CountDiameterFrom20To40 => _ige?.Normatives[SoilProbeParams.DiametrFrom20То40][NormParam.AmountOfSample];
    /// <summary>
    /// The extremes again use the MaxCurrDesity and MinCurrDesity keys, applied to this band's
    /// entry.
    /// </summary>
    public double? MaxDiameterFrom20To40 => _ige?.Normatives[SoilProbeParams.DiametrFrom20То40][NormParam.MaxCurrDesity];
    public double? MinDiameterFrom20To40 => _ige?.Normatives[SoilProbeParams.DiametrFrom20То40][NormParam.MinCurrDesity];
    public double? AverageDiameterFrom20To40 => _ige?.Normatives[SoilProbeParams.DiametrFrom20То40][NormParam.Average];
    public double? VariationDiameterFrom20To40 => _ige?.Normatives[SoilProbeParams.DiametrFrom20То40][NormParam.Teta];
    /// <summary>
    /// The Calced/SafetyK pairs for this band run from 085 to 099 in the usual order.
    /// </summary>
    public double? Calced085DiameterFrom20To40 => _ige?.Normatives[SoilProbeParams.DiametrFrom20То40][NormParam.Calced085];
    public double? SafetyK085DiameterFrom20To40 => _ige?.Normatives[SoilProbeParams.DiametrFrom20То40][NormParam.SafetyK085];
    public double? Calced090DiameterFrom20To40 => _ige?.Normatives[SoilProbeParams.DiametrFrom20То40][NormParam.Calced090];
    public double? SafetyK090DiameterFrom20To40 => _ige?.Normatives[SoilProbeParams.DiametrFrom20То40][NormParam.SafetyK090];
    public double? Calced095DiameterFrom20To40 => _ige?.Normatives[SoilProbeParams.DiametrFrom20То40][NormParam.Calced095];
    public double? SafetyK095DiameterFrom20To40 => _ige?.Normatives[SoilProbeParams.DiametrFrom20То40][NormParam.SafetyK095];
    public double? Calced0975DiameterFrom20To40 => _ige?.Normatives[SoilProbeParams.DiametrFrom20То40][NormParam.Calced0975];
    public double? SafetyK0975DiameterFrom20To40 => _ige?.Normatives[SoilProbeParams.DiametrFrom20То40][NormParam.SafetyK0975];
    public double? Calced098DiameterFrom20To40 => _ige?.Normatives[SoilProbeParams.DiametrFrom20То40][NormParam.Calced098];
    public double? SafetyK098DiameterFrom20To40 => _ige?.Normatives[SoilProbeParams.DiametrFrom20То40][NormParam.SafetyK098];
    public double? Calced099DiameterFrom20To40 => _ige?.Normatives[SoilProbeParams.DiametrFrom20То40][NormParam.Calced099];
    public double? SafetyK099DiameterFrom20To40 => _ige?.Normatives[SoilProbeParams.DiametrFrom20То40][NormParam.SafetyK099];

    
    /// <summary>
    /// This is the band from 10 to 20, keyed by DiametrFrom10To20. Together with the bands above,
    /// it covers the ranges More200, 100–200, 60–100, 40–60, 20–40 and 10–20 as separate entries.
    /// </summary>
    public double? NormativeDiameterFrom10To20 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To20][NormParam.Calc];
    public double? CountDiameterFrom10To20 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To20][NormParam.AmountOfSample];
    /// <summary>
    /// The Max/Min pair reads the shared statistic keys under DiametrFrom10To20.
    /// </summary>
    public double? MaxDiameterFrom10To20 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To20][NormParam.MaxCurrDesity];
    public double? MinDiameterFrom10To20 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To20][NormParam.MinCurrDesity];
    public double? AverageDiameterFrom10To20 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To20][NormParam.Average];
    public double? VariationDiameterFrom10To20 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To20][NormParam.Teta];
    /// <summary>
    /// The level pairs follow. As everywhere in this file, a null _ige gives null for all twelve
    /// Calced/SafetyK values in this group.
    /// </summary>
    public double? Calced085DiameterFrom10To20 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To20][NormParam.Calced085];
    public double? SafetyK085DiameterFrom10To20 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To20][NormParam.SafetyK085];
    public double? Calced090DiameterFrom10To20 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To20][NormParam.Calced090];
    public double? SafetyK090DiameterFrom10To20 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To20][NormParam.SafetyK090];
    public double? Calced095DiameterFrom10To20 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To20][NormParam.Calced095];
    public double? SafetyK095DiameterFrom10To20 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To20][NormParam.SafetyK095];
    public double? Calced0975DiameterFrom10To20 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To20][NormParam.Calced0975];
    public double? SafetyK0975DiameterFrom10To20 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To20][NormParam.SafetyK0975];
    public double? Calced098DiameterFrom10To20 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To20][NormParam.Calced098];
    public double? SafetyK098DiameterFrom10To20 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To20][NormParam.SafetyK098];
    public double? Calced099DiameterFrom10To20 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To20][NormParam.Calced099];
    public double? SafetyK099DiameterFrom10To20 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To20][NormParam.SafetyK099];

    
    /// <summary>
    /// This is the 10 to 60 range, keyed by DiametrFrom10To60. It spans the 10–20, 20–40 and 40–60
    /// bands, but it reads its own entry rather than combining theirs. Any agreement between this
    /// total and the narrower bands depends on whatever fills Normatives, not on code here.
    /// </summary>
    public double? NormativeDiameterFrom10To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To60][NormParam.Calc];
    public double? CountDiameterFrom10To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To60][NormParam.AmountOfSample];
    /// <summary>
    /// The extremes for the combined 10–60 range come from its own entry, through the same
    /// MaxCurrDesity and MinCurrDesity keys.
    /// </summary>
    public double? MaxDiameterFrom10To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To60][NormParam.MaxCurrDesity];
    public double? MinDiameterFrom10To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To60][NormParam.MinCurrDesity];
    public double? AverageDiameterFrom10To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To60][NormParam.Average];
    public double? VariationDiameterFrom10To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To60][NormParam.Teta];
    /// <summary>
    /// The Calced/SafetyK pairs for DiametrFrom10To60 use the same six levels as every other group.
    /// </summary>
    public double? Calced085DiameterFrom10To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To60][NormParam.Calced085];
    public double? SafetyK085DiameterFrom10To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To60][NormParam.SafetyK085];
    public double? Calced090DiameterFrom10To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To60][NormParam.Calced090];
    public double? SafetyK090DiameterFrom10To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To60][NormParam.SafetyK090];
    public double? Calced095DiameterFrom10To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To60][NormParam.Calced095];
    public double? SafetyK095DiameterFrom10To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To60][NormParam.SafetyK095];
    public double? Calced0975DiameterFrom10To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To60][NormParam.Calced0975];
    public double? SafetyK0975DiameterFrom10To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To60][NormParam.SafetyK0975];
    public double? Calced098DiameterFrom10To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To60][NormParam.Calced098];
    public double? SafetyK098DiameterFrom10To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To60][NormParam.SafetyK098];
    public double? Calced099DiameterFrom10To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To60][NormParam.Calced099];
    public double? SafetyK099DiameterFrom10To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom10To60][NormParam.SafetyK099];
    
    
    /// <summary>
    /// This is the 20 to 60 range, keyed by DiametrFrom20To60. It overlaps both the 10–60 range and
    /// the 20–40 and 40–60 bands, yet it is still a separate lookup with its own eighteen
    /// properties.
    /// </summary>
    public double? NormativeDiameterFrom20To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom20To60][NormParam.Calc];
    public double? CountDiameterFrom20To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom20To60][NormParam.AmountOfSample];
    /// <summary>
    /// The Max/Min lookups for DiametrFrom20To60 follow the same pattern.
    /// </summary>
    public double? MaxDiameterFrom20To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom20To60][NormParam.MaxCurrDesity];
    public double? MinDiameterFrom20To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom20To60][NormParam.MinCurrDesity];
    public double? AverageDiameterFrom20To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom20To60][NormParam.Average];
    public double? VariationDiameterFrom20To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom20To60][NormParam.Teta];
    /// <summary>
    /// The level pairs begin here and run to SafetyK099DiameterFrom20To60, the last property of the
    /// class part.
    /// </summary>
    public double? Calced085DiameterFrom20To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom20To60][NormParam.Calced085];
    public double? SafetyK085DiameterFrom20To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom20To60][NormParam.SafetyK085];
    public double? Calced090DiameterFrom20To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom20To60][NormParam.Calced090];
    public double? SafetyK090DiameterFrom20To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom20To60][NormParam.SafetyK090];
    public double? Calced095DiameterFrom20To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom20To60][NormParam.Calced095];
    public double? SafetyK095DiameterFrom20To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom20To60][NormParam.SafetyK095];
    public double? Calced0975DiameterFrom20To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom20To60][NormParam.Calced0975];
    public double? SafetyK0975DiameterFrom20To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom20To60][NormParam.SafetyK0975];
    public double? Calced098DiameterFrom20To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom20To60][NormParam.Calced098];
    public double? SafetyK098DiameterFrom20To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom20To60][NormParam.SafetyK098];
    /// <summary>
    /// This final pair reads NormParam.Calced099 and SafetyK099 under DiametrFrom20To60. That
    /// brings the file to 160 properties: sixteen for current density and eighteen for each of
    /// eight diameter entries.
    /// </summary>
    public double? Calced099DiameterFrom20To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom20To60][NormParam.Calced099];
    public double? SafetyK099DiameterFrom20To60 => _ige?.Normatives[SoilProbeParams.DiametrFrom20To60][NormParam.SafetyK099];
}
