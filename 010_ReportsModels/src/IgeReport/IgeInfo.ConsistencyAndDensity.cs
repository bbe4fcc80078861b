/*
 * Exposes, as flat nullable-double properties for a report, the statistics stored for one soil
 * layer's test parameters in a two-level lookup, `_ige.Normatives[parameter][statistic]`. Each
 * getter indexes by a `SoilProbeParams` member and then a `NormParam` member, and re-reads the
 * lookup on every access, so nothing is cached and the values follow later changes to `_ige`. The
 * `?.` operator means that when `_ige` is null, every property reads null and neither indexer is
 * touched. Most parameter blocks expose the same statistics: normative, count, max, min, average,
 * variation, and Calced/SafetyK pairs. The Ip block is the exception: it has only the 098 and 099
 * pairs, and it scales the Calced values to percent. The Mk block returns null constants.
 */
using Common.Data;
using Sybedor.Iges;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        /// <summary>
        /// Ip calculated value at key Calced098, multiplied by 100 for display, so a stored 0.17
        /// reads as 17.0.
        /// </summary>
        public double? Calced098IpPercent
        {
            get
            {
                // If `_ige` is null, `?.` stops the whole index chain and the lifted `* 100` keeps
                // the null, so the getter returns null rather than throwing; a null stored value
                // also stays null after the multiplication.
                var v = _ige?.Normatives[SoilProbeParams.Ip][NormParam.Calced098] * 100;
                return v;
            }
        }

        /// <summary>
        /// Returns the SafetyK098 entry for Ip exactly as stored; unlike the Calced getter beside
        /// it, no `* 100` is applied here, so 1.05 in the lookup reads as 1.05.
        /// </summary>
        public double? SafetyK098IpPercent => _ige?.Normatives[SoilProbeParams.Ip][NormParam.SafetyK098];

        /// <summary>
        /// Same scaling as Calced098IpPercent but reading the Calced099 key, so a stored 0.2 reads
        /// as 20.0 and a missing `_ige` gives null.
        /// </summary>
        public double? Calced099IpPercent
        {
            get
            {
                // The temporary `v` only holds the scaled result; the null handling matches the
                // Calced098 getter above, with `?.` short-circuiting both indexers.
                var v = _ige?.Normatives[SoilProbeParams.Ip][NormParam.Calced099] * 100;
                return v;
            }
        }

        /// <summary>
        /// Raw SafetyK099 coefficient for Ip, returned unscaled, the same way as
        /// SafetyK098IpPercent.
        /// </summary>
        public double? SafetyK099IpPercent => _ige?.Normatives[SoilProbeParams.Ip][NormParam.SafetyK099];

        /// <summary>
        /// The Il block starts here and reads every statistic straight from the lookup with no
        /// scaling, so values come back in whatever units the lookup stores them.
        /// </summary>
        public double? NormativeIl => _ige?.Normatives[SoilProbeParams.Il][NormParam.Normative];
        /// <summary>
        /// A count comes back typed as `double?` like the other statistics, so a caller that needs
        /// an integer must convert it and handle null when `_ige` is absent.
        /// </summary>
        public double? CountIl => _ige?.Normatives[SoilProbeParams.Il][NormParam.Count];
        public double? MaxIl => _ige?.Normatives[SoilProbeParams.Il][NormParam.Max];
        public double? MinIl => _ige?.Normatives[SoilProbeParams.Il][NormParam.Min];
        public double? AverageIl => _ige?.Normatives[SoilProbeParams.Il][NormParam.Average];
        /// <summary>
        /// Variation is passed through as stored; it is not multiplied by 100 here, unlike the Ip
        /// Calced values above.
        /// </summary>
        public double? VariationIl => _ige?.Normatives[SoilProbeParams.Il][NormParam.Variation];
        /// <summary>
        /// Calced and SafetyK properties come in pairs keyed by the same suffix (085, 090, 095,
        /// 0975, 098, 099); each member of a pair reads its own `NormParam` key.
        /// </summary>
        public double? Calced085Il => _ige?.Normatives[SoilProbeParams.Il][NormParam.Calced085];
        public double? SafetyK085Il => _ige?.Normatives[SoilProbeParams.Il][NormParam.SafetyK085];
        public double? Calced090Il => _ige?.Normatives[SoilProbeParams.Il][NormParam.Calced090];
        public double? SafetyK090Il => _ige?.Normatives[SoilProbeParams.Il][NormParam.SafetyK090];
        public double? Calced095Il => _ige?.Normatives[SoilProbeParams.Il][NormParam.Calced095];
        public double? SafetyK095Il => _ige?.Normatives[SoilProbeParams.Il][NormParam.SafetyK095];
        public double? Calced0975Il => _ige?.Normatives[SoilProbeParams.Il][NormParam.Calced0975];
        public double? SafetyK0975Il => _ige?.Normatives[SoilProbeParams.Il][NormParam.SafetyK0975];
        /// <summary>
        /// The 098 and 099 pairs for Il mirror the keys the Ip block reads, but these return
        /// unscaled values.
        /// </summary>
        public double? Calced098Il => _ige?.Normatives[SoilProbeParams.Il][NormParam.Calced098];
        public double? SafetyK098Il => _ige?.Normatives[SoilProbeParams.Il][NormParam.SafetyK098];
        public double? Calced099Il => _ige?.Normatives[SoilProbeParams.Il][NormParam.Calced099];
        public double? SafetyK099Il => _ige?.Normatives[SoilProbeParams.Il][NormParam.SafetyK099];

        //----Il<2-------
        public double? NormativeIlLess2 => _ige?.Normatives[SoilProbeParams.IlLess2][NormParam.Normative];
        /// <summary>
        /// The IlLess2 block uses its own `SoilProbeParams.IlLess2` key, so its statistics are read
        /// independently of the Il entries above even though the property shapes match one for one.
        /// </summary>
        public double? CountIlLess2 => _ige?.Normatives[SoilProbeParams.IlLess2][NormParam.Count];
        public double? MaxIlLess2 => _ige?.Normatives[SoilProbeParams.IlLess2][NormParam.Max];
        public double? MinIlLess2 => _ige?.Normatives[SoilProbeParams.IlLess2][NormParam.Min];
        public double? AverageIlLess2 => _ige?.Normatives[SoilProbeParams.IlLess2][NormParam.Average];
        public double? VariationIlLess2 => _ige?.Normatives[SoilProbeParams.IlLess2][NormParam.Variation];
        /// <summary>
        /// The IlLess2 pairs cover the same six suffixes as Il, from 085 to 099, each read from the
        /// IlLess2 entry.
        /// </summary>
        public double? Calced085IlLess2 => _ige?.Normatives[SoilProbeParams.IlLess2][NormParam.Calced085];
        public double? SafetyK085IlLess2 => _ige?.Normatives[SoilProbeParams.IlLess2][NormParam.SafetyK085];
        public double? Calced090IlLess2 => _ige?.Normatives[SoilProbeParams.IlLess2][NormParam.Calced090];
        public double? SafetyK090IlLess2 => _ige?.Normatives[SoilProbeParams.IlLess2][NormParam.SafetyK090];
        public double? Calced095IlLess2 => _ige?.Normatives[SoilProbeParams.IlLess2][NormParam.Calced095];
        public double? SafetyK095IlLess2 => _ige?.Normatives[SoilProbeParams.IlLess2][NormParam.SafetyK095];
        public double? Calced0975IlLess2 => _ige?.Normatives[SoilProbeParams.IlLess2][NormParam.Calced0975];
        public double? SafetyK0975IlLess2 => _ige?.Normatives[SoilProbeParams.IlLess2][NormParam.SafetyK0975];
        public double? Calced098IlLess2 => _ige?.Normatives[SoilProbeParams.IlLess2][NormParam.Calced098];
        public double? SafetyK098IlLess2 => _ige?.Normatives[SoilProbeParams.IlLess2][NormParam.SafetyK098];
        public double? Calced099IlLess2 => _ige?.Normatives[SoilProbeParams.IlLess2][NormParam.Calced099];
        public double? SafetyK099IlLess2 => _ige?.Normatives[SoilProbeParams.IlLess2][NormParam.SafetyK099];

        //------Sr------
        public double? NormativeSr => _ige?.Normatives[SoilProbeParams.Sr][NormParam.Normative];
        /// <summary>
        /// The Sr statistics follow the same pattern as Il: one `SoilProbeParams.Sr` lookup with
        /// each `NormParam` key, and null whenever `_ige` is null.
        /// </summary>
        public double? CountSr => _ige?.Normatives[SoilProbeParams.Sr][NormParam.Count];
        public double? MaxSr => _ige?.Normatives[SoilProbeParams.Sr][NormParam.Max];
        public double? MinSr => _ige?.Normatives[SoilProbeParams.Sr][NormParam.Min];
        public double? AverageSr => _ige?.Normatives[SoilProbeParams.Sr][NormParam.Average];
        public double? VariationSr => _ige?.Normatives[SoilProbeParams.Sr][NormParam.Variation];
        /// <summary>
        /// The Sr Calced/SafetyK pairs run through all six suffixes, 085 to 099, with no scaling.
        /// </summary>
        public double? Calced085Sr => _ige?.Normatives[SoilProbeParams.Sr][NormParam.Calced085];
        public double? SafetyK085Sr => _ige?.Normatives[SoilProbeParams.Sr][NormParam.SafetyK085];
        public double? Calced090Sr => _ige?.Normatives[SoilProbeParams.Sr][NormParam.Calced090];
        public double? SafetyK090Sr => _ige?.Normatives[SoilProbeParams.Sr][NormParam.SafetyK090];
        public double? Calced095Sr => _ige?.Normatives[SoilProbeParams.Sr][NormParam.Calced095];
        public double? SafetyK095Sr => _ige?.Normatives[SoilProbeParams.Sr][NormParam.SafetyK095];
        public double? Calced0975Sr => _ige?.Normatives[SoilProbeParams.Sr][NormParam.Calced0975];
        public double? SafetyK0975Sr => _ige?.Normatives[SoilProbeParams.Sr][NormParam.SafetyK0975];
        public double? Calced098Sr => _ige?.Normatives[SoilProbeParams.Sr][NormParam.Calced098];
        public double? SafetyK098Sr => _ige?.Normatives[SoilProbeParams.Sr][NormParam.SafetyK098];
        public double? Calced099Sr => _ige?.Normatives[SoilProbeParams.Sr][NormParam.Calced099];
        public double? SafetyK099Sr => _ige?.Normatives[SoilProbeParams.Sr][NormParam.SafetyK099];

        //------Ps------
        public double? NormativePs => _ige?.Normatives[SoilProbeParams.Ps][NormParam.Normative];
        /// <summary>
        /// The Ps block reads from `SoilProbeParams.Ps`; to add a statistic, add a property that
        /// names both keys, because no shared helper builds these getters.
        /// </summary>
        public double? CountPs => _ige?.Normatives[SoilProbeParams.Ps][NormParam.Count];
        public double? MaxPs => _ige?.Normatives[SoilProbeParams.Ps][NormParam.Max];
        public double? MinPs => _ige?.Normatives[SoilProbeParams.Ps][NormParam.Min];
        public double? AveragePs => _ige?.Normatives[SoilProbeParams.Ps][NormParam.Average];
        public double? VariationPs => _ige?.Normatives[SoilProbeParams.Ps][NormParam.Variation];
        public double? Calced085Ps => _ige?.Normatives[SoilProbeParams.Ps][NormParam.Calced085];
        public double? SafetyK085Ps => _ige?.Normatives[SoilProbeParams.Ps][NormParam.SafetyK085];
        public double? Calced090Ps => _ige?.Normatives[SoilProbeParams.Ps][NormParam.Calced090];
        public double? SafetyK090Ps => _ige?.Normatives[SoilProbeParams.Ps][NormParam.SafetyK090];
        public double? Calced095Ps => _ige?.Normatives[SoilProbeParams.Ps][NormParam.Calced095];
        public double? SafetyK095Ps => _ige?.Normatives[SoilProbeParams.Ps][NormParam.SafetyK095];
        public double? Calced0975Ps => _ige?.Normatives[SoilProbeParams.Ps][NormParam.Calced0975];
        public double? SafetyK0975Ps => _ige?.Normatives[SoilProbeParams.Ps][NormParam.SafetyK0975];
        public double? Calced098Ps => _ige?.Normatives[SoilProbeParams.Ps][NormParam.Calced098];
        public double? SafetyK098Ps => _ige?.Normatives[SoilProbeParams.Ps][NormParam.SafetyK098];
        public double? Calced099Ps => _ige?.Normatives[SoilProbeParams.Ps][NormParam.Calced099];
        public double? SafetyK099Ps => _ige?.Normatives[SoilProbeParams.Ps][NormParam.SafetyK099];

        //------P-------
        public double? NormativeP => _ige?.Normatives[SoilProbeParams.P][NormParam.Normative];
        /// <summary>
        /// The P block reads from `SoilProbeParams.P`, a different key from Ps and Pd, so the three
        /// blocks never share values even though their property names differ by only a letter.
        /// </summary>
        public double? CountP => _ige?.Normatives[SoilProbeParams.P][NormParam.Count];
        public double? MaxP => _ige?.Normatives[SoilProbeParams.P][NormParam.Max];
        public double? MinP => _ige?.Normatives[SoilProbeParams.P][NormParam.Min];
        public double? AverageP => _ige?.Normatives[SoilProbeParams.P][NormParam.Average];
        public double? VariationP => _ige?.Normatives[SoilProbeParams.P][NormParam.Variation];
        /// <summary>
        /// The P pairs run from 085 to 099; each getter repeats the full `_ige?.Normatives[...]`
        /// chain, so the outer lookup is indexed once per property access.
        /// </summary>
        public double? Calced085P => _ige?.Normatives[SoilProbeParams.P][NormParam.Calced085];
        public double? SafetyK085P => _ige?.Normatives[SoilProbeParams.P][NormParam.SafetyK085];
        public double? Calced090P => _ige?.Normatives[SoilProbeParams.P][NormParam.Calced090];
        public double? SafetyK090P => _ige?.Normatives[SoilProbeParams.P][NormParam.SafetyK090];
        public double? Calced095P => _ige?.Normatives[SoilProbeParams.P][NormParam.Calced095];
        public double? SafetyK095P => _ige?.Normatives[SoilProbeParams.P][NormParam.SafetyK095];
        public double? Calced0975P => _ige?.Normatives[SoilProbeParams.P][NormParam.Calced0975];
        public double? SafetyK0975P => _ige?.Normatives[SoilProbeParams.P][NormParam.SafetyK0975];
        public double? Calced098P => _ige?.Normatives[SoilProbeParams.P][NormParam.Calced098];
        public double? SafetyK098P => _ige?.Normatives[SoilProbeParams.P][NormParam.SafetyK098];
        public double? Calced099P => _ige?.Normatives[SoilProbeParams.P][NormParam.Calced099];
        public double? SafetyK099P => _ige?.Normatives[SoilProbeParams.P][NormParam.SafetyK099];

        //------Pd------
        public double? NormativePd => _ige?.Normatives[SoilProbeParams.Pd][NormParam.Normative];
        /// <summary>
        /// The Pd block reads from `SoilProbeParams.Pd` and returns null for every property when
        /// `_ige` is null.
        /// </summary>
        public double? CountPd => _ige?.Normatives[SoilProbeParams.Pd][NormParam.Count];
        public double? MaxPd => _ige?.Normatives[SoilProbeParams.Pd][NormParam.Max];
        public double? MinPd => _ige?.Normatives[SoilProbeParams.Pd][NormParam.Min];
        public double? AveragePd => _ige?.Normatives[SoilProbeParams.Pd][NormParam.Average];
        public double? VariationPd => _ige?.Normatives[SoilProbeParams.Pd][NormParam.Variation];
        public double? Calced085Pd => _ige?.Normatives[SoilProbeParams.Pd][NormParam.Calced085];
        public double? SafetyK085Pd => _ige?.Normatives[SoilProbeParams.Pd][NormParam.SafetyK085];
        public double? Calced090Pd => _ige?.Normatives[SoilProbeParams.Pd][NormParam.Calced090];
        public double? SafetyK090Pd => _ige?.Normatives[SoilProbeParams.Pd][NormParam.SafetyK090];
        public double? Calced095Pd => _ige?.Normatives[SoilProbeParams.Pd][NormParam.Calced095];
        public double? SafetyK095Pd => _ige?.Normatives[SoilProbeParams.Pd][NormParam.SafetyK095];
        public double? Calced0975Pd => _ige?.Normatives[SoilProbeParams.Pd][NormParam.Calced0975];
        public double? SafetyK0975Pd => _ige?.Normatives[SoilProbeParams.Pd][NormParam.SafetyK0975];
        public double? Calced098Pd => _ige?.Normatives[SoilProbeParams.Pd][NormParam.Calced098];
        public double? SafetyK098Pd => _ige?.Normatives[SoilProbeParams.Pd][NormParam.SafetyK098];
        public double? Calced099Pd => _ige?.Normatives[SoilProbeParams.Pd][NormParam.Calced099];
        public double? SafetyK099Pd => _ige?.Normatives[SoilProbeParams.Pd][NormParam.SafetyK099];

        //-------N-------
        public double? NormativeN => _ige?.Normatives[SoilProbeParams.N][NormParam.Normative];
        /// <summary>
        /// The N block reads from `SoilProbeParams.N`; the count is still exposed as `double?`,
        /// like every other count in this class.
        /// </summary>
        public double? CountN => _ige?.Normatives[SoilProbeParams.N][NormParam.Count];
        public double? MaxN => _ige?.Normatives[SoilProbeParams.N][NormParam.Max];
        public double? MinN => _ige?.Normatives[SoilProbeParams.N][NormParam.Min];
        public double? AverageN => _ige?.Normatives[SoilProbeParams.N][NormParam.Average];
        public double? VariationN => _ige?.Normatives[SoilProbeParams.N][NormParam.Variation];
        /// <summary>
        /// The N pairs cover all six suffixes, 085 to 099, as in the Il, Sr, Ps, P and Pd blocks.
        /// </summary>
        public double? Calced085N => _ige?.Normatives[SoilProbeParams.N][NormParam.Calced085];
        public double? SafetyK085N => _ige?.Normatives[SoilProbeParams.N][NormParam.SafetyK085];
        public double? Calced090N => _ige?.Normatives[SoilProbeParams.N][NormParam.Calced090];
        public double? SafetyK090N => _ige?.Normatives[SoilProbeParams.N][NormParam.SafetyK090];
        public double? Calced095N => _ige?.Normatives[SoilProbeParams.N][NormParam.Calced095];
        public double? SafetyK095N => _ige?.Normatives[SoilProbeParams.N][NormParam.SafetyK095];
        public double? Calced0975N => _ige?.Normatives[SoilProbeParams.N][NormParam.Calced0975];
        public double? SafetyK0975N => _ige?.Normatives[SoilProbeParams.N][NormParam.SafetyK0975];
        public double? Calced098N => _ige?.Normatives[SoilProbeParams.N][NormParam.Calced098];
        public double? SafetyK098N => _ige?.Normatives[SoilProbeParams.N][NormParam.SafetyK098];
        public double? Calced099N => _ige?.Normatives[SoilProbeParams.N][NormParam.Calced099];
        public double? SafetyK099N => _ige?.Normatives[SoilProbeParams.N][NormParam.SafetyK099];

        //------E-------
        public double? NormativeE => _ige?.Normatives[SoilProbeParams.E][NormParam.Normative];
        /// <summary>
        /// The E block reads from `SoilProbeParams.E`, separate from the Ek entry used further
        /// down.
        /// </summary>
        public double? CountE => _ige?.Normatives[SoilProbeParams.E][NormParam.Count];
        public double? MaxE => _ige?.Normatives[SoilProbeParams.E][NormParam.Max];
        public double? MinE => _ige?.Normatives[SoilProbeParams.E][NormParam.Min];
        public double? AverageE => _ige?.Normatives[SoilProbeParams.E][NormParam.Average];
        public double? VariationE => _ige?.Normatives[SoilProbeParams.E][NormParam.Variation];
        public double? Calced085E => _ige?.Normatives[SoilProbeParams.E][NormParam.Calced085];
        public double? SafetyK085E => _ige?.Normatives[SoilProbeParams.E][NormParam.SafetyK085];
        public double? Calced090E => _ige?.Normatives[SoilProbeParams.E][NormParam.Calced090];
        public double? SafetyK090E => _ige?.Normatives[SoilProbeParams.E][NormParam.SafetyK090];
        public double? Calced095E => _ige?.Normatives[SoilProbeParams.E][NormParam.Calced095];
        public double? SafetyK095E => _ige?.Normatives[SoilProbeParams.E][NormParam.SafetyK095];
        public double? Calced0975E => _ige?.Normatives[SoilProbeParams.E][NormParam.Calced0975];
        public double? SafetyK0975E => _ige?.Normatives[SoilProbeParams.E][NormParam.SafetyK0975];
        /// <summary>
        /// The E block keeps the 098 and 099 pairs, with the same keys the Ip block reads but
        /// without its percent scaling.
        /// </summary>
        public double? Calced098E => _ige?.Normatives[SoilProbeParams.E][NormParam.Calced098];
        public double? SafetyK098E => _ige?.Normatives[SoilProbeParams.E][NormParam.SafetyK098];
        public double? Calced099E => _ige?.Normatives[SoilProbeParams.E][NormParam.Calced099];
        public double? SafetyK099E => _ige?.Normatives[SoilProbeParams.E][NormParam.SafetyK099];

        /// <summary>
        /// Every Mk property returns a null constant, whatever `_ige` holds, and never touches
        /// `Normatives`, so callers get the same null they would see for any property when `_ige`
        /// is missing.
        /// </summary>
        public double? NormativeMk => null;
        public double? CountMk  => null;
        public double? MaxMk => null;
        public double? MinMk => null;
        public double? AverageMk => null;
        public double? VariationMk => null;
        /// <summary>
        /// The Mk pairs keep the same suffix names as the other blocks, so the property set lines
        /// up, but each one still evaluates to null.
        /// </summary>
        public double? Calced085Mk => null;
        public double? SafetyK085Mk => null;
        public double? Calced090Mk => null;
        public double? SafetyK090Mk => null;
        public double? Calced095Mk => null;
        public double? SafetyK095Mk => null;
        public double? Calced0975Mk => null;
        public double? SafetyK0975Mk => null;
        public double? Calced098Mk => null;
        public double? SafetyK098Mk => null;
        public double? Calced099Mk => null;
        public double? SafetyK099Mk => null;

        //--------Ek-------
        public double? NormativeEk => _ige?.Normatives[SoilProbeParams.Ek][NormParam.Normative];
        /// <summary>
        /// The Ek block reads from `SoilProbeParams.Ek` with the same null propagation through `?.`
        /// as the blocks above.
        /// </summary>
        public double? CountEk => _ige?.Normatives[SoilProbeParams.Ek][NormParam.Count];
        public double? MaxEk => _ige?.Normatives[SoilProbeParams.Ek][NormParam.Max];
        public double? MinEk => _ige?.Normatives[SoilProbeParams.Ek][NormParam.Min];
        public double? AverageEk => _ige?.Normatives[SoilProbeParams.Ek][NormParam.Average];
        public double? VariationEk => _ige?.Normatives[SoilProbeParams.Ek][NormParam.Variation];
        /// <summary>
        /// The Ek Calced/SafetyK pairs here run from 085 to 0975; this block defines no 098 or 099
        /// properties.
        /// </summary>
        public double? Calced085Ek => _ige?.Normatives[SoilProbeParams.Ek][NormParam.Calced085];
        public double? SafetyK085Ek => _ige?.Normatives[SoilProbeParams.Ek][NormParam.SafetyK085];
        public double? Calced090Ek => _ige?.Normatives[SoilProbeParams.Ek][NormParam.Calced090];
        public double? SafetyK090Ek => _ige?.Normatives[SoilProbeParams.Ek][NormParam.SafetyK090];
        public double? Calced095Ek => _ige?.Normatives[SoilProbeParams.Ek][NormParam.Calced095];
        public double? SafetyK095Ek => _ige?.Normatives[SoilProbeParams.Ek][NormParam.SafetyK095];
        /// <summary>
        /// The 0975 pair reads the Calced0975 and SafetyK0975 keys of the Ek entry, returned as
        /// stored.
        /// </summary>
        public double? Calced0975Ek => _ige?.Normatives[SoilProbeParams.Ek][NormParam.Calced0975];
        public double? SafetyK0975Ek => _ige?.Normatives[SoilProbeParams.Ek][NormParam.SafetyK0975];
    }
}
