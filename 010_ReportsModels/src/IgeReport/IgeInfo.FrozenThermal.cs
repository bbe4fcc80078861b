/*
 * Flattens a two-level statistics table held by _ige into read-only nullable properties, one for
 * each pair of a SoilProbeParams series and a NormParam statistic, so report code can bind to
 * fixed names instead of indexing. Every property takes the same path: when _ige is null the whole
 * chain yields null; otherwise Normatives is indexed by the series key, and that result is indexed
 * by the statistic key. Nothing is cached or written here. Each read repeats the lookup against
 * the current _ige, and that field is the only state these properties read.
 */
using Common.Data;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        /// <summary>
        /// Reads the Calced099 entry of the MFrozen series. The ?. guards only _ige. When _ige is
        /// null, both indexers are skipped and null is returned. Once _ige is set, both indexers
        /// run, so the caller sees whatever Normatives and its inner indexer do with an absent key
        /// or a null inner table.
        /// </summary>
        public double? Calced099WmFrozen => _ige
            ?.Normatives[SoilProbeParams.MFrozen][NormParam.Calced099];

        /// <summary>
        /// Uses the same series key as Calced099WmFrozen but the SafetyK099 statistic. Reading both
        /// means two separate lookups through Normatives, because an expression-bodied property
        /// recomputes on every access and keeps no result.
        /// </summary>
        public double? SafetyK099WmFrozen => _ige
            ?.Normatives[SoilProbeParams.MFrozen][NormParam.SafetyK099];

        /// <summary>
        /// The Wi… properties read the IlFrozen series, not a key spelled Wi. The property suffix
        /// and the SoilProbeParams member differ, so any rename or new property in this group must
        /// keep IlFrozen as the first index. Each full group opens with Normative, followed by
        /// Count, Max, Min, Average, Variation and then the level pairs.
        /// </summary>
        public double? NormativeWiFrozen => _ige
            ?.Normatives[SoilProbeParams.IlFrozen][NormParam.Normative];

        /// <summary>
        /// Count is returned as double?, like every other statistic here. A consumer that needs an
        /// integer must convert it. A null _ige yields null rather than 0, so code that formats
        /// this as a number has to handle the null case.
        /// </summary>
        public double? CountWiFrozen => _ige
            ?.Normatives[SoilProbeParams.IlFrozen][NormParam.Count];

        /// <summary>
        /// Max and Min are two independent lookups into the same inner table. Their values pass
        /// through exactly as stored, with no comparison or ordering applied in this class.
        /// </summary>
        public double? MaxWiFrozen => _ige
            ?.Normatives[SoilProbeParams.IlFrozen][NormParam.Max];

        public double? MinWiFrozen => _ige
            ?.Normatives[SoilProbeParams.IlFrozen][NormParam.Min];

        /// <summary>
        /// Average is read as stored, not computed from Count, Max or Min here. If the inner table
        /// changes between two reads, those reads can reflect different states.
        /// </summary>
        public double? AverageWiFrozen => _ige
            ?.Normatives[SoilProbeParams.IlFrozen][NormParam.Average];

        /// <summary>
        /// Variation is returned unscaled. Any conversion to a percentage or rounding for display
        /// is left to the code that consumes this property.
        /// </summary>
        public double? VariationWiFrozen => _ige
            ?.Normatives[SoilProbeParams.IlFrozen][NormParam.Variation];

        /// <summary>
        /// The level statistics come in pairs, Calced then SafetyK, for the suffixes 085, 090, 095,
        /// 0975, 098 and 099. Each suffix maps one-to-one onto the NormParam member with the same
        /// suffix. This pattern repeats unchanged in every full group below.
        /// </summary>
        public double? Calced085WiFrozen => _ige
            ?.Normatives[SoilProbeParams.IlFrozen][NormParam.Calced085];

        public double? SafetyK085WiFrozen => _ige
            ?.Normatives[SoilProbeParams.IlFrozen][NormParam.SafetyK085];

        public double? Calced090WiFrozen => _ige
            ?.Normatives[SoilProbeParams.IlFrozen][NormParam.Calced090];

        public double? SafetyK090WiFrozen => _ige
            ?.Normatives[SoilProbeParams.IlFrozen][NormParam.SafetyK090];

        public double? Calced095WiFrozen => _ige
            ?.Normatives[SoilProbeParams.IlFrozen][NormParam.Calced095];

        public double? SafetyK095WiFrozen => _ige
            ?.Normatives[SoilProbeParams.IlFrozen][NormParam.SafetyK095];

        /// <summary>
        /// The 0975 suffix keeps four digits in both the property name and the NormParam member, so
        /// one search finds the whole pair. Adding another level would need its own NormParam
        /// member and a matching pair of properties in each group.
        /// </summary>
        public double? Calced0975WiFrozen => _ige
            ?.Normatives[SoilProbeParams.IlFrozen][NormParam.Calced0975];

        public double? SafetyK0975WiFrozen => _ige
            ?.Normatives[SoilProbeParams.IlFrozen][NormParam.SafetyK0975];

        public double? Calced098WiFrozen => _ige
            ?.Normatives[SoilProbeParams.IlFrozen][NormParam.Calced098];

        public double? SafetyK098WiFrozen => _ige
            ?.Normatives[SoilProbeParams.IlFrozen][NormParam.SafetyK098];

        /// <summary>
        /// Closes the IlFrozen group. Its eighteen properties differ from one another only in the
        /// second index. The first index stays SoilProbeParams.IlFrozen throughout.
        /// </summary>
        public double? Calced099WiFrozen => _ige
            ?.Normatives[SoilProbeParams.IlFrozen][NormParam.Calced099];

        public double? SafetyK099WiFrozen => _ige
            ?.Normatives[SoilProbeParams.IlFrozen][NormParam.SafetyK099];

        /// <summary>
        /// The Wic… properties read the SFrozen series. As with the Wi… group, the first index, not
        /// the name, decides which data comes back. A line copied from another group with only its
        /// name changed would still read the old series.
        /// </summary>
        public double? NormativeWicFrozen => _ige
            ?.Normatives[SoilProbeParams.SFrozen][NormParam.Normative];

        public double? CountWicFrozen => _ige
            ?.Normatives[SoilProbeParams.SFrozen][NormParam.Count];

        public double? MaxWicFrozen => _ige
            ?.Normatives[SoilProbeParams.SFrozen][NormParam.Max];

        public double? MinWicFrozen => _ige
            ?.Normatives[SoilProbeParams.SFrozen][NormParam.Min];

        public double? AverageWicFrozen => _ige
            ?.Normatives[SoilProbeParams.SFrozen][NormParam.Average];

        public double? VariationWicFrozen => _ige
            ?.Normatives[SoilProbeParams.SFrozen][NormParam.Variation];

        public double? Calced085WicFrozen => _ige
            ?.Normatives[SoilProbeParams.SFrozen][NormParam.Calced085];

        public double? SafetyK085WicFrozen => _ige
            ?.Normatives[SoilProbeParams.SFrozen][NormParam.SafetyK085];

        public double? Calced090WicFrozen => _ige
            ?.Normatives[SoilProbeParams.SFrozen][NormParam.Calced090];

        public double? SafetyK090WicFrozen => _ige
            ?.Normatives[SoilProbeParams.SFrozen][NormParam.SafetyK090];

        public double? Calced095WicFrozen => _ige
            ?.Normatives[SoilProbeParams.SFrozen][NormParam.Calced095];

        public double? SafetyK095WicFrozen => _ige
            ?.Normatives[SoilProbeParams.SFrozen][NormParam.SafetyK095];

        public double? Calced0975WicFrozen => _ige
            ?.Normatives[SoilProbeParams.SFrozen][NormParam.Calced0975];

        public double? SafetyK0975WicFrozen => _ige
            ?.Normatives[SoilProbeParams.SFrozen][NormParam.SafetyK0975];

        public double? Calced098WicFrozen => _ige
            ?.Normatives[SoilProbeParams.SFrozen][NormParam.Calced098];

        public double? SafetyK098WicFrozen => _ige
            ?.Normatives[SoilProbeParams.SFrozen][NormParam.SafetyK098];

        public double? Calced099WicFrozen => _ige
            ?.Normatives[SoilProbeParams.SFrozen][NormParam.Calced099];

        public double? SafetyK099WicFrozen => _ige
            ?.Normatives[SoilProbeParams.SFrozen][NormParam.SafetyK099];

        /// <summary>
        /// The Ww… group reads WFrozen. Its eighteen properties mirror the IlFrozen and SFrozen
        /// groups statistic for statistic and differ from them only in the first index.
        /// </summary>
        public double? NormativeWwFrozen => _ige
            ?.Normatives[SoilProbeParams.WFrozen][NormParam.Normative];

        public double? CountWwFrozen => _ige
            ?.Normatives[SoilProbeParams.WFrozen][NormParam.Count];

        public double? MaxWwFrozen => _ige
            ?.Normatives[SoilProbeParams.WFrozen][NormParam.Max];

        public double? MinWwFrozen => _ige
            ?.Normatives[SoilProbeParams.WFrozen][NormParam.Min];

        public double? AverageWwFrozen => _ige
            ?.Normatives[SoilProbeParams.WFrozen][NormParam.Average];

        public double? VariationWwFrozen => _ige
            ?.Normatives[SoilProbeParams.WFrozen][NormParam.Variation];

        public double? Calced085WwFrozen => _ige
            ?.Normatives[SoilProbeParams.WFrozen][NormParam.Calced085];

        public double? SafetyK085WwFrozen => _ige
            ?.Normatives[SoilProbeParams.WFrozen][NormParam.SafetyK085];

        public double? Calced090WwFrozen => _ige
            ?.Normatives[SoilProbeParams.WFrozen][NormParam.Calced090];

        public double? SafetyK090WwFrozen => _ige
            ?.Normatives[SoilProbeParams.WFrozen][NormParam.SafetyK090];

        public double? Calced095WwFrozen => _ige
            ?.Normatives[SoilProbeParams.WFrozen][NormParam.Calced095];

        public double? SafetyK095WwFrozen => _ige
            ?.Normatives[SoilProbeParams.WFrozen][NormParam.SafetyK095];

        public double? Calced0975WwFrozen => _ige
            ?.Normatives[SoilProbeParams.WFrozen][NormParam.Calced0975];

        public double? SafetyK0975WwFrozen => _ige
            ?.Normatives[SoilProbeParams.WFrozen][NormParam.SafetyK0975];

        public double? Calced098WwFrozen => _ige
            ?.Normatives[SoilProbeParams.WFrozen][NormParam.Calced098];

        public double? SafetyK098WwFrozen => _ige
            ?.Normatives[SoilProbeParams.WFrozen][NormParam.SafetyK098];

        public double? Calced099WwFrozen => _ige
            ?.Normatives[SoilProbeParams.WFrozen][NormParam.Calced099];

        public double? SafetyK099WwFrozen => _ige
            ?.Normatives[SoilProbeParams.WFrozen][NormParam.SafetyK099];

        /// <summary>
        /// The SrFrozen group uses the same name for the key and the property suffix. Like every
        /// property here, it has no setter, so its values change only when _ige or the table it
        /// exposes changes.
        /// </summary>
        public double? NormativeSrFrozen => _ige
            ?.Normatives[SoilProbeParams.SrFrozen][NormParam.Normative];

        public double? CountSrFrozen => _ige
            ?.Normatives[SoilProbeParams.SrFrozen][NormParam.Count];

        public double? MaxSrFrozen => _ige
            ?.Normatives[SoilProbeParams.SrFrozen][NormParam.Max];

        public double? MinSrFrozen => _ige
            ?.Normatives[SoilProbeParams.SrFrozen][NormParam.Min];

        public double? AverageSrFrozen => _ige
            ?.Normatives[SoilProbeParams.SrFrozen][NormParam.Average];

        public double? VariationSrFrozen => _ige
            ?.Normatives[SoilProbeParams.SrFrozen][NormParam.Variation];

        public double? Calced085SrFrozen => _ige
            ?.Normatives[SoilProbeParams.SrFrozen][NormParam.Calced085];

        public double? SafetyK085SrFrozen => _ige
            ?.Normatives[SoilProbeParams.SrFrozen][NormParam.SafetyK085];

        public double? Calced090SrFrozen => _ige
            ?.Normatives[SoilProbeParams.SrFrozen][NormParam.Calced090];

        public double? SafetyK090SrFrozen => _ige
            ?.Normatives[SoilProbeParams.SrFrozen][NormParam.SafetyK090];

        public double? Calced095SrFrozen => _ige
            ?.Normatives[SoilProbeParams.SrFrozen][NormParam.Calced095];

        public double? SafetyK095SrFrozen => _ige
            ?.Normatives[SoilProbeParams.SrFrozen][NormParam.SafetyK095];

        public double? Calced0975SrFrozen => _ige
            ?.Normatives[SoilProbeParams.SrFrozen][NormParam.Calced0975];

        public double? SafetyK0975SrFrozen => _ige
            ?.Normatives[SoilProbeParams.SrFrozen][NormParam.SafetyK0975];

        public double? Calced098SrFrozen => _ige
            ?.Normatives[SoilProbeParams.SrFrozen][NormParam.Calced098];

        public double? SafetyK098SrFrozen => _ige
            ?.Normatives[SoilProbeParams.SrFrozen][NormParam.SafetyK098];

        public double? Calced099SrFrozen => _ige
            ?.Normatives[SoilProbeParams.SrFrozen][NormParam.Calced099];

        public double? SafetyK099SrFrozen => _ige
            ?.Normatives[SoilProbeParams.SrFrozen][NormParam.SafetyK099];

        /// <summary>
        /// The T group uses the plain T key, while the Tb… group below uses TFrozen. These are
        /// distinct first indices, so NormativeT and NormativeTbFrozen read different inner tables
        /// even though both names contain T.
        /// </summary>
        public double? NormativeT => _ige
            ?.Normatives[SoilProbeParams.T][NormParam.Normative];

        public double? CountT => _ige
            ?.Normatives[SoilProbeParams.T][NormParam.Count];

        public double? MaxT => _ige
            ?.Normatives[SoilProbeParams.T][NormParam.Max];

        public double? MinT => _ige
            ?.Normatives[SoilProbeParams.T][NormParam.Min];

        public double? AverageT => _ige
            ?.Normatives[SoilProbeParams.T][NormParam.Average];

        public double? VariationT => _ige
            ?.Normatives[SoilProbeParams.T][NormParam.Variation];

        public double? Calced085T => _ige
            ?.Normatives[SoilProbeParams.T][NormParam.Calced085];

        public double? SafetyK085T => _ige
            ?.Normatives[SoilProbeParams.T][NormParam.SafetyK085];

        public double? Calced090T => _ige
            ?.Normatives[SoilProbeParams.T][NormParam.Calced090];

        public double? SafetyK090T => _ige
            ?.Normatives[SoilProbeParams.T][NormParam.SafetyK090];

        public double? Calced095T => _ige
            ?.Normatives[SoilProbeParams.T][NormParam.Calced095];

        public double? SafetyK095T => _ige
            ?.Normatives[SoilProbeParams.T][NormParam.SafetyK095];

        public double? Calced0975T => _ige
            ?.Normatives[SoilProbeParams.T][NormParam.Calced0975];

        public double? SafetyK0975T => _ige
            ?.Normatives[SoilProbeParams.T][NormParam.SafetyK0975];

        public double? Calced098T => _ige
            ?.Normatives[SoilProbeParams.T][NormParam.Calced098];

        public double? SafetyK098T => _ige
            ?.Normatives[SoilProbeParams.T][NormParam.SafetyK098];

        public double? Calced099T => _ige
            ?.Normatives[SoilProbeParams.T][NormParam.Calced099];

        public double? SafetyK099T => _ige
            ?.Normatives[SoilProbeParams.T][NormParam.SafetyK099];

        /// <summary>
        /// The Tb…Frozen properties read the TFrozen series. The letters Tb appear only in the
        /// property names, never in the key, so a search by key should look for TFrozen.
        /// </summary>
        public double? NormativeTbFrozen => _ige
            ?.Normatives[SoilProbeParams.TFrozen][NormParam.Normative];

        public double? CountTbFrozen => _ige
            ?.Normatives[SoilProbeParams.TFrozen][NormParam.Count];

        public double? MaxTbFrozen => _ige
            ?.Normatives[SoilProbeParams.TFrozen][NormParam.Max];

        public double? MinTbFrozen => _ige
            ?.Normatives[SoilProbeParams.TFrozen][NormParam.Min];

        public double? AverageTbFrozen => _ige
            ?.Normatives[SoilProbeParams.TFrozen][NormParam.Average];

        public double? VariationTbFrozen => _ige
            ?.Normatives[SoilProbeParams.TFrozen][NormParam.Variation];

        public double? Calced085TbFrozen => _ige
            ?.Normatives[SoilProbeParams.TFrozen][NormParam.Calced085];

        public double? SafetyK085TbFrozen => _ige
            ?.Normatives[SoilProbeParams.TFrozen][NormParam.SafetyK085];

        public double? Calced090TbFrozen => _ige
            ?.Normatives[SoilProbeParams.TFrozen][NormParam.Calced090];

        public double? SafetyK090TbFrozen => _ige
            ?.Normatives[SoilProbeParams.TFrozen][NormParam.SafetyK090];

        public double? Calced095TbFrozen => _ige
            ?.Normatives[SoilProbeParams.TFrozen][NormParam.Calced095];

        public double? SafetyK095TbFrozen => _ige
            ?.Normatives[SoilProbeParams.TFrozen][NormParam.SafetyK095];

        public double? Calced0975TbFrozen => _ige
            ?.Normatives[SoilProbeParams.TFrozen][NormParam.Calced0975];

        public double? SafetyK0975TbFrozen => _ige
            ?.Normatives[SoilProbeParams.TFrozen][NormParam.SafetyK0975];

        public double? Calced098TbFrozen => _ige
            ?.Normatives[SoilProbeParams.TFrozen][NormParam.Calced098];

        public double? SafetyK098TbFrozen => _ige
            ?.Normatives[SoilProbeParams.TFrozen][NormParam.SafetyK098];

        public double? Calced099TbFrozen => _ige
            ?.Normatives[SoilProbeParams.TFrozen][NormParam.Calced099];

        public double? SafetyK099TbFrozen => _ige
            ?.Normatives[SoilProbeParams.TFrozen][NormParam.SafetyK099];

        /// <summary>
        /// LambdaTh and LambdaF are separate series keys with the same statistic layout. Each
        /// property differs from its neighbour in only one of the two indices. A new statistic can
        /// therefore be added by copying a line and changing a single key.
        /// </summary>
        public double? NormativeLambdaTh => _ige
            ?.Normatives[SoilProbeParams.LambdaTh][NormParam.Normative];

        public double? CountLambdaTh => _ige
            ?.Normatives[SoilProbeParams.LambdaTh][NormParam.Count];

        public double? MaxLambdaTh => _ige
            ?.Normatives[SoilProbeParams.LambdaTh][NormParam.Max];

        public double? MinLambdaTh => _ige
            ?.Normatives[SoilProbeParams.LambdaTh][NormParam.Min];

        public double? AverageLambdaTh => _ige
            ?.Normatives[SoilProbeParams.LambdaTh][NormParam.Average];

        public double? VariationLambdaTh => _ige
            ?.Normatives[SoilProbeParams.LambdaTh][NormParam.Variation];

        public double? Calced085LambdaTh => _ige
            ?.Normatives[SoilProbeParams.LambdaTh][NormParam.Calced085];

        public double? SafetyK085LambdaTh => _ige
            ?.Normatives[SoilProbeParams.LambdaTh][NormParam.SafetyK085];

        public double? Calced090LambdaTh => _ige
            ?.Normatives[SoilProbeParams.LambdaTh][NormParam.Calced090];

        public double? SafetyK090LambdaTh => _ige
            ?.Normatives[SoilProbeParams.LambdaTh][NormParam.SafetyK090];

        public double? Calced095LambdaTh => _ige
            ?.Normatives[SoilProbeParams.LambdaTh][NormParam.Calced095];

        public double? SafetyK095LambdaTh => _ige
            ?.Normatives[SoilProbeParams.LambdaTh][NormParam.SafetyK095];

        public double? Calced0975LambdaTh => _ige
            ?.Normatives[SoilProbeParams.LambdaTh][NormParam.Calced0975];

        public double? SafetyK0975LambdaTh => _ige
            ?.Normatives[SoilProbeParams.LambdaTh][NormParam.SafetyK0975];

        public double? Calced098LambdaTh => _ige
            ?.Normatives[SoilProbeParams.LambdaTh][NormParam.Calced098];

        public double? SafetyK098LambdaTh => _ige
            ?.Normatives[SoilProbeParams.LambdaTh][NormParam.SafetyK098];

        public double? Calced099LambdaTh => _ige
            ?.Normatives[SoilProbeParams.LambdaTh][NormParam.Calced099];

        public double? SafetyK099LambdaTh => _ige
            ?.Normatives[SoilProbeParams.LambdaTh][NormParam.SafetyK099];

        /// <summary>
        /// Every property in the LambdaF group passes SoilProbeParams.LambdaF as the first index.
        /// The second index follows the same order used by the LambdaTh group above.
        /// </summary>
        public double? NormativeLambdaF => _ige
            ?.Normatives[SoilProbeParams.LambdaF][NormParam.Normative];

        public double? CountLambdaF => _ige
            ?.Normatives[SoilProbeParams.LambdaF][NormParam.Count];

        public double? MaxLambdaF => _ige
            ?.Normatives[SoilProbeParams.LambdaF][NormParam.Max];

        public double? MinLambdaF => _ige
            ?.Normatives[SoilProbeParams.LambdaF][NormParam.Min];

        public double? AverageLambdaF => _ige
            ?.Normatives[SoilProbeParams.LambdaF][NormParam.Average];

        public double? VariationLambdaF => _ige
            ?.Normatives[SoilProbeParams.LambdaF][NormParam.Variation];

        public double? Calced085LambdaF => _ige
            ?.Normatives[SoilProbeParams.LambdaF][NormParam.Calced085];

        public double? SafetyK085LambdaF => _ige
            ?.Normatives[SoilProbeParams.LambdaF][NormParam.SafetyK085];

        public double? Calced090LambdaF => _ige
            ?.Normatives[SoilProbeParams.LambdaF][NormParam.Calced090];

        public double? SafetyK090LambdaF => _ige
            ?.Normatives[SoilProbeParams.LambdaF][NormParam.SafetyK090];

        public double? Calced095LambdaF => _ige
            ?.Normatives[SoilProbeParams.LambdaF][NormParam.Calced095];

        public double? SafetyK095LambdaF => _ige
            ?.Normatives[SoilProbeParams.LambdaF][NormParam.SafetyK095];

        public double? Calced0975LambdaF => _ige
            ?.Normatives[SoilProbeParams.LambdaF][NormParam.Calced0975];

        public double? SafetyK0975LambdaF => _ige
            ?.Normatives[SoilProbeParams.LambdaF][NormParam.SafetyK0975];

        public double? Calced098LambdaF => _ige
            ?.Normatives[SoilProbeParams.LambdaF][NormParam.Calced098];

        public double? SafetyK098LambdaF => _ige
            ?.Normatives[SoilProbeParams.LambdaF][NormParam.SafetyK098];

        public double? Calced099LambdaF => _ige
            ?.Normatives[SoilProbeParams.LambdaF][NormParam.Calced099];

        public double? SafetyK099LambdaF => _ige
            ?.Normatives[SoilProbeParams.LambdaF][NormParam.SafetyK099];

        /// <summary>
        /// The Cth group is another full eighteen-property group in the same statistic order. The
        /// null behaviour matches the other groups: null while _ige is null, and otherwise whatever
        /// the two indexers return.
        /// </summary>
        public double? NormativeCth => _ige
            ?.Normatives[SoilProbeParams.Cth][NormParam.Normative];

        public double? CountCth => _ige
            ?.Normatives[SoilProbeParams.Cth][NormParam.Count];

        public double? MaxCth => _ige
            ?.Normatives[SoilProbeParams.Cth][NormParam.Max];

        public double? MinCth => _ige
            ?.Normatives[SoilProbeParams.Cth][NormParam.Min];

        public double? AverageCth => _ige
            ?.Normatives[SoilProbeParams.Cth][NormParam.Average];

        public double? VariationCth => _ige
            ?.Normatives[SoilProbeParams.Cth][NormParam.Variation];

        public double? Calced085Cth => _ige
            ?.Normatives[SoilProbeParams.Cth][NormParam.Calced085];

        public double? SafetyK085Cth => _ige
            ?.Normatives[SoilProbeParams.Cth][NormParam.SafetyK085];

        public double? Calced090Cth => _ige
            ?.Normatives[SoilProbeParams.Cth][NormParam.Calced090];

        public double? SafetyK090Cth => _ige
            ?.Normatives[SoilProbeParams.Cth][NormParam.SafetyK090];

        public double? Calced095Cth => _ige
            ?.Normatives[SoilProbeParams.Cth][NormParam.Calced095];

        public double? SafetyK095Cth => _ige
            ?.Normatives[SoilProbeParams.Cth][NormParam.SafetyK095];

        public double? Calced0975Cth => _ige
            ?.Normatives[SoilProbeParams.Cth][NormParam.Calced0975];

        public double? SafetyK0975Cth => _ige
            ?.Normatives[SoilProbeParams.Cth][NormParam.SafetyK0975];

        public double? Calced098Cth => _ige
            ?.Normatives[SoilProbeParams.Cth][NormParam.Calced098];

        public double? SafetyK098Cth => _ige
            ?.Normatives[SoilProbeParams.Cth][NormParam.SafetyK098];

        public double? Calced099Cth => _ige
            ?.Normatives[SoilProbeParams.Cth][NormParam.Calced099];

        public double? SafetyK099Cth => _ige
            ?.Normatives[SoilProbeParams.Cth][NormParam.SafetyK099];

        /// <summary>
        /// The Cf group reads SoilProbeParams.Cf. It runs in the same order, from Normative through
        /// Count, Max, Min, Average and Variation to the first level pair.
        /// </summary>
        public double? NormativeCf => _ige
            ?.Normatives[SoilProbeParams.Cf][NormParam.Normative];

        public double? CountCf => _ige
            ?.Normatives[SoilProbeParams.Cf][NormParam.Count];

        public double? MaxCf => _ige
            ?.Normatives[SoilProbeParams.Cf][NormParam.Max];

        public double? MinCf => _ige
            ?.Normatives[SoilProbeParams.Cf][NormParam.Min];

        public double? AverageCf => _ige
            ?.Normatives[SoilProbeParams.Cf][NormParam.Average];

        public double? VariationCf => _ige
            ?.Normatives[SoilProbeParams.Cf][NormParam.Variation];

        /// <summary>
        /// Like every property above it, Calced085Cf yields null while _ige is null. Otherwise it
        /// returns the stored Calced085 entry of the Cf series, looked up again on each access.
        /// </summary>
        public double? Calced085Cf => _ige
            ?.Normatives[SoilProbeParams.Cf][NormParam.Calced085];
    }
}
