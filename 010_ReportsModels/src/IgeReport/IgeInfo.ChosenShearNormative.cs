/*
 * Supplies thirty read-only report values for one IgeInfo, each read from the two-level Normatives
 * lookup of the wrapped _ige object. Every getter tests the same six counts in a fixed order
 * (ValidCountKp, ValidCountKv, ValidCountKzv, ValidCountNp, ValidCountNv, ValidCountNzv), and the
 * first count above zero picks which block of SoilProbeParams keys is read; the blocks sit 36 keys
 * apart, so the six candidate keys of one getter step by 36. The twenty-seven NormativeShift
 * getters read the NormParam.Value entry and the three MaxShift getters read NormParam.MaxValue.
 * Nothing is cached: each get re-reads the counts and the lookup, so results follow whatever state
 * the rest of the partial class holds at that moment. A null _ige, or no positive count, yields
 * null.
 */
using Common.Data;

using Sybedor.Iges;


namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        /// <summary>
        /// First key of the first series: the Kp group reads t002, and each later group adds 36,
        /// giving t038, t074, t110, t146 and t182. Only the first group with a positive count is
        /// consulted, so with ValidCountKp = 0 and ValidCountKv = 3 the getter returns the Value
        /// entry under t038 even when ValidCountNzv is also positive.
        /// </summary>
        public double? NormativeShiftT00251
        {
            get
            {
                // The test is strictly greater than zero, so a count of zero, or a negative one,
                // counts as absent and control moves on to the next group.
                if (ValidCountKp > 0)
                {
                    // Only _ige itself is null-checked by the ?. operator; when it is null the
                    // whole chain short-circuits to null, and when it is set both indexers run as
                    // usual.
                    return _ige?.Normatives[SoilProbeParams.t002][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    // Reached only when ValidCountKp is not positive; t038 is t002 plus one block
                    // stride of 36.
                    return _ige?.Normatives[SoilProbeParams.t038][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t074][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t110][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t146][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    // ValidCountNzv is tested last, so its block (t182 here, 2 + 180) is read only
                    // after all five earlier counts are zero or below.
                    return _ige?.Normatives[SoilProbeParams.t182][NormParam.Value];
                }

                // Reached only when none of the six counts is positive, so callers see null rather
                // than a zero or default value.
                return null;
            }
        }

        /// <summary>
        /// Second position of the first series, one key above NormativeShiftT00251 in every group:
        /// t003, t039, t075, t111, t147, t183.
        /// </summary>
        public double? NormativeShiftT0051
        {
            get
            {
                // Once a group is selected its lookup result is returned as it is, even if that
                // result is null; the getter does not go on to test a later group in that case.
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t003][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t039][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t075][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t111][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t147][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t183][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Third position of the first series, keys t004, t040, t076, t112, t148, t184, chosen by
        /// the same count precedence as the other getters.
        /// </summary>
        public double? NormativeShiftT00751
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t004][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t040][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t076][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t112][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t148][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t184][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Worked stride for this getter: Kp reads t005, then 5 + 36 = t041 for Kv, 5 + 72 = t077
        /// for Kzv, 5 + 108 = t113 for Np, 5 + 144 = t149 for Nv and 5 + 180 = t185 for Nzv.
        /// </summary>
        public double? NormativeShiftT011
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t005][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t041][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t077][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t113][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t149][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t185][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Fifth position of the first series: keys t006, t042, t078, t114, t150, t186, each read
        /// through the Value entry.
        /// </summary>
        public double? NormativeShiftT01251
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t006][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t042][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t078][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t114][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t150][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t186][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Sixth position of the first series: keys t007, t043, t079, t115, t151, t187.
        /// </summary>
        public double? NormativeShiftT0151
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t007][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t043][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t079][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t115][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t151][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t187][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Seventh position of the first series: keys t008, t044, t080, t116, t152, t188.
        /// </summary>
        public double? NormativeShiftT021
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t008][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t044][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t080][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t116][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t152][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t188][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Eighth position of the first series: keys t009, t045, t081, t117, t153, t189.
        /// </summary>
        public double? NormativeShiftT031
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t009][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t045][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t081][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t117][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t153][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t189][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Last NormativeShift getter of the first series, keys t010, t046, t082, t118, t154, t190;
        /// the next key in each block (t011, t047, and so on) is read by MaxShiftC1 through
        /// MaxValue instead.
        /// </summary>
        public double? NormativeShiftT051
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t010][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t046][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t082][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t118][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t154][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t190][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Start of the second series, which sits 12 keys above the first inside each block: t002 +
        /// 12 = t014 for Kp, then t050, t086, t122, t158, t194 for the later groups.
        /// </summary>
        public double? NormativeShiftT00252
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t014][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t050][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t086][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t122][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t158][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t194][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Second position of the second series, matching NormativeShiftT0051 shifted by 12: keys
        /// t015, t051, t087, t123, t159, t195.
        /// </summary>
        public double? NormativeShiftT0052
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t015][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t051][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t087][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t123][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t159][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t195][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Third position of the second series: keys t016, t052, t088, t124, t160, t196.
        /// </summary>
        public double? NormativeShiftT00752
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t016][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t052][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t088][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t124][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t160][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t196][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Fourth position of the second series: keys t017, t053, t089, t125, t161, t197, the same
        /// pattern as NormativeShiftT011 plus 12.
        /// </summary>
        public double? NormativeShiftT012
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t017][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t053][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t089][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t125][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t161][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t197][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Fifth position of the second series: keys t018, t054, t090, t126, t162, t198.
        /// </summary>
        public double? NormativeShiftT01252
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t018][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t054][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t090][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t126][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t162][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t198][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Sixth position of the second series: keys t019, t055, t091, t127, t163, t199.
        /// </summary>
        public double? NormativeShiftT0152
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t019][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t055][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t091][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t127][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t163][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t199][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Seventh position of the second series: keys t020, t056, t092, t128, t164, t200.
        /// </summary>
        public double? NormativeShiftT022
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t020][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t056][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t092][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t128][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t164][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t200][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Eighth position of the second series: keys t021, t057, t093, t129, t165, t201.
        /// </summary>
        public double? NormativeShiftT032
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t021][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t057][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t093][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t129][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t165][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t201][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Last NormativeShift getter of the second series, keys t022, t058, t094, t130, t166,
        /// t202; MaxShiftC2 reads the key just after it in each block.
        /// </summary>
        public double? NormativeShiftT052
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t022][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t058][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t094][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t130][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t166][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t202][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Start of the third series, 24 keys above the first inside each block: t002 + 24 = t026
        /// for Kp, then t062, t098, t134, t170, t206.
        /// </summary>
        public double? NormativeShiftT00253
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t026][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t062][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t098][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t134][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t170][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t206][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Second position of the third series: keys t027, t063, t099, t135, t171, t207, read
        /// through the Value entry.
        /// </summary>
        public double?NormativeShiftT0053
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t027][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t063][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t099][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t135][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t171][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t207][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Third position of the third series: keys t028, t064, t100, t136, t172, t208.
        /// </summary>
        public double? NormativeShiftT00753
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t028][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t064][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t100][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t136][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t172][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t208][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Fourth position of the third series: keys t029, t065, t101, t137, t173, t209, which is
        /// NormativeShiftT011 shifted by 24.
        /// </summary>
        public double? NormativeShiftT013
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t029][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t065][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t101][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t137][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t173][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t209][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Fifth position of the third series: keys t030, t066, t102, t138, t174, t210.
        /// </summary>
        public double? NormativeShiftT01253
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t030][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t066][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t102][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t138][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t174][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t210][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Sixth position of the third series: keys t031, t067, t103, t139, t175, t211.
        /// </summary>
        public double? NormativeShiftT0153
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t031][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t067][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t103][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t139][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t175][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t211][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Seventh position of the third series: keys t032, t068, t104, t140, t176, t212.
        /// </summary>
        public double? NormativeShiftT023
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t032][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t068][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t104][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t140][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t176][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t212][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Eighth position of the third series: keys t033, t069, t105, t141, t177, t213.
        /// </summary>
        public double? NormativeShiftT033
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t033][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t069][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t105][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t141][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t177][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t213][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Last NormativeShift getter of the third series, keys t034, t070, t106, t142, t178, t214;
        /// the key after it in each block belongs to MaxShiftC3.
        /// </summary>
        public double? NormativeShiftT053
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t034][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t070][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t106][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t142][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t178][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t214][NormParam.Value];
                }

                return null;
            }
        }

        /// <summary>
        /// Same count precedence as the NormativeShift getters, but it reads the MaxValue entry of
        /// the key that follows the first series: t011, t047, t083, t119, t155, t191.
        /// </summary>
        public double? MaxShiftC1
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    // Indexing by NormParam.MaxValue instead of NormParam.Value selects a
                    // different entry stored under the same key; an edit that swaps the two would
                    // still compile.
                    return _ige?.Normatives[SoilProbeParams.t011][NormParam.MaxValue];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t047][NormParam.MaxValue];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t083][NormParam.MaxValue];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t119][NormParam.MaxValue];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t155][NormParam.MaxValue];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t191][NormParam.MaxValue];
                }

                return null;
            }
        }

        /// <summary>
        /// MaxValue entry for the key after the second series, 12 above MaxShiftC1 in each block:
        /// t023, t059, t095, t131, t167, t203.
        /// </summary>
        public double? MaxShiftC2
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t023][NormParam.MaxValue];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t059][NormParam.MaxValue];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t095][NormParam.MaxValue];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t131][NormParam.MaxValue];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t167][NormParam.MaxValue];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t203][NormParam.MaxValue];
                }

                return null;
            }
        }

        /// <summary>
        /// MaxValue entry for the key after the third series: t035, t071, t107, t143, t179, t215,
        /// with t215 the highest key read in this file.
        /// </summary>
        public double? MaxShiftC3
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t035][NormParam.MaxValue];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t071][NormParam.MaxValue];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t107][NormParam.MaxValue];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t143][NormParam.MaxValue];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t179][NormParam.MaxValue];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.t215][NormParam.MaxValue];
                }

                // As in every getter here, null is returned only when no count is positive; a
                // selected group never falls back to this line.
                return null;
            }
        }
    }
}
