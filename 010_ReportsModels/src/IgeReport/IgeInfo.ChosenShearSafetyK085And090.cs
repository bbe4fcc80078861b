/*
 * Each getter exposes one nullable report value read from the `_ige` object's `Normatives` table,
 * indexed first by a `SoilProbeParams` row and then by a `NormParam` column. Each getter tests the
 * counts `ValidCountKp`, `ValidCountKv`, `ValidCountKzv`, `ValidCountNp`, `ValidCountNv` and
 * `ValidCountNzv` in that fixed order. It reads from the row block of the first count above zero,
 * so the same counts decide which block every getter here uses. A later branch's row is the `Kp`
 * row plus 36 per step down that order. The SafetyK085 getters read column 7 and the SafetyK090
 * getters column 9; with no positive count, or a null `_ige`, they yield null.
 */
using Common.Data;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        /// <summary>
        /// First getter of the SafetyK085 run that reads column `(NormParam)7`. Its `Kp` row is
        /// 145, and each fallback branch adds 36, giving 181, 217, 253, 289 and 325 down the chain.
        /// </summary>
        public double? SafetyK085ShiftT0052
        {
            get
            {
                // `Kp` is tested first. So when `ValidCountKp` is 1 and `ValidCountNv` is 5, row
                // 145 is returned and the `Nv` row is never read. A count of zero or below passes
                // on to the next test.
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 145][(NormParam) 7];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 181][(NormParam) 7];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 217][(NormParam) 7];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 253][(NormParam) 7];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 289][(NormParam) 7];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 325][(NormParam) 7];
                // Reached only when none of the six counts is above zero. The report then gets no
                // value, just as it does when `_ige` is null through the `?.` operator.
                return null;
            }
        }

        /// <summary>
        /// Same chain as `SafetyK085ShiftT0052`, shifted by one row: `Kp` row 146 instead of 145,
        /// and so 182, 218, 254, 290 and 326 for the later branches.
        /// </summary>
        public double? SafetyK085ShiftT00752
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 146][(NormParam) 7];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 182][(NormParam) 7];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 218][(NormParam) 7];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 254][(NormParam) 7];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 290][(NormParam) 7];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 326][(NormParam) 7];
                return null;
            }
        }

        /// <summary>
        /// `Kp` row 147. Rows 145 to 152 in this run rise by one per getter, and every branch below
        /// keeps the 36-row step, ending at `Nzv` row 327.
        /// </summary>
        public double? SafetyK085ShiftT012
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 147][(NormParam) 7];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 183][(NormParam) 7];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 219][(NormParam) 7];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 255][(NormParam) 7];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 291][(NormParam) 7];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 327][(NormParam) 7];
                return null;
            }
        }

        /// <summary>
        /// `Kp` row 148 and `Nzv` row 328, since 148 + 5 × 36 = 328. Every getter here follows this
        /// arithmetic for its last branch.
        /// </summary>
        public double? SafetyK085ShiftT01252
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 148][(NormParam) 7];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 184][(NormParam) 7];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 220][(NormParam) 7];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 256][(NormParam) 7];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 292][(NormParam) 7];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 328][(NormParam) 7];
                return null;
            }
        }

        /// <summary>
        /// `Kp` row 149. Because the chain returns on the first positive count, a table that holds
        /// values only in a later block is not read while an earlier count is positive.
        /// </summary>
        public double? SafetyK085ShiftT0152
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 149][(NormParam) 7];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 185][(NormParam) 7];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 221][(NormParam) 7];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 257][(NormParam) 7];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 293][(NormParam) 7];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 329][(NormParam) 7];
                return null;
            }
        }

        /// <summary>
        /// `Kp` row 150. If `_ige` is null, `?.` yields null even though a count was positive, so a
        /// null result does not by itself mean all counts were zero.
        /// </summary>
        public double? SafetyK085ShiftT022
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 150][(NormParam) 7];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 186][(NormParam) 7];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 222][(NormParam) 7];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 258][(NormParam) 7];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 294][(NormParam) 7];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 330][(NormParam) 7];
                return null;
            }
        }

        /// <summary>
        /// `Kp` row 151. Its fallbacks are `Kv` 187, `Kzv` 223, `Np` 259, `Nv` 295 and `Nzv` 331.
        /// </summary>
        public double? SafetyK085ShiftT032
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 151][(NormParam) 7];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 187][(NormParam) 7];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 223][(NormParam) 7];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 259][(NormParam) 7];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 295][(NormParam) 7];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 331][(NormParam) 7];
                return null;
            }
        }

        /// <summary>
        /// Last getter of the first K085 run, at `Kp` row 152. The next run starts at 156 because
        /// rows 153 to 155 are read by `SafetyK090ShiftC2`, `SafetyK090ShiftFi2` and
        /// `SafetyK090ShiftTanFi2`.
        /// </summary>
        public double? SafetyK085ShiftT052
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 152][(NormParam) 7];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 188][(NormParam) 7];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 224][(NormParam) 7];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 260][(NormParam) 7];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 296][(NormParam) 7];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 332][(NormParam) 7];
                return null;
            }
        }

        /// <summary>
        /// Opens the second K085 run at `Kp` row 156, still in column 7. Its later branches sit at
        /// 192, 228, 264, 300 and 336.
        /// </summary>
        public double? SafetyK085ShiftT00253
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 156][(NormParam) 7];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 192][(NormParam) 7];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 228][(NormParam) 7];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 264][(NormParam) 7];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 300][(NormParam) 7];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 336][(NormParam) 7];
                return null;
            }
        }

        /// <summary>
        /// `Kp` row 157 lies 12 above `SafetyK085ShiftT0052`'s row 145. The same 12-row gap holds
        /// for each later pair in the two runs, up to `T053` at 164 against `T052` at 152.
        /// </summary>
        public double? SafetyK085ShiftT0053
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 157][(NormParam) 7];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 193][(NormParam) 7];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 229][(NormParam) 7];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 265][(NormParam) 7];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 301][(NormParam) 7];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 337][(NormParam) 7];
                return null;
            }
        }

        /// <summary>
        /// `Kp` row 158, twelve above `SafetyK085ShiftT00752`'s row 146. Its fallback branches run
        /// from 194 to 338 in steps of 36.
        /// </summary>
        public double? SafetyK085ShiftT00753
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 158][(NormParam) 7];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 194][(NormParam) 7];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 230][(NormParam) 7];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 266][(NormParam) 7];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 302][(NormParam) 7];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 338][(NormParam) 7];
                return null;
            }
        }

        /// <summary>
        /// `Kp` row 159 in column 7. When `ValidCountKp` and `ValidCountKv` are zero and
        /// `ValidCountKzv` is positive, the third test returns row 231.
        /// </summary>
        public double? SafetyK085ShiftT013
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 159][(NormParam) 7];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 195][(NormParam) 7];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 231][(NormParam) 7];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 267][(NormParam) 7];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 303][(NormParam) 7];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 339][(NormParam) 7];
                return null;
            }
        }

        /// <summary>
        /// `Kp` row 160. When only `ValidCountNzv` is positive, all five earlier tests fail and row
        /// 340 is read; this is the last lookup before the null return.
        /// </summary>
        public double? SafetyK085ShiftT01253
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 160][(NormParam) 7];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 196][(NormParam) 7];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 232][(NormParam) 7];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 268][(NormParam) 7];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 304][(NormParam) 7];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 340][(NormParam) 7];
                return null;
            }
        }

        /// <summary>
        /// `Kp` row 161, twelve above `SafetyK085ShiftT0152`'s 149. The `Nv` branch reads 305 and
        /// the `Nzv` branch 341.
        /// </summary>
        public double? SafetyK085ShiftT0153
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 161][(NormParam) 7];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 197][(NormParam) 7];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 233][(NormParam) 7];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 269][(NormParam) 7];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 305][(NormParam) 7];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 341][(NormParam) 7];
                return null;
            }
        }

        /// <summary>
        /// `Kp` row 162, paired with row 150 of `SafetyK085ShiftT022`. Its fallbacks are 198, 234,
        /// 270, 306 and 342.
        /// </summary>
        public double? SafetyK085ShiftT023
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 162][(NormParam) 7];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 198][(NormParam) 7];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 234][(NormParam) 7];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 270][(NormParam) 7];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 306][(NormParam) 7];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 342][(NormParam) 7];
                return null;
            }
        }

        /// <summary>
        /// `Kp` row 163, paired with row 151 of `SafetyK085ShiftT032`. Its fallbacks are 199, 235,
        /// 271, 307 and 343.
        /// </summary>
        public double? SafetyK085ShiftT033
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 163][(NormParam) 7];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 199][(NormParam) 7];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 235][(NormParam) 7];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 271][(NormParam) 7];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 307][(NormParam) 7];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 343][(NormParam) 7];
                return null;
            }
        }

        /// <summary>
        /// Highest K085 row, `Kp` 164. The next row, 165, is read by `SafetyK090ShiftC3` rather
        /// than by another K085 getter.
        /// </summary>
        public double? SafetyK085ShiftT053
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 164][(NormParam) 7];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 200][(NormParam) 7];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 236][(NormParam) 7];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 272][(NormParam) 7];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 308][(NormParam) 7];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 344][(NormParam) 7];
                return null;
            }
        }

        /// <summary>
        /// From here on every getter reads column `(NormParam)9` instead of 7. The `Kp` row is 141,
        /// so the `Nzv` row is 141 + 5 × 36 = 321.
        /// </summary>
        public double? SafetyK090ShiftC1
        {
            get
            {
                // Same priority as the K085 getters, so the K085 and K090 values in one report
                // come from the same row block whenever the counts do not change between reads.
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 141][(NormParam) 9];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 177][(NormParam) 9];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 213][(NormParam) 9];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 249][(NormParam) 9];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 285][(NormParam) 9];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 321][(NormParam) 9];
                return null;
            }
        }

        /// <summary>
        /// `Kp` row 153, twelve above `SafetyK090ShiftC1`. Its fallbacks are 189, 225, 261, 297 and
        /// 333.
        /// </summary>
        public double? SafetyK090ShiftC2
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 153][(NormParam) 9];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 189][(NormParam) 9];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 225][(NormParam) 9];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 261][(NormParam) 9];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 297][(NormParam) 9];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 333][(NormParam) 9];
                return null;
            }
        }

        /// <summary>
        /// `Kp` row 165, twelve above `SafetyK090ShiftC2`. The three C getters therefore start at
        /// 141, 153 and 165.
        /// </summary>
        public double? SafetyK090ShiftC3
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 165][(NormParam) 9];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 201][(NormParam) 9];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 237][(NormParam) 9];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 273][(NormParam) 9];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 309][(NormParam) 9];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 345][(NormParam) 9];
                return null;
            }
        }

        /// <summary>
        /// `Kp` row 142, one above `SafetyK090ShiftC1`. In each `Kp` triple read here, the C, Fi
        /// and TanFi rows are consecutive.
        /// </summary>
        public double? SafetyK090ShiftFi1
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 142][(NormParam) 9];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 178][(NormParam) 9];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 214][(NormParam) 9];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 250][(NormParam) 9];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 286][(NormParam) 9];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 322][(NormParam) 9];
                return null;
            }
        }

        /// <summary>
        /// `Kp` row 154, between `SafetyK090ShiftC2` at 153 and `SafetyK090ShiftTanFi2` at 155. Its
        /// `Nzv` branch reads 334.
        /// </summary>
        public double? SafetyK090ShiftFi2
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 154][(NormParam) 9];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 190][(NormParam) 9];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 226][(NormParam) 9];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 262][(NormParam) 9];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 298][(NormParam) 9];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 334][(NormParam) 9];
                return null;
            }
        }

        /// <summary>
        /// `Kp` row 166, one above `SafetyK090ShiftC3`. Its fallbacks are 202, 238, 274, 310 and
        /// 346.
        /// </summary>
        public double? SafetyK090ShiftFi3
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 166][(NormParam) 9];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 202][(NormParam) 9];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 238][(NormParam) 9];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 274][(NormParam) 9];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 310][(NormParam) 9];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 346][(NormParam) 9];
                return null;
            }
        }

        /// <summary>
        /// `Kp` row 143 completes the triple 141, 142, 143 with `SafetyK090ShiftC1` and
        /// `SafetyK090ShiftFi1`. The `Kv` branch reads 179.
        /// </summary>
        public double? SafetyK090ShiftTanFi1
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 143][(NormParam) 9];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 179][(NormParam) 9];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 215][(NormParam) 9];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 251][(NormParam) 9];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 287][(NormParam) 9];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 323][(NormParam) 9];
                return null;
            }
        }

        /// <summary>
        /// `Kp` row 155 closes the second triple, 153 to 155. These are the three rows that sit
        /// between the two K085 runs.
        /// </summary>
        public double? SafetyK090ShiftTanFi2
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 155][(NormParam) 9];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 191][(NormParam) 9];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 227][(NormParam) 9];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 263][(NormParam) 9];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 299][(NormParam) 9];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 335][(NormParam) 9];
                return null;
            }
        }

        /// <summary>
        /// `Kp` row 167 is the highest `Kp` row read here. Adding 36 gives the `Kv` row 203, and
        /// the `Kv` rows read here run from 168 up to that row.
        /// </summary>
        public double? SafetyK090ShiftTanFi3
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 167][(NormParam) 9];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 203][(NormParam) 9];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 239][(NormParam) 9];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 275][(NormParam) 9];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 311][(NormParam) 9];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 347][(NormParam) 9];
                return null;
            }
        }

        /// <summary>
        /// `Kp` row 132 is the lowest row read in this class. Its `Kv` row is 168, so the `Kp` rows
        /// used here fit inside 132 to 167, exactly one 36-row block before the `Kv` block.
        /// </summary>
        public double? SafetyK090ShiftT00251
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 132][(NormParam) 9];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 168][(NormParam) 9];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 204][(NormParam) 9];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 240][(NormParam) 9];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 276][(NormParam) 9];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 312][(NormParam) 9];
                return null;
            }
        }

        /// <summary>
        /// `Kp` row 133, one above `SafetyK090ShiftT00251`. Its fallbacks are 169, 205, 241, 277
        /// and 313, and it reads column 9 like every K090 getter.
        /// </summary>
        public double? SafetyK090ShiftT0051
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 133][(NormParam) 9];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 169][(NormParam) 9];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 205][(NormParam) 9];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 241][(NormParam) 9];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 277][(NormParam) 9];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 313][(NormParam) 9];
                return null;
            }
        }

        /// <summary>
        /// `Kp` row 134, the last of the three K090 T getters at 132 to 134. They lie ahead of the
        /// C triple at 141.
        /// </summary>
        public double? SafetyK090ShiftT00751
        {
            get
            {
                // When `ValidCountKp` is positive this returns row 134 regardless of the other
                // counts. Otherwise the chain tries 170, 206, 242, 278 and 314 in turn before
                // yielding null.
                if (ValidCountKp > 0) return _ige?.Normatives[(SoilProbeParams) 134][(NormParam) 9];
                if (ValidCountKv > 0) return _ige?.Normatives[(SoilProbeParams) 170][(NormParam) 9];
                if (ValidCountKzv > 0) return _ige?.Normatives[(SoilProbeParams) 206][(NormParam) 9];
                if (ValidCountNp > 0) return _ige?.Normatives[(SoilProbeParams) 242][(NormParam) 9];
                if (ValidCountNv > 0) return _ige?.Normatives[(SoilProbeParams) 278][(NormParam) 9];
                if (ValidCountNzv > 0) return _ige?.Normatives[(SoilProbeParams) 314][(NormParam) 9];
                return null;
            }
        }
    }
}
