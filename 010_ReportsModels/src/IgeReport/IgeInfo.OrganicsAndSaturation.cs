/*
 * Exposes per-parameter statistics held by the object in _ige as flat nullable double properties
 * that a report can bind to by name. Every getter indexes _ige.Normatives twice, first with a
 * SoilProbeParams key and then with a NormParam key, and returns what it finds. Nothing is cached,
 * so each read reflects what _ige holds at that moment. The null-conditional on _ige makes every
 * property yield null when _ige is null. The Wsat percent group reads the same Wsat entries as the
 * plain Wsat group and scales most of them by 100.
 */
using Common.Data;
namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
    /// <summary>
    /// Each SafetyK property reads the Calk entry whose level suffix matches the Standart entry
    /// read by its Calced neighbour. This gives the pairs Standart09 with Calk_09, then 095, 0975,
    /// 098 and 099. At the 090 level the property names carry a trailing zero and the keys do not.
    /// </summary>
    public double? SafetyK090Das => _ige?.Normatives[SoilProbeParams.Das][NormParam.Calk_09];
    public double? Calced095Das => _ige?.Normatives[SoilProbeParams.Das][NormParam.Standart095];
    public double? SafetyK095Das => _ige?.Normatives[SoilProbeParams.Das][NormParam.Calk_095];
    public double? Calced0975Das => _ige?.Normatives[SoilProbeParams.Das][NormParam.Standart0975];
    public double? SafetyK0975Das => _ige?.Normatives[SoilProbeParams.Das][NormParam.Calk_0975];
    public double? Calced098Das => _ige?.Normatives[SoilProbeParams.Das][NormParam.Standart098];
    public double? SafetyK098Das => _ige?.Normatives[SoilProbeParams.Das][NormParam.Calk_098];
    /// <summary>
    /// For the 099 level, Calced099Das reads Standart099 and SafetyK099Das reads Calk_099, so the
    /// two properties differ only in the NormParam key and never in the parameter key.
    /// </summary>
    public double? Calced099Das => _ige?.Normatives[SoilProbeParams.Das][NormParam.Standart099];
    public double? SafetyK099Das => _ige?.Normatives[SoilProbeParams.Das][NormParam.Calk_099];

    // Ddp
    public double? NormativeDdp => _ige?.Normatives[SoilProbeParams.Ddp][NormParam.Mo];
    /// <summary>
    /// Ddp follows the layout every full group here repeats. The Normative property reads the Mo
    /// entry, followed by Count, Max and Min, then Average from the X entry and Variation from the
    /// V entry, and finally Calced and SafetyK pairs for levels 085 through 099. Count is typed
    /// double? like everything else, so a consumer that needs an integer count has to convert it
    /// itself.
    /// </summary>
    public double? CountDdp=> _ige?.Normatives[SoilProbeParams.Ddp][NormParam.Count];
    public double? MaxDdp => _ige?.Normatives[SoilProbeParams.Ddp][NormParam.Max];
    public double? MinDdp => _ige?.Normatives[SoilProbeParams.Ddp][NormParam.Min];
    public double? AverageDdp => _ige?.Normatives[SoilProbeParams.Ddp][NormParam.X];
    public double? VariationDdp => _ige?.Normatives[SoilProbeParams.Ddp][NormParam.V];
    /// <summary>
    /// Calced085 reads Standart085 and SafetyK085 reads Calk_085. The level in the property name
    /// and in the key match digit for digit, except at 090, where the keys are Standart09 and
    /// Calk_09.
    /// </summary>
    public double? Calced085Ddp => _ige?.Normatives[SoilProbeParams.Ddp][NormParam.Standart085];
    public double? SafetyK085Ddp => _ige?.Normatives[SoilProbeParams.Ddp][NormParam.Calk_085];
    public double? Calced090Ddp => _ige?.Normatives[SoilProbeParams.Ddp][NormParam.Standart09];
    public double? SafetyK090Ddp => _ige?.Normatives[SoilProbeParams.Ddp][NormParam.Calk_09];
    public double? Calced095Ddp => _ige?.Normatives[SoilProbeParams.Ddp][NormParam.Standart095];
    public double? SafetyK095Ddp => _ige?.Normatives[SoilProbeParams.Ddp][NormParam.Calk_095];
    public double? Calced0975Ddp => _ige?.Normatives[SoilProbeParams.Ddp][NormParam.Standart0975];
    public double? SafetyK0975Ddp => _ige?.Normatives[SoilProbeParams.Ddp][NormParam.Calk_0975];
    public double? Calced098Ddp => _ige?.Normatives[SoilProbeParams.Ddp][NormParam.Standart098];
    public double? SafetyK098Ddp => _ige?.Normatives[SoilProbeParams.Ddp][NormParam.Calk_098];
    public double? Calced099Ddp  => _ige?.Normatives[SoilProbeParams.Ddp][NormParam.Standart099];
    public double? SafetyK099Ddp => _ige?.Normatives[SoilProbeParams.Ddp][NormParam.Calk_099];

    // Humus
    public double? NormativeHumus => _ige?.Normatives[SoilProbeParams.Humus][NormParam.Mo];
    /// <summary>
    /// Humus properties differ from the Ddp ones only in the SoilProbeParams key. When a group is
    /// copied for another parameter, every one of its lines has to change that key, because a line
    /// that keeps the old key still compiles and quietly returns another parameter's value under
    /// the new name.
    /// </summary>
    public double? CountHumus => _ige?.Normatives[SoilProbeParams.Humus][NormParam.Count];
    public double? MaxHumus => _ige?.Normatives[SoilProbeParams.Humus][NormParam.Max];
    public double? MinHumus => _ige?.Normatives[SoilProbeParams.Humus][NormParam.Min];
    public double? AverageHumus => _ige?.Normatives[SoilProbeParams.Humus][NormParam.X];
    public double? VariationHumus => _ige?.Normatives[SoilProbeParams.Humus][NormParam.V];
    public double? Calced085Humus => _ige?.Normatives[SoilProbeParams.Humus][NormParam.Standart085];
    public double? SafetyK085Humus => _ige?.Normatives[SoilProbeParams.Humus][NormParam.Calk_085];
    public double? Calced090Humus => _ige?.Normatives[SoilProbeParams.Humus][NormParam.Standart09];
    public double? SafetyK090Humus => _ige?.Normatives[SoilProbeParams.Humus][NormParam.Calk_09];
    public double? Calced095Humus => _ige?.Normatives[SoilProbeParams.Humus][NormParam.Standart095];
    public double? SafetyK095Humus => _ige?.Normatives[SoilProbeParams.Humus][NormParam.Calk_095];
    public double? Calced0975Humus => _ige?.Normatives[SoilProbeParams.Humus][NormParam.Standart0975];
    public double? SafetyK0975Humus => _ige?.Normatives[SoilProbeParams.Humus][NormParam.Calk_0975];
    public double? Calced098Humus => _ige?.Normatives[SoilProbeParams.Humus][NormParam.Standart098];
    public double? SafetyK098Humus => _ige?.Normatives[SoilProbeParams.Humus][NormParam.Calk_098];
    public double? Calced099Humus  => _ige?.Normatives[SoilProbeParams.Humus][NormParam.Standart099];
    public double? SafetyK099Humus => _ige?.Normatives[SoilProbeParams.Humus][NormParam.Calk_099];

    // J
    public double? NormativeJ => _ige?.Normatives[SoilProbeParams.J][NormParam.Mo];
    /// <summary>
    /// When _ige is null, the null-conditional stops before Normatives is touched and the property
    /// returns null instead of throwing. When _ige is set, any exception raised by either indexer
    /// for a missing key passes straight to whoever reads the property.
    /// </summary>
    public double? CountJ => _ige?.Normatives[SoilProbeParams.J][NormParam.Count];
    public double? MaxJ => _ige?.Normatives[SoilProbeParams.J][NormParam.Max];
    public double? MinJ => _ige?.Normatives[SoilProbeParams.J][NormParam.Min];
    public double? AverageJ => _ige?.Normatives[SoilProbeParams.J][NormParam.X];
    public double? VariationJ => _ige?.Normatives[SoilProbeParams.J][NormParam.V];
    public double? Calced085J => _ige?.Normatives[SoilProbeParams.J][NormParam.Standart085];
    public double? SafetyK085J => _ige?.Normatives[SoilProbeParams.J][NormParam.Calk_085];
    public double? Calced090J => _ige?.Normatives[SoilProbeParams.J][NormParam.Standart09];
    public double? SafetyK090J => _ige?.Normatives[SoilProbeParams.J][NormParam.Calk_09];
    public double? Calced095J => _ige?.Normatives[SoilProbeParams.J][NormParam.Standart095];
    public double? SafetyK095J => _ige?.Normatives[SoilProbeParams.J][NormParam.Calk_095];
    public double? Calced0975J => _ige?.Normatives[SoilProbeParams.J][NormParam.Standart0975];
    public double? SafetyK0975J => _ige?.Normatives[SoilProbeParams.J][NormParam.Calk_0975];
    public double? Calced098J => _ige?.Normatives[SoilProbeParams.J][NormParam.Standart098];
    public double? SafetyK098J => _ige?.Normatives[SoilProbeParams.J][NormParam.Calk_098];
    public double? Calced099J  => _ige?.Normatives[SoilProbeParams.J][NormParam.Standart099];
    public double? SafetyK099J => _ige?.Normatives[SoilProbeParams.J][NormParam.Calk_099];       

    // Ad
    public double? NormativeAd => _ige?.Normatives[SoilProbeParams.Ad][NormParam.Mo];
    /// <summary>
    /// Each getter walks through Normatives again. Reading all eighteen Ad properties therefore
    /// performs eighteen separate two-level lookups, and no value is stored in IgeInfo between
    /// reads.
    /// </summary>
    public double? CountAd=> _ige?.Normatives[SoilProbeParams.Ad][NormParam.Count];
    public double? MaxAd => _ige?.Normatives[SoilProbeParams.Ad][NormParam.Max];
    public double? MinAd => _ige?.Normatives[SoilProbeParams.Ad][NormParam.Min];
    public double? AverageAd => _ige?.Normatives[SoilProbeParams.Ad][NormParam.X];
    public double? VariationAd => _ige?.Normatives[SoilProbeParams.Ad][NormParam.V];
    public double? Calced085Ad => _ige?.Normatives[SoilProbeParams.Ad][NormParam.Standart085];
    public double? SafetyK085Ad => _ige?.Normatives[SoilProbeParams.Ad][NormParam.Calk_085];
    public double? Calced090Ad => _ige?.Normatives[SoilProbeParams.Ad][NormParam.Standart09];
    public double? SafetyK090Ad => _ige?.Normatives[SoilProbeParams.Ad][NormParam.Calk_09];
    public double? Calced095Ad => _ige?.Normatives[SoilProbeParams.Ad][NormParam.Standart095];
    public double? SafetyK095Ad => _ige?.Normatives[SoilProbeParams.Ad][NormParam.Calk_095];
    public double? Calced0975Ad => _ige?.Normatives[SoilProbeParams.Ad][NormParam.Standart0975];
    public double? SafetyK0975Ad => _ige?.Normatives[SoilProbeParams.Ad][NormParam.Calk_0975];
    public double? Calced098Ad => _ige?.Normatives[SoilProbeParams.Ad][NormParam.Standart098];
    public double? SafetyK098Ad => _ige?.Normatives[SoilProbeParams.Ad][NormParam.Calk_098];
    public double? Calced099Ad  => _ige?.Normatives[SoilProbeParams.Ad][NormParam.Standart099];
    public double? SafetyK099Ad => _ige?.Normatives[SoilProbeParams.Ad][NormParam.Calk_099];

    // Aw
    public double? NormativeAw => _ige?.Normatives[SoilProbeParams.Aw][NormParam.Mo];
    /// <summary>
    /// Aw keeps the full eighteen-property layout: Normative, Count, Max, Min, Average and
    /// Variation, then six Calced and SafetyK pairs at 085, 090, 095, 0975, 098 and 099.
    /// </summary>
    public double? CountAw=> _ige?.Normatives[SoilProbeParams.Aw][NormParam.Count];
    public double? MaxAw => _ige?.Normatives[SoilProbeParams.Aw][NormParam.Max];
    public double? MinAw => _ige?.Normatives[SoilProbeParams.Aw][NormParam.Min];
    public double? AverageAw => _ige?.Normatives[SoilProbeParams.Aw][NormParam.X];
    public double? VariationAw => _ige?.Normatives[SoilProbeParams.Aw][NormParam.V];
    public double? Calced085Aw => _ige?.Normatives[SoilProbeParams.Aw][NormParam.Standart085];
    public double? SafetyK085Aw => _ige?.Normatives[SoilProbeParams.Aw][NormParam.Calk_085];
    public double? Calced090Aw => _ige?.Normatives[SoilProbeParams.Aw][NormParam.Standart09];
    public double? SafetyK090Aw => _ige?.Normatives[SoilProbeParams.Aw][NormParam.Calk_09];
    public double? Calced095Aw => _ige?.Normatives[SoilProbeParams.Aw][NormParam.Standart095];
    public double? SafetyK095Aw => _ige?.Normatives[SoilProbeParams.Aw][NormParam.Calk_095];
    public double? Calced0975Aw => _ige?.Normatives[SoilProbeParams.Aw][NormParam.Standart0975];
    public double? SafetyK0975Aw => _ige?.Normatives[SoilProbeParams.Aw][NormParam.Calk_0975];
    public double? Calced098Aw => _ige?.Normatives[SoilProbeParams.Aw][NormParam.Standart098];
    public double? SafetyK098Aw => _ige?.Normatives[SoilProbeParams.Aw][NormParam.Calk_098];
    public double? Calced099Aw  => _ige?.Normatives[SoilProbeParams.Aw][NormParam.Standart099];
    public double? SafetyK099Aw => _ige?.Normatives[SoilProbeParams.Aw][NormParam.Calk_099];

    // Wsat
    public double? NormativeWsat => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Mo];
    /// <summary>
    /// Plain Wsat properties return the stored values unchanged. The percent group below reads
    /// exactly these entries, so NormativeWsat and NormativeWsatPercent always come from the same
    /// Mo value and can never disagree beyond the factor of 100.
    /// </summary>
    public double? CountWsat => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Count];
    public double? MaxWsat => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Max];
    public double? MinWsat => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Min];
    public double? AverageWsat => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.X];
    public double? VariationWsat => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.V];
    public double? Calced085Wsat => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Standart085];
    public double? SafetyK085Wsat => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Calk_085];
    public double? Calced090Wsat => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Standart09];
    public double? SafetyK090Wsat => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Calk_09];
    public double? Calced095Wsat => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Standart095];
    public double? SafetyK095Wsat => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Calk_095];
    public double? Calced0975Wsat => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Standart0975];
    public double? SafetyK0975Wsat => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Calk_0975];
    public double? Calced098Wsat => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Standart098];
    public double? SafetyK098Wsat => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Calk_098];
    public double? Calced099Wsat  => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Standart099];
    public double? SafetyK099Wsat => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Calk_099];

    // Wsat %
    public double? NormativeWsatPercent => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Mo] * 100;
    /// <summary>
    /// The percent variants multiply by 100. For example, a stored Mo of 0.27 gives
    /// NormativeWsatPercent 27 while NormativeWsat stays 0.27. CountWsatPercent is not scaled and
    /// equals CountWsat. A null _ige stays null through the multiplication, because lifted
    /// arithmetic on a null double? yields null.
    /// </summary>
    public double? CountWsatPercent => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Count];
    public double? MaxWsatPercent => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Max] * 100;
    public double? MinWsatPercent => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Min] * 100;
    public double? AverageWsatPercent => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.X] * 100;
    /// <summary>
    /// VariationWsatPercent scales the V entry as well, so a stored 0.12 is reported as 12.
    /// </summary>
    public double? VariationWsatPercent => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.V] * 100;
    public double? Calced085WsatPercent => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Standart085] * 100;
    /// <summary>
    /// SafetyK properties in this group are returned without the factor of 100, unlike their Calced
    /// neighbours. For example, a Standart085 of 0.3 makes Calced085WsatPercent 30, while
    /// SafetyK085WsatPercent returns the Calk_085 entry exactly as stored, the same value as
    /// SafetyK085Wsat.
    /// </summary>
    public double? SafetyK085WsatPercent => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Calk_085];
    public double? Calced090WsatPercent => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Standart09] * 100;
    public double? SafetyK090WsatPercent => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Calk_09];
    public double? Calced095WsatPercent => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Standart095] * 100;
    public double? SafetyK095WsatPercent => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Calk_095];
    public double? Calced0975WsatPercent => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Standart0975] * 100;
    public double? SafetyK0975WsatPercent => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Calk_0975];
    public double? Calced098WsatPercent => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Standart098] * 100;
    public double? SafetyK098WsatPercent => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Calk_098];
    /// <summary>
    /// This split holds through the 099 level: every Calced percent line carries the factor of 100
    /// and every SafetyK line does not. A level added here must follow the same split to stay
    /// consistent with the existing ones.
    /// </summary>
    public double? Calced099WsatPercent  => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Standart099] * 100;
    public double? SafetyK099WsatPercent => _ige?.Normatives[SoilProbeParams.Wsat][NormParam.Calk_099];

    // Ilsat
    public double? NormativeIlsat => _ige?.Normatives[SoilProbeParams.Ilsat][NormParam.Mo];
    /// <summary>
    /// Ilsat returns raw stored values, like the plain Wsat group, with no percent conversion. Its
    /// eighteen properties read the Ilsat key in the same Mo, Count, Max, Min, X, V, Standart and
    /// Calk order used above.
    /// </summary>
    public double? CountIlsat => _ige?.Normatives[SoilProbeParams.Ilsat][NormParam.Count];
    public double? MaxIlsat => _ige?.Normatives[SoilProbeParams.Ilsat][NormParam.Max];
    public double? MinIlsat => _ige?.Normatives[SoilProbeParams.Ilsat][NormParam.Min];
    public double? AverageIlsat => _ige?.Normatives[SoilProbeParams.Ilsat][NormParam.X];
    public double? VariationIlsat => _ige?.Normatives[SoilProbeParams.Ilsat][NormParam.V];
    public double? Calced085Ilsat => _ige?.Normatives[SoilProbeParams.Ilsat][NormParam.Standart085];
    public double? SafetyK085Ilsat => _ige?.Normatives[SoilProbeParams.Ilsat][NormParam.Calk_085];
    public double? Calced090Ilsat => _ige?.Normatives[SoilProbeParams.Ilsat][NormParam.Standart09];
    public double? SafetyK090Ilsat => _ige?.Normatives[SoilProbeParams.Ilsat][NormParam.Calk_09];
    public double? Calced095Ilsat => _ige?.Normatives[SoilProbeParams.Ilsat][NormParam.Standart095];
    public double? SafetyK095Ilsat => _ige?.Normatives[SoilProbeParams.Ilsat][NormParam.Calk_095];
    public double? Calced0975Ilsat => _ige?.Normatives[SoilProbeParams.Ilsat][NormParam.Standart0975];
    public double? SafetyK0975Ilsat => _ige?.Normatives[SoilProbeParams.Ilsat][NormParam.Calk_0975];
    public double? Calced098Ilsat => _ige?.Normatives[SoilProbeParams.Ilsat][NormParam.Standart098];
    public double? SafetyK098Ilsat => _ige?.Normatives[SoilProbeParams.Ilsat][NormParam.Calk_098];
    public double? Calced099Ilsat  => _ige?.Normatives[SoilProbeParams.Ilsat][NormParam.Standart099];
    public double? SafetyK099Ilsat => _ige?.Normatives[SoilProbeParams.Ilsat][NormParam.Calk_099];

    // Psat
    public double? NormativePsat => _ige?.Normatives[SoilProbeParams.Psat][NormParam.Mo];
    }
}
