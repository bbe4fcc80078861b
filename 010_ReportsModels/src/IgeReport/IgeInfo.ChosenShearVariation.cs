/*
 * Exposes read-only values of IgeInfo, each taken from the normative table of the wrapped _ige
 * object. Every getter picks a key using a fixed priority over six counters. It checks
 * ValidCountKp, ValidCountKv, ValidCountKzv, ValidCountNp, ValidCountNv and ValidCountNzv in that
 * order, reads the key that goes with the first counter above zero, and yields null if none is
 * positive. The X-named keys are read at NormParam.A and the three C properties at
 * NormParam.Calc085. Nothing is cached, so each read reflects the counters and _ige as they are at
 * that moment, and no call order is needed.
 */
using Sybedor.Iges;
using Common.Data;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        /// <summary>
        /// Reads column A of the X00251 family of keys. The first positive counter picks the
        /// variant: the K-suffixed keys (K, KВ, KСР) first, then the plain, В and СР keys. Example:
        /// with ValidCountKp = 0 and ValidCountKv = 2 it returns Normatives[X00251KВ][A], even if
        /// ValidCountNp is also positive.
        /// </summary>
        public double? VariationShiftT00251
        {
            get
            {
                // Once a counter here is positive, the getter returns this lookup's result as it
                // is, which is null when _ige is null. It never falls through to a later tier, so
                // the order of these checks decides which data set wins.
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X00251K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X00251KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X00251KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X00251][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X00251В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X00251СР][NormParam.A];
                // Reached only when all six counters are zero or negative, so an element with no
                // positive counter reports null instead of a number.
                return null;
            }
        }
        /// <summary>
        /// Same priority chain as VariationShiftT00251, reading the X0051 keys. The digits after T
        /// in each property name are the digits of the key it reads, which is how properties and
        /// keys stay paired.
        /// </summary>
        public double? VariationShiftT0051
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X0051K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X0051KВ][NormParam.A];
                // Chosen when ValidCountKp and ValidCountKv are both zero or below and
                // ValidCountKzv is positive. For example, counts 0, 0, 5 return
                // Normatives[X0051KСР][A].
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X0051KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X0051][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X0051В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X0051СР][NormParam.A];
                return null;
            }
        }
        /// <summary>
        /// Reads the X00751 keys at column A with the same counter order. All sibling getters test
        /// the same counters, so within one unchanged state they all read from the same tier.
        /// </summary>
        public double? VariationShiftT00751
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X00751K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X00751KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X00751KСР][NormParam.A];
                // First lookup of the plain tier. It is used only when none of the three K
                // counters is positive and ValidCountNp is. For example, counts 0, 0, 0, 4 select
                // X00751 with no suffix.
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X00751][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X00751В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X00751СР][NormParam.A];
                return null;
            }
        }
        /// <summary>
        /// X011 keys, column A. The six-step chain is repeated in every getter, so a change to the
        /// priority order has to be made in each of them to keep the properties consistent.
        /// </summary>
        public double? VariationShiftT011
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X011K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X011KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X011KСР][NormParam.A];
                // Chosen after the K tier is empty. The plain X011 key is the fallback before the
                // В and СР variants of the same tier.
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X011][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X011В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X011СР][NormParam.A];
                return null;
            }
        }
        /// <summary>
        /// X01251 keys, column A. It follows the same selection as the other VariationShift getters
        /// and returns null when no counter is positive.
        /// </summary>
        public double? VariationShiftT01251
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X01251K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X01251KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X01251KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X01251][NormParam.A];
                // Reached only when the first four counters are all zero or below and ValidCountNv
                // is positive. For example, counts 0, 0, 0, 0, 1 read X01251В.
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X01251В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X01251СР][NormParam.A];
                return null;
            }
        }
        /// <summary>
        /// X0151 keys, column A. The counters are read again on every access, so a report that
        /// reads many of these properties evaluates the chain once per property.
        /// </summary>
        public double? VariationShiftT0151
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X0151K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X0151KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X0151KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X0151][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X0151В][NormParam.A];
                // Last tier: it is used only when ValidCountNzv is the sole positive counter, e.g.
                // counts 0, 0, 0, 0, 0, 6 read X0151СР.
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X0151СР][NormParam.A];
                return null;
            }
        }
        /// <summary>
        /// X021 keys, column A, with the same counter priority. A positive count in an early tier
        /// hides every later tier, even when the later tiers have larger counts.
        /// </summary>
        public double? VariationShiftT021
        {
            get
            {
                // For example, ValidCountKp = 1 and ValidCountNp = 10 still returns X021K, because
                // only the sign of each counter is tested, not its size.
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X021K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X021KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X021KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X021][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X021В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X021СР][NormParam.A];
                return null;
            }
        }
        /// <summary>
        /// X031 keys, column A. The same chain applies, and the result is null when every counter
        /// is zero or negative.
        /// </summary>
        public double? VariationShiftT031
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X031K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X031KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X031KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X031][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X031В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X031СР][NormParam.A];
                return null;
            }
        }
        /// <summary>
        /// X051 keys, column A. This is the last property of the group whose names end in 1; the
        /// next two groups repeat the same nine key stems with final digits 2 and 3.
        /// </summary>
        public double? VariationShiftT051
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X051K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X051KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X051KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X051][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X051В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X051СР][NormParam.A];
                return null;
            }
        }

        /// <summary>
        /// Starts the group whose names end in 2. It mirrors VariationShiftT00251 exactly but reads
        /// the X00252 keys, so each of its six lookups uses the matching suffix of that stem.
        /// </summary>
        public double? VariationShiftT00252
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X00252K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X00252KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X00252KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X00252][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X00252В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X00252СР][NormParam.A];
                return null;
            }
        }
        /// <summary>
        /// X0052 keys, column A. It is chosen by the same first-positive-counter rule as every
        /// other getter here.
        /// </summary>
        public double? VariationShiftT0052
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X0052K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X0052KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X0052KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X0052][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X0052В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X0052СР][NormParam.A];
                return null;
            }
        }
        /// <summary>
        /// X00752 keys, column A. The null-conditional on _ige means a missing _ige gives null for
        /// whichever tier is chosen.
        /// </summary>
        public double? VariationShiftT00752
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X00752K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X00752KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X00752KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X00752][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X00752В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X00752СР][NormParam.A];
                return null;
            }
        }
        /// <summary>
        /// X012 keys, column A. The K tier takes priority over the plain tier, just as in the group
        /// ending in 1.
        /// </summary>
        public double? VariationShiftT012
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X012K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X012KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X012KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X012][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X012В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X012СР][NormParam.A];
                return null;
            }
        }
        /// <summary>
        /// X01252 keys, column A. It reads the same six counters as the other properties.
        /// </summary>
        public double? VariationShiftT01252
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X01252K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X01252KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X01252KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X01252][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X01252В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X01252СР][NormParam.A];
                return null;
            }
        }
        /// <summary>
        /// X0152 keys, column A. With counts 0, 3, 0, 0, 0, 0 it returns Normatives[X0152KВ][A].
        /// </summary>
        public double? VariationShiftT0152
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X0152K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X0152KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X0152KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X0152][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X0152В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X0152СР][NormParam.A];
                return null;
            }
        }
        /// <summary>
        /// X022 keys, column A. It returns null only through the final return or a null _ige.
        /// </summary>
        public double? VariationShiftT022
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X022K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X022KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X022KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X022][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X022В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X022СР][NormParam.A];
                return null;
            }
        }
        /// <summary>
        /// X032 keys, column A, chosen by the usual counter priority.
        /// </summary>
        public double? VariationShiftT032
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X032K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X032KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X032KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X032][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X032В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X032СР][NormParam.A];
                return null;
            }
        }
        /// <summary>
        /// X052 keys, column A. This closes the group ending in 2.
        /// </summary>
        public double? VariationShiftT052
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X052K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X052KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X052KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X052][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X052В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X052СР][NormParam.A];
                return null;
            }
        }

        /// <summary>
        /// Starts the group whose names end in 3. It reads the X00253 keys with the same six-step
        /// priority and column A.
        /// </summary>
        public double? VariationShiftT00253
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X00253K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X00253KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X00253KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X00253][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X00253В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X00253СР][NormParam.A];
                return null;
            }
        }
        /// <summary>
        /// X0053 keys, column A. For example, counts 0, 0, 2, 0, 0, 0 return X0053KСР.
        /// </summary>
        public double? VariationShiftT0053
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X0053K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X0053KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X0053KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X0053][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X0053В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X0053СР][NormParam.A];
                return null;
            }
        }
        /// <summary>
        /// X00753 keys, column A. It follows the same chain as the other getters.
        /// </summary>
        public double? VariationShiftT00753
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X00753K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X00753KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X00753KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X00753][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X00753В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X00753СР][NormParam.A];
                return null;
            }
        }
        /// <summary>
        /// X013 keys, column A. The plain, В and СР variants are consulted only when all K counters
        /// are not positive.
        /// </summary>
        public double? VariationShiftT013
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X013K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X013KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X013KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X013][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X013В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X013СР][NormParam.A];
                return null;
            }
        }
        /// <summary>
        /// X01253 keys, column A, with the usual priority.
        /// </summary>
        public double? VariationShiftT01253
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X01253K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X01253KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X01253KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X01253][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X01253В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X01253СР][NormParam.A];
                return null;
            }
        }
        /// <summary>
        /// X0153 keys, column A. It is recomputed on every read.
        /// </summary>
        public double? VariationShiftT0153
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X0153K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X0153KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X0153KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X0153][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X0153В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X0153СР][NormParam.A];
                return null;
            }
        }
        /// <summary>
        /// X023 keys, column A, chosen by the same counter order.
        /// </summary>
        public double? VariationShiftT023
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X023K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X023KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X023KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X023][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X023В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X023СР][NormParam.A];
                return null;
            }
        }
        /// <summary>
        /// X033 keys, column A, chosen by the same counter order.
        /// </summary>
        public double? VariationShiftT033
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X033K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X033KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X033KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X033][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X033В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X033СР][NormParam.A];
                return null;
            }
        }
        /// <summary>
        /// X053 keys, column A. This is the last of the column-A properties.
        /// </summary>
        public double? VariationShiftT053
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.X053K][NormParam.A];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.X053KВ][NormParam.A];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.X053KСР][NormParam.A];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.X053][NormParam.A];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.X053В][NormParam.A];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.X053СР][NormParam.A];
                return null;
            }
        }

        /// <summary>
        /// Uses the same counter priority but reads column Calc085 instead of A, from the C1 family
        /// of keys. For example, ValidCountKp = 0 and ValidCountKv = 1 give
        /// Normatives[C1KВ][Calc085].
        /// </summary>
        public double? Calced085ShiftC1
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.C1K][NormParam.Calc085];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.C1KВ][NormParam.Calc085];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.C1KСР][NormParam.Calc085];
                // The plain-tier key here is ShiftCNp1, not a name built from C1 like the other
                // five, so adding a variant means checking each key name one by one.
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.ShiftCNp1][NormParam.Calc085];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.C1В][NormParam.Calc085];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.C1СР][NormParam.Calc085];
                return null;
            }
        }
        /// <summary>
        /// Same as Calced085ShiftC1 for the C2 keys, also at column Calc085.
        /// </summary>
        public double? Calced085ShiftC2
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.C2K][NormParam.Calc085];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.C2KВ][NormParam.Calc085];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.C2KСР][NormParam.Calc085];
                // As with C1, the plain tier uses ShiftCNp2, not a C2-pattern name.
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.ShiftCNp2][NormParam.Calc085];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.C2В][NormParam.Calc085];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.C2СР][NormParam.Calc085];
                return null;
            }
        }
        /// <summary>
        /// Reads the С3 keys at column Calc085 with the same priority.
        /// </summary>
        public double? Calced085ShiftC3
        {
            get
            {
                // The С3 key names are written with Cyrillic letters, unlike C1 and C2. Some of
                // them, such as С3КCР, mix Cyrillic and Latin letters, so each identifier must be
                // kept character for character or it will name a different member.
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.С3К][NormParam.Calc085];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.С3КВ][NormParam.Calc085];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.С3КCР][NormParam.Calc085];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.С3][NormParam.Calc085];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.С3В][NormParam.Calc085];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.С3CР][NormParam.Calc085];
                return null;
            }
        }
    }
}
