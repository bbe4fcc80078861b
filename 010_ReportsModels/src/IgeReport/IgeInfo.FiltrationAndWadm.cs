/*
 * Exposes statistics held by _ige as flat, read-only nullable properties, one for each pairing of
 * a SoilProbeParams key with a NormParam key, so report code can reach each value by a plain
 * property name. Every getter runs the same two-step lookup: it indexes _ige.Normatives by the
 * soil parameter, then indexes that result by the statistic. Only _ige is null-guarded; when it is
 * null the whole chain is skipped and the property yields null. Nothing is cached, so each read
 * repeats both lookups and reflects the current state of _ige. Properties are grouped by soil
 * parameter, with the statistics in a fixed order.
 */
using System.Windows;
using JetBrains.Annotations;
using Common.Data;
using Sybedor.Iges;

namespace Reports.Models.IgeReport {
    public partial class IgeInfo {

        /// <summary>
        /// Kfr group, keyed by SoilProbeParams.Kfr. Each property name is the NormParam key
        /// followed by the parameter suffix, so VariationKfr reads Normatives[Kfr][Variation].
        /// Nothing ties a name to its keys except this text, so a new or renamed statistic needs
        /// the name and both keys changed together. For example, with _ige null this returns null;
        /// with _ige set, it returns whatever the Kfr table holds under Variation.
        /// </summary>
        public double? VariationKfr { get { return _ige?.Normatives[SoilProbeParams.Kfr][NormParam.Variation]; } }
        /// <summary>
        /// From here each level appears as a Calced/SafetyK pair, in the order 085, 090, 095, 0975,
        /// 098, 099. The two members of a pair use distinct NormParam keys with the same level
        /// digits and the same outer parameter key, so both values come from one inner table.
        /// </summary>
        public double? Calced085Kfr { get { return _ige?.Normatives[SoilProbeParams.Kfr][NormParam.Calced085]; } }
        /// <summary>
        /// SafetyK085Kfr reads its own NormParam key rather than deriving anything from
        /// Calced085Kfr; no value in this class is computed locally, and each number comes straight
        /// from the lookup.
        /// </summary>
        public double? SafetyK085Kfr { get { return _ige?.Normatives[SoilProbeParams.Kfr][NormParam.SafetyK085]; } }
        public double? Calced090Kfr { get { return _ige?.Normatives[SoilProbeParams.Kfr][NormParam.Calced090]; } }
        public double? SafetyK090Kfr { get { return _ige?.Normatives[SoilProbeParams.Kfr][NormParam.SafetyK090]; } }
        public double? Calced095Kfr { get { return _ige?.Normatives[SoilProbeParams.Kfr][NormParam.Calced095]; } }
        public double? SafetyK095Kfr { get { return _ige?.Normatives[SoilProbeParams.Kfr][NormParam.SafetyK095]; } }
        /// <summary>
        /// The 0975 level is spelled with four digits in both the property name and the NormParam
        /// key, unlike the three-digit levels around it. Names and keys must keep that spelling to
        /// stay matched.
        /// </summary>
        public double? Calced0975Kfr { get { return _ige?.Normatives[SoilProbeParams.Kfr][NormParam.Calced0975]; } }
        public double? SafetyK0975Kfr { get { return _ige?.Normatives[SoilProbeParams.Kfr][NormParam.SafetyK0975]; } }
        public double? Calced098Kfr { get { return _ige?.Normatives[SoilProbeParams.Kfr][NormParam.Calced098]; } }
        public double? SafetyK098Kfr { get { return _ige?.Normatives[SoilProbeParams.Kfr][NormParam.SafetyK098]; } }
        public double? Calced099Kfr { get { return _ige?.Normatives[SoilProbeParams.Kfr][NormParam.Calced099]; } }
        /// <summary>
        /// Ends the Kfr group. The next group switches the outer key, so a property copied from
        /// above or below must have its first index changed as well as its suffix.
        /// </summary>
        public double? SafetyK099Kfr { get { return _ige?.Normatives[SoilProbeParams.Kfr][NormParam.SafetyK099]; } }

        /// <summary>
        /// Kf0_Min group. The name suffix KfMin does not spell the enum member; the outer key is
        /// SoilProbeParams.Kf0_Min. This group opens with NormativeValue, Count, Max, Min, Average
        /// and Variation before the level pairs, and every later group opens with the same six
        /// statistics.
        /// </summary>
        public double? NormativeKfMin { get { return _ige?.Normatives[SoilProbeParams.Kf0_Min][NormParam.NormativeValue]; } }
        /// <summary>
        /// Count is exposed as double? like every other statistic, so a consumer that wants an
        /// integer has to convert it. A null here comes from the lookup, for instance when _ige is
        /// null, and is distinct from a count of zero.
        /// </summary>
        public double? CountKfMin { get { return _ige?.Normatives[SoilProbeParams.Kf0_Min][NormParam.Count]; } }
        public double? MaxKfMin { get { return _ige?.Normatives[SoilProbeParams.Kf0_Min][NormParam.Max]; } }
        public double? MinKfMin { get { return _ige?.Normatives[SoilProbeParams.Kf0_Min][NormParam.Min]; } }
        public double? AverageKfMin { get { return _ige?.Normatives[SoilProbeParams.Kf0_Min][NormParam.Average]; } }
        public double? VariationKfMin { get { return _ige?.Normatives[SoilProbeParams.Kf0_Min][NormParam.Variation]; } }
        public double? Calced085KfMin { get { return _ige?.Normatives[SoilProbeParams.Kf0_Min][NormParam.Calced085]; } }
        public double? SafetyK085KfMin { get { return _ige?.Normatives[SoilProbeParams.Kf0_Min][NormParam.SafetyK085]; } }
        public double? Calced090KfMin { get { return _ige?.Normatives[SoilProbeParams.Kf0_Min][NormParam.Calced090]; } }
        public double? SafetyK090KfMin { get { return _ige?.Normatives[SoilProbeParams.Kf0_Min][NormParam.SafetyK090]; } }
        public double? Calced095KfMin { get { return _ige?.Normatives[SoilProbeParams.Kf0_Min][NormParam.Calced095]; } }
        public double? SafetyK095KfMin { get { return _ige?.Normatives[SoilProbeParams.Kf0_Min][NormParam.SafetyK095]; } }
        public double? Calced0975KfMin { get { return _ige?.Normatives[SoilProbeParams.Kf0_Min][NormParam.Calced0975]; } }
        public double? SafetyK0975KfMin { get { return _ige?.Normatives[SoilProbeParams.Kf0_Min][NormParam.SafetyK0975]; } }
        public double? Calced098KfMin { get { return _ige?.Normatives[SoilProbeParams.Kf0_Min][NormParam.Calced098]; } }
        public double? SafetyK098KfMin { get { return _ige?.Normatives[SoilProbeParams.Kf0_Min][NormParam.SafetyK098]; } }
        public double? Calced099KfMin { get { return _ige?.Normatives[SoilProbeParams.Kf0_Min][NormParam.Calced099]; } }
        public double? SafetyK099KfMin { get { return _ige?.Normatives[SoilProbeParams.Kf0_Min][NormParam.SafetyK099]; } }

        /// <summary>
        /// Kf0_Max group, with the same layout as the Kf0_Min group above. The suffix is KfMax
        /// while the key is Kf0_Max. Copying a property between these two groups needs both the
        /// name and the outer key changed, or a Max property reads the Min table without any error.
        /// </summary>
        public double? NormativeKfMax { get { return _ige?.Normatives[SoilProbeParams.Kf0_Max][NormParam.NormativeValue]; } }
        public double? CountKfMax { get { return _ige?.Normatives[SoilProbeParams.Kf0_Max][NormParam.Count]; } }
        public double? MaxKfMax { get { return _ige?.Normatives[SoilProbeParams.Kf0_Max][NormParam.Max]; } }
        public double? MinKfMax { get { return _ige?.Normatives[SoilProbeParams.Kf0_Max][NormParam.Min]; } }
        public double? AverageKfMax { get { return _ige?.Normatives[SoilProbeParams.Kf0_Max][NormParam.Average]; } }
        public double? VariationKfMax { get { return _ige?.Normatives[SoilProbeParams.Kf0_Max][NormParam.Variation]; } }
        public double? Calced085KfMax { get { return _ige?.Normatives[SoilProbeParams.Kf0_Max][NormParam.Calced085]; } }
        public double? SafetyK085KfMax { get { return _ige?.Normatives[SoilProbeParams.Kf0_Max][NormParam.SafetyK085]; } }
        public double? Calced090KfMax { get { return _ige?.Normatives[SoilProbeParams.Kf0_Max][NormParam.Calced090]; } }
        public double? SafetyK090KfMax { get { return _ige?.Normatives[SoilProbeParams.Kf0_Max][NormParam.SafetyK090]; } }
        public double? Calced095KfMax { get { return _ige?.Normatives[SoilProbeParams.Kf0_Max][NormParam.Calced095]; } }
        public double? SafetyK095KfMax { get { return _ige?.Normatives[SoilProbeParams.Kf0_Max][NormParam.SafetyK095]; } }
        public double? Calced0975KfMax { get { return _ige?.Normatives[SoilProbeParams.Kf0_Max][NormParam.Calced0975]; } }
        public double? SafetyK0975KfMax { get { return _ige?.Normatives[SoilProbeParams.Kf0_Max][NormParam.SafetyK0975]; } }
        public double? Calced098KfMax { get { return _ige?.Normatives[SoilProbeParams.Kf0_Max][NormParam.Calced098]; } }
        public double? SafetyK098KfMax { get { return _ige?.Normatives[SoilProbeParams.Kf0_Max][NormParam.SafetyK098]; } }
        public double? Calced099KfMax { get { return _ige?.Normatives[SoilProbeParams.Kf0_Max][NormParam.Calced099]; } }
        public double? SafetyK099KfMax { get { return _ige?.Normatives[SoilProbeParams.Kf0_Max][NormParam.SafetyK099]; } }

        /// <summary>
        /// Kwrt group: outer key SoilProbeParams.Kwrt, with a name suffix identical to the key. The
        /// layout matches the Kf0 groups, six summary statistics followed by the level pairs.
        /// </summary>
        public double? NormativeKwrt { get { return _ige?.Normatives[SoilProbeParams.Kwrt][NormParam.NormativeValue]; } }
        public double? CountKwrt { get { return _ige?.Normatives[SoilProbeParams.Kwrt][NormParam.Count]; } }
        public double? MaxKwrt { get { return _ige?.Normatives[SoilProbeParams.Kwrt][NormParam.Max]; } }
        public double? MinKwrt { get { return _ige?.Normatives[SoilProbeParams.Kwrt][NormParam.Min]; } }
        public double? AverageKwrt { get { return _ige?.Normatives[SoilProbeParams.Kwrt][NormParam.Average]; } }
        public double? VariationKwrt { get { return _ige?.Normatives[SoilProbeParams.Kwrt][NormParam.Variation]; } }
        public double? Calced085Kwrt { get { return _ige?.Normatives[SoilProbeParams.Kwrt][NormParam.Calced085]; } }
        public double? SafetyK085Kwrt { get { return _ige?.Normatives[SoilProbeParams.Kwrt][NormParam.SafetyK085]; } }
        public double? Calced090Kwrt { get { return _ige?.Normatives[SoilProbeParams.Kwrt][NormParam.Calced090]; } }
        public double? SafetyK090Kwrt { get { return _ige?.Normatives[SoilProbeParams.Kwrt][NormParam.SafetyK090]; } }
        public double? Calced095Kwrt { get { return _ige?.Normatives[SoilProbeParams.Kwrt][NormParam.Calced095]; } }
        public double? SafetyK095Kwrt { get { return _ige?.Normatives[SoilProbeParams.Kwrt][NormParam.SafetyK095]; } }
        public double? Calced0975Kwrt { get { return _ige?.Normatives[SoilProbeParams.Kwrt][NormParam.Calced0975]; } }
        public double? SafetyK0975Kwrt { get { return _ige?.Normatives[SoilProbeParams.Kwrt][NormParam.SafetyK0975]; } }
        public double? Calced098Kwrt { get { return _ige?.Normatives[SoilProbeParams.Kwrt][NormParam.Calced098]; } }
        public double? SafetyK098Kwrt { get { return _ige?.Normatives[SoilProbeParams.Kwrt][NormParam.SafetyK098]; } }
        public double? Calced099Kwrt { get { return _ige?.Normatives[SoilProbeParams.Kwrt][NormParam.Calced099]; } }
        public double? SafetyK099Kwrt { get { return _ige?.Normatives[SoilProbeParams.Kwrt][NormParam.SafetyK099]; } }


        /// <summary>
        /// Wadm100 group. The Wadm groups below differ only in the trailing digits of the outer
        /// key, in the order 100, 098, 096, 095, 093, 090, and each property suffix repeats those
        /// digits. A slip in either place still compiles and returns another group's value, so the
        /// suffix and the key must be checked against each other.
        /// </summary>
        public double? NormativeWadm100 { get { return _ige?.Normatives[SoilProbeParams.Wadm100][NormParam.NormativeValue]; } }
        public double? CountWadm100 { get { return _ige?.Normatives[SoilProbeParams.Wadm100][NormParam.Count]; } }
        public double? MaxWadm100 { get { return _ige?.Normatives[SoilProbeParams.Wadm100][NormParam.Max]; } }
        public double? MinWadm100 { get { return _ige?.Normatives[SoilProbeParams.Wadm100][NormParam.Min]; } }
        public double? AverageWadm100 { get { return _ige?.Normatives[SoilProbeParams.Wadm100][NormParam.Average]; } }
        public double? VariationWadm100 { get { return _ige?.Normatives[SoilProbeParams.Wadm100][NormParam.Variation]; } }
        /// <summary>
        /// In Calced085Wadm100, the digits right after Calced name the NormParam level and the
        /// digits at the end name the Wadm parameter, giving level 085 of parameter 100.
        /// </summary>
        public double? Calced085Wadm100 { get { return _ige?.Normatives[SoilProbeParams.Wadm100][NormParam.Calced085]; } }
        public double? SafetyK085Wadm100 { get { return _ige?.Normatives[SoilProbeParams.Wadm100][NormParam.SafetyK085]; } }
        public double? Calced090Wadm100 { get { return _ige?.Normatives[SoilProbeParams.Wadm100][NormParam.Calced090]; } }
        public double? SafetyK090Wadm100 { get { return _ige?.Normatives[SoilProbeParams.Wadm100][NormParam.SafetyK090]; } }
        public double? Calced095Wadm100 { get { return _ige?.Normatives[SoilProbeParams.Wadm100][NormParam.Calced095]; } }
        public double? SafetyK095Wadm100 { get { return _ige?.Normatives[SoilProbeParams.Wadm100][NormParam.SafetyK095]; } }
        public double? Calced0975Wadm100 { get { return _ige?.Normatives[SoilProbeParams.Wadm100][NormParam.Calced0975]; } }
        public double? SafetyK0975Wadm100 { get { return _ige?.Normatives[SoilProbeParams.Wadm100][NormParam.SafetyK0975]; } }
        public double? Calced098Wadm100 { get { return _ige?.Normatives[SoilProbeParams.Wadm100][NormParam.Calced098]; } }
        public double? SafetyK098Wadm100 { get { return _ige?.Normatives[SoilProbeParams.Wadm100][NormParam.SafetyK098]; } }
        public double? Calced099Wadm100 { get { return _ige?.Normatives[SoilProbeParams.Wadm100][NormParam.Calced099]; } }
        public double? SafetyK099Wadm100 { get { return _ige?.Normatives[SoilProbeParams.Wadm100][NormParam.SafetyK099]; } }

        /// <summary>
        /// Wadm098 group, keyed by SoilProbeParams.Wadm098, in the same statistic order as Wadm100.
        /// </summary>
        public double? NormativeWadm098 { get { return _ige?.Normatives[SoilProbeParams.Wadm098][NormParam.NormativeValue]; } }
        public double? CountWadm098 { get { return _ige?.Normatives[SoilProbeParams.Wadm098][NormParam.Count]; } }
        public double? MaxWadm098 { get { return _ige?.Normatives[SoilProbeParams.Wadm098][NormParam.Max]; } }
        public double? MinWadm098 { get { return _ige?.Normatives[SoilProbeParams.Wadm098][NormParam.Min]; } }
        public double? AverageWadm098 { get { return _ige?.Normatives[SoilProbeParams.Wadm098][NormParam.Average]; } }
        public double? VariationWadm098 { get { return _ige?.Normatives[SoilProbeParams.Wadm098][NormParam.Variation]; } }
        public double? Calced085Wadm098 { get { return _ige?.Normatives[SoilProbeParams.Wadm098][NormParam.Calced085]; } }
        public double? SafetyK085Wadm098 { get { return _ige?.Normatives[SoilProbeParams.Wadm098][NormParam.SafetyK085]; } }
        public double? Calced090Wadm098 { get { return _ige?.Normatives[SoilProbeParams.Wadm098][NormParam.Calced090]; } }
        public double? SafetyK090Wadm098 { get { return _ige?.Normatives[SoilProbeParams.Wadm098][NormParam.SafetyK090]; } }
        public double? Calced095Wadm098 { get { return _ige?.Normatives[SoilProbeParams.Wadm098][NormParam.Calced095]; } }
        public double? SafetyK095Wadm098 { get { return _ige?.Normatives[SoilProbeParams.Wadm098][NormParam.SafetyK095]; } }
        public double? Calced0975Wadm098 { get { return _ige?.Normatives[SoilProbeParams.Wadm098][NormParam.Calced0975]; } }
        public double? SafetyK0975Wadm098 { get { return _ige?.Normatives[SoilProbeParams.Wadm098][NormParam.SafetyK0975]; } }
        /// <summary>
        /// Both digit groups read 098 here. The leading 098 selects NormParam.Calced098 and the
        /// trailing 098 selects SoilProbeParams.Wadm098. The two numbers are independent keys that
        /// happen to coincide, so renaming one must not touch the other.
        /// </summary>
        public double? Calced098Wadm098 { get { return _ige?.Normatives[SoilProbeParams.Wadm098][NormParam.Calced098]; } }
        public double? SafetyK098Wadm098 { get { return _ige?.Normatives[SoilProbeParams.Wadm098][NormParam.SafetyK098]; } }
        public double? Calced099Wadm098 { get { return _ige?.Normatives[SoilProbeParams.Wadm098][NormParam.Calced099]; } }
        public double? SafetyK099Wadm098 { get { return _ige?.Normatives[SoilProbeParams.Wadm098][NormParam.SafetyK099]; } }

        /// <summary>
        /// Wadm096 group. The outer key changes to SoilProbeParams.Wadm096, while the inner keys
        /// repeat the Wadm098 sequence.
        /// </summary>
        public double? NormativeWadm096 { get { return _ige?.Normatives[SoilProbeParams.Wadm096][NormParam.NormativeValue]; } }
        public double? CountWadm096 { get { return _ige?.Normatives[SoilProbeParams.Wadm096][NormParam.Count]; } }
        public double? MaxWadm096 { get { return _ige?.Normatives[SoilProbeParams.Wadm096][NormParam.Max]; } }
        public double? MinWadm096 { get { return _ige?.Normatives[SoilProbeParams.Wadm096][NormParam.Min]; } }
        public double? AverageWadm096 { get { return _ige?.Normatives[SoilProbeParams.Wadm096][NormParam.Average]; } }
        public double? VariationWadm096 { get { return _ige?.Normatives[SoilProbeParams.Wadm096][NormParam.Variation]; } }
        public double? Calced085Wadm096 { get { return _ige?.Normatives[SoilProbeParams.Wadm096][NormParam.Calced085]; } }
        public double? SafetyK085Wadm096 { get { return _ige?.Normatives[SoilProbeParams.Wadm096][NormParam.SafetyK085]; } }
        public double? Calced090Wadm096 { get { return _ige?.Normatives[SoilProbeParams.Wadm096][NormParam.Calced090]; } }
        public double? SafetyK090Wadm096 { get { return _ige?.Normatives[SoilProbeParams.Wadm096][NormParam.SafetyK090]; } }
        public double? Calced095Wadm096 { get { return _ige?.Normatives[SoilProbeParams.Wadm096][NormParam.Calced095]; } }
        public double? SafetyK095Wadm096 { get { return _ige?.Normatives[SoilProbeParams.Wadm096][NormParam.SafetyK095]; } }
        public double? Calced0975Wadm096 { get { return _ige?.Normatives[SoilProbeParams.Wadm096][NormParam.Calced0975]; } }
        public double? SafetyK0975Wadm096 { get { return _ige?.Normatives[SoilProbeParams.Wadm096][NormParam.SafetyK0975]; } }
        public double? Calced098Wadm096 { get { return _ige?.Normatives[SoilProbeParams.Wadm096][NormParam.Calced098]; } }
        public double? SafetyK098Wadm096 { get { return _ige?.Normatives[SoilProbeParams.Wadm096][NormParam.SafetyK098]; } }
        public double? Calced099Wadm096 { get { return _ige?.Normatives[SoilProbeParams.Wadm096][NormParam.Calced099]; } }
        public double? SafetyK099Wadm096 { get { return _ige?.Normatives[SoilProbeParams.Wadm096][NormParam.SafetyK099]; } }

        /// <summary>
        /// Wadm095 group, keyed by SoilProbeParams.Wadm095.
        /// </summary>
        public double? NormativeWadm095 { get { return _ige?.Normatives[SoilProbeParams.Wadm095][NormParam.NormativeValue]; } }
        public double? CountWadm095 { get { return _ige?.Normatives[SoilProbeParams.Wadm095][NormParam.Count]; } }
        public double? MaxWadm095 { get { return _ige?.Normatives[SoilProbeParams.Wadm095][NormParam.Max]; } }
        public double? MinWadm095 { get { return _ige?.Normatives[SoilProbeParams.Wadm095][NormParam.Min]; } }
        public double? AverageWadm095 { get { return _ige?.Normatives[SoilProbeParams.Wadm095][NormParam.Average]; } }
        public double? VariationWadm095 { get { return _ige?.Normatives[SoilProbeParams.Wadm095][NormParam.Variation]; } }
        public double? Calced085Wadm095 { get { return _ige?.Normatives[SoilProbeParams.Wadm095][NormParam.Calced085]; } }
        public double? SafetyK085Wadm095 { get { return _ige?.Normatives[SoilProbeParams.Wadm095][NormParam.SafetyK085]; } }
        public double? Calced090Wadm095 { get { return _ige?.Normatives[SoilProbeParams.Wadm095][NormParam.Calced090]; } }
        public double? SafetyK090Wadm095 { get { return _ige?.Normatives[SoilProbeParams.Wadm095][NormParam.SafetyK090]; } }
        /// <summary>
        /// Calced095Wadm095 is level 095 of parameter Wadm095, another name whose two digit groups
        /// coincide. SafetyK095Wadm095 below reads the same outer table under the SafetyK095 key.
        /// </summary>
        public double? Calced095Wadm095 { get { return _ige?.Normatives[SoilProbeParams.Wadm095][NormParam.Calced095]; } }
        public double? SafetyK095Wadm095 { get { return _ige?.Normatives[SoilProbeParams.Wadm095][NormParam.SafetyK095]; } }
        public double? Calced0975Wadm095 { get { return _ige?.Normatives[SoilProbeParams.Wadm095][NormParam.Calced0975]; } }
        public double? SafetyK0975Wadm095 { get { return _ige?.Normatives[SoilProbeParams.Wadm095][NormParam.SafetyK0975]; } }
        public double? Calced098Wadm095 { get { return _ige?.Normatives[SoilProbeParams.Wadm095][NormParam.Calced098]; } }
        public double? SafetyK098Wadm095 { get { return _ige?.Normatives[SoilProbeParams.Wadm095][NormParam.SafetyK098]; } }
        public double? Calced099Wadm095 { get { return _ige?.Normatives[SoilProbeParams.Wadm095][NormParam.Calced099]; } }
        public double? SafetyK099Wadm095 { get { return _ige?.Normatives[SoilProbeParams.Wadm095][NormParam.SafetyK099]; } }

        /// <summary>
        /// Wadm093 group, keyed by SoilProbeParams.Wadm093, with the level pairs running through
        /// 099.
        /// </summary>
        public double? NormativeWadm093 { get { return _ige?.Normatives[SoilProbeParams.Wadm093][NormParam.NormativeValue]; } }
        public double? CountWadm093 { get { return _ige?.Normatives[SoilProbeParams.Wadm093][NormParam.Count]; } }
        public double? MaxWadm093 { get { return _ige?.Normatives[SoilProbeParams.Wadm093][NormParam.Max]; } }
        public double? MinWadm093 { get { return _ige?.Normatives[SoilProbeParams.Wadm093][NormParam.Min]; } }
        public double? AverageWadm093 { get { return _ige?.Normatives[SoilProbeParams.Wadm093][NormParam.Average]; } }
        public double? VariationWadm093 { get { return _ige?.Normatives[SoilProbeParams.Wadm093][NormParam.Variation]; } }
        public double? Calced085Wadm093 { get { return _ige?.Normatives[SoilProbeParams.Wadm093][NormParam.Calced085]; } }
        public double? SafetyK085Wadm093 { get { return _ige?.Normatives[SoilProbeParams.Wadm093][NormParam.SafetyK085]; } }
        public double? Calced090Wadm093 { get { return _ige?.Normatives[SoilProbeParams.Wadm093][NormParam.Calced090]; } }
        public double? SafetyK090Wadm093 { get { return _ige?.Normatives[SoilProbeParams.Wadm093][NormParam.SafetyK090]; } }
        public double? Calced095Wadm093 { get { return _ige?.Normatives[SoilProbeParams.Wadm093][NormParam.Calced095]; } }
        public double? SafetyK095Wadm093 { get { return _ige?.Normatives[SoilProbeParams.Wadm093][NormParam.SafetyK095]; } }
        public double? Calced0975Wadm093 { get { return _ige?.Normatives[SoilProbeParams.Wadm093][NormParam.Calced0975]; } }
        public double? SafetyK0975Wadm093 { get { return _ige?.Normatives[SoilProbeParams.Wadm093][NormParam.SafetyK0975]; } }
        public double? Calced098Wadm093 { get { return _ige?.Normatives[SoilProbeParams.Wadm093][NormParam.Calced098]; } }
        public double? SafetyK098Wadm093 { get { return _ige?.Normatives[SoilProbeParams.Wadm093][NormParam.SafetyK098]; } }
        public double? Calced099Wadm093 { get { return _ige?.Normatives[SoilProbeParams.Wadm093][NormParam.Calced099]; } }
        public double? SafetyK099Wadm093 { get { return _ige?.Normatives[SoilProbeParams.Wadm093][NormParam.SafetyK099]; } }

        /// <summary>
        /// Wadm090 group, keyed by SoilProbeParams.Wadm090, in the same statistic order as the
        /// groups above.
        /// </summary>
        public double? NormativeWadm090 { get { return _ige?.Normatives[SoilProbeParams.Wadm090][NormParam.NormativeValue]; } }
        public double? CountWadm090 { get { return _ige?.Normatives[SoilProbeParams.Wadm090][NormParam.Count]; } }
        public double? MaxWadm090 { get { return _ige?.Normatives[SoilProbeParams.Wadm090][NormParam.Max]; } }
        public double? MinWadm090 { get { return _ige?.Normatives[SoilProbeParams.Wadm090][NormParam.Min]; } }
        public double? AverageWadm090 { get { return _ige?.Normatives[SoilProbeParams.Wadm090][NormParam.Average]; } }
        public double? VariationWadm090 { get { return _ige?.Normatives[SoilProbeParams.Wadm090][NormParam.Variation]; } }
        public double? Calced085Wadm090 { get { return _ige?.Normatives[SoilProbeParams.Wadm090][NormParam.Calced085]; } }
        public double? SafetyK085Wadm090 { get { return _ige?.Normatives[SoilProbeParams.Wadm090][NormParam.SafetyK085]; } }
        /// <summary>
        /// Calced090Wadm090 reads level 090 of parameter Wadm090, a third case where the two digit
        /// groups coincide. The leading digits pick the NormParam key and the trailing ones pick
        /// the SoilProbeParams key.
        /// </summary>
        public double? Calced090Wadm090 { get { return _ige?.Normatives[SoilProbeParams.Wadm090][NormParam.Calced090]; } }
        public double? SafetyK090Wadm090 { get { return _ige?.Normatives[SoilProbeParams.Wadm090][NormParam.SafetyK090]; } }
        public double? Calced095Wadm090 { get { return _ige?.Normatives[SoilProbeParams.Wadm090][NormParam.Calced095]; } }
        public double? SafetyK095Wadm090 { get { return _ige?.Normatives[SoilProbeParams.Wadm090][NormParam.SafetyK095]; } }
        /// <summary>
        /// Calced0975Wadm090 reads level 0975 of Wadm090. In every group the four-digit level sits
        /// between the 095 and 098 levels, which makes it easy to misplace when a sequence is
        /// extended.
        /// </summary>
        public double? Calced0975Wadm090 { get { return _ige?.Normatives[SoilProbeParams.Wadm090][NormParam.Calced0975]; } }
    }
}
