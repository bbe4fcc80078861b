/*
 * Picks one stored normative per report property. Each property tests ValidCountKp, ValidCountKv,
 * ValidCountKzv, ValidCountNp, ValidCountNv and ValidCountNzv in that fixed order, and the first
 * count above zero decides which SoilProbeParams key is used. That key is looked up in
 * _ige.Normatives. The entry is then read with NormParam.Value for the CountShift properties and
 * NormParam.Average for the AverageShift properties. Nothing is cached, so every read runs the
 * count tests and the lookup again. A null _ige, or all six counts at zero or below, gives null.
 */
using Common.Data;
using Sybedor.Iges;
using JetBrains.Annotations;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        /// <summary>
        /// Returns the Value entry of Cnu, Einu or EinuHard for the three K counts, and of CnuIzm,
        /// EinuIzm or EinuHardIzm for the three N counts. It is written as one conditional chain,
        /// but it picks the same way as the if-ladders below: the first positive count wins. For
        /// example, ValidCountKp = 0, ValidCountKv = 2 and ValidCountNp = 5 return
        /// Normatives[Einu][Value], and the positive Np count is never looked at. The ?. guards
        /// only _ige, so a null _ige gives null whichever count is positive.
        /// </summary>
        public double? CountShiftT012 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.Cnu][NormParam.Value] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.Einu][NormParam.Value] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.EinuHard][NormParam.Value] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.CnuIzm][NormParam.Value] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.EinuIzm][NormParam.Value] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.EinuHardIzm][NormParam.Value] :
            (double?)null;
        /// <summary>
        /// Reads the DeltaT01 family with NormParam.Value: DeltaT01 and its Einu and EinuHard keys
        /// for the K counts, and the DeltaT01Izm keys for the N counts. For example, ValidCountKp =
        /// 0, ValidCountKv = 0 and ValidCountKzv = 4 select DeltaT01EinuHard.
        /// </summary>
        public double? CountShiftT01252
        {
            get
            {
                // The K counts are tested before the N counts, so a positive ValidCountKp hides
                // every Izm key even when ValidCountNp is larger, say 1 against 10. Reordering
                // these tests changes the source of the value.
                if (ValidCountKp > 0)
                {
                    // When _ige is null the whole chain short-circuits to null before either
                    // indexer runs, so this branch yields null even though ValidCountKp is
                    // positive; it does not fall through to the later tests.
                    return _ige?.Normatives[SoilProbeParams.DeltaT01][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.DeltaT01Einu][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.DeltaT01EinuHard][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.DeltaT01Izm][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.DeltaT01EinuIzm][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.DeltaT01EinuHardIzm][NormParam.Value];
                }
                // This is reached only when all six counts are zero or negative. Returning null
                // rather than 0 keeps "no valid count" apart from a stored normative that really
                // is zero.
                return null;
            }
        }

        /// <summary>
        /// Reads the T01 family with NormParam.Value and the shared Kp, Kv, Kzv, Np, Nv, Nzv
        /// precedence. For example, only ValidCountNv = 3 positive gives
        /// Normatives[T01EinuIzm][Value].
        /// </summary>
        public double? CountShiftT0152
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T01][NormParam.Value];
                }
                // Kv is reached only when ValidCountKp is zero or below. A negative count is
                // treated exactly like zero because the test is "> 0", not "!= 0".
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T01Einu][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T01EinuHard][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T01Izm][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T01EinuIzm][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T01EinuHardIzm][NormParam.Value];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the T02 family with NormParam.Value: T02, T02Einu and T02EinuHard for the K
        /// counts, then T02Izm, T02EinuIzm and T02EinuHardIzm for the N counts.
        /// </summary>
        public double? CountShiftT022
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T02][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T02Einu][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T02EinuHard][NormParam.Value];
                }
                // The first Izm key is reached only when all three K counts are zero or below. For
                // example, Kp = Kv = Kzv = 0 and Np = 1 give T02Izm.
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T02Izm][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T02EinuIzm][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T02EinuHardIzm][NormParam.Value];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the T03 family with NormParam.Value and the same first-positive-count precedence
        /// as the properties above it.
        /// </summary>
        public double? CountShiftT032
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T03][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T03Einu][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T03EinuHard][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T03Izm][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T03EinuIzm][NormParam.Value];
                }
                // ValidCountNzv is the last test, so its key is used only when the other five
                // counts are all zero or below.
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T03EinuHardIzm][NormParam.Value];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the T05 family with NormParam.Value. Each read calls the ValidCount members again,
        /// so two reads can return different branches if the counts change between them.
        /// </summary>
        public double? CountShiftT052
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T05][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T05Einu][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T05EinuHard][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T05Izm][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T05EinuIzm][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T05EinuHardIzm][NormParam.Value];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the DeltaT005 family with NormParam.Value. For example, ValidCountKp = 0 and
        /// ValidCountKzv = 2 give DeltaT005EinuHard, and Np, Nv and Nzv are not tested.
        /// </summary>
        public double? CountShiftT00253
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.DeltaT005][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.DeltaT005Einu][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.DeltaT005EinuHard][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.DeltaT005Izm][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.DeltaT005EinuIzm][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.DeltaT005EinuHardIzm][NormParam.Value];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the T005 family with NormParam.Value. Like every property here, it either returns
        /// the single entry picked by the first positive count or returns null.
        /// </summary>
        public double? CountShiftT0053
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T005][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T005Einu][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T005EinuHard][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T005Izm][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T005EinuIzm][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T005EinuHardIzm][NormParam.Value];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the T0075 family with NormParam.Value, using the same six-way precedence.
        /// </summary>
        public double? CountShiftT00753
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T0075][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T0075Einu][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T0075EinuHard][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T0075Izm][NormParam.Value];
                }
                // For ValidCountNv the key is T0075EinuIzm, which keeps the Einu-then-Izm suffix
                // order used by the N branches in this family.
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T0075EinuIzm][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T0075EinuHardIzm][NormParam.Value];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the T001 family with NormParam.Value (T001, T001Einu, T001EinuHard, then their Izm
        /// variants), not a key spelled like the property name. When adding a row, check the key
        /// list here rather than the property name.
        /// </summary>
        public double? CountShiftT013
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T001][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T001Einu][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T001EinuHard][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T001Izm][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T001EinuIzm][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T001EinuHardIzm][NormParam.Value];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the DeltaT001 family with NormParam.Value. For example, if only ValidCountNp is
        /// positive, the result is Normatives[DeltaT001Izm][Value].
        /// </summary>
        public double? CountShiftT01253
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.DeltaT001][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.DeltaT001Einu][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.DeltaT001EinuHard][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.DeltaT001Izm][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.DeltaT001EinuIzm][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.DeltaT001EinuHardIzm][NormParam.Value];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the T015 family with NormParam.Value, using the same Kp, Kv, Kzv, Np, Nv, Nzv
        /// order.
        /// </summary>
        public double? CountShiftT0153
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T015][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T015Einu][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T015EinuHard][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T015Izm][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T015EinuIzm][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T015EinuHardIzm][NormParam.Value];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the T002 family with NormParam.Value: T002, T002Einu and T002EinuHard for the K
        /// counts, and the T002Izm keys for the N counts.
        /// </summary>
        public double? CountShiftT023
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T002][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T002Einu][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T002EinuHard][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T002Izm][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T002EinuIzm][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T002EinuHardIzm][NormParam.Value];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the T003 family with NormParam.Value and the shared precedence. For example, Kp =
        /// 0, Kv = 1 and Nzv = 7 give T003Einu.
        /// </summary>
        public double? CountShiftT033
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T003][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T003Einu][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T003EinuHard][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T003Izm][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T003EinuIzm][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T003EinuHardIzm][NormParam.Value];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the T050 family with NormParam.Value: T050, T050Einu and T050EinuHard, then
        /// T050Izm, T050EinuIzm and T050EinuHardIzm.
        /// </summary>
        public double? CountShiftT053
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T050][NormParam.Value];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T050Einu][NormParam.Value];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T050EinuHard][NormParam.Value];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T050Izm][NormParam.Value];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T050EinuIzm][NormParam.Value];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.T050EinuHardIzm][NormParam.Value];
                }
                return null;
            }
        }

        /// <summary>
        /// From here on the entries are read with NormParam.Average instead of NormParam.Value.
        /// Keys: ShiftCKp1 for Kp, C11 for Kv, C12 for Kzv, then C1Izm, C1IzmEinu and C1IzmEinuHard
        /// for the N counts. Because the branch order matches every other property, values shown
        /// together for one element all come from the same count; reordering only one property
        /// would, for example, pair Kp cohesion with a Kv angle.
        /// </summary>
        public double? AverageShiftC1
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.Average];
                }
                // The Kv branch uses key C11 and the Kzv branch uses C12, not names with the Einu
                // and EinuHard suffix. The keys are listed as the code reads them.
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.C11][NormParam.Average];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.C12][NormParam.Average];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.C1Izm][NormParam.Average];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.C1IzmEinu][NormParam.Average];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.C1IzmEinuHard][NormParam.Average];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the Average entry of the C2 family: ShiftCKp2 for Kp, C2Einu and C2EinuHard for Kv
        /// and Kzv, and C2Izm, C2EinuIzm and C2EinuHardIzm for the N counts.
        /// </summary>
        public double? AverageShiftC2
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ShiftCKp2][NormParam.Average];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.C2Einu][NormParam.Average];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.C2EinuHard][NormParam.Average];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.C2Izm][NormParam.Average];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.C2EinuIzm][NormParam.Average];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.C2EinuHardIzm][NormParam.Average];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the Average entry of the C3 family, keyed like AverageShiftC2: ShiftCKp3, then
        /// C3Einu, C3EinuHard and the three C3 Izm keys.
        /// </summary>
        public double? AverageShiftC3
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ShiftCKp3][NormParam.Average];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.C3Einu][NormParam.Average];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.C3EinuHard][NormParam.Average];
                }
                // Np is tested only after all three K counts have failed. For example, Kp = Kv =
                // Kzv = 0 and Np = 2 select C3Izm.
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.C3Izm][NormParam.Average];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.C3EinuIzm][NormParam.Average];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.C3EinuHardIzm][NormParam.Average];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the Average entry of the Fi1 family: ShiftFiKp1 for Kp, Fi1Einu and Fi1EinuHard,
        /// then Fi1Izm, Fi1IzmEinu and Fi1IzmEinuHard. In the N keys Izm comes before Einu, the
        /// reverse of the Fi2 and Fi3 keys.
        /// </summary>
        public double? AverageShiftFi1
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ShiftFiKp1][NormParam.Average];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.Fi1Einu][NormParam.Average];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.Fi1EinuHard][NormParam.Average];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.Fi1Izm][NormParam.Average];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.Fi1IzmEinu][NormParam.Average];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.Fi1IzmEinuHard][NormParam.Average];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the Average entry of the Fi2 family: ShiftFiKp2, Fi2Einu, Fi2EinuHard, Fi2Izm,
        /// Fi2EinuIzm and Fi2EinuHardIzm, in the shared order.
        /// </summary>
        public double? AverageShiftFi2
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ShiftFiKp2][NormParam.Average];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.Fi2Einu][NormParam.Average];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.Fi2EinuHard][NormParam.Average];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.Fi2Izm][NormParam.Average];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.Fi2EinuIzm][NormParam.Average];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.Fi2EinuHardIzm][NormParam.Average];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the Average entry of the Fi3 family, keyed like AverageShiftFi2 with the digit 3.
        /// </summary>
        public double? AverageShiftFi3
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ShiftFiKp3][NormParam.Average];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.Fi3Einu][NormParam.Average];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.Fi3EinuHard][NormParam.Average];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.Fi3Izm][NormParam.Average];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.Fi3EinuIzm][NormParam.Average];
                }
                // When ValidCountNzv is the only positive count, the result is
                // Normatives[Fi3EinuHardIzm][Average]. Otherwise an earlier branch has already
                // returned.
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.Fi3EinuHardIzm][NormParam.Average];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the Average entry of the TanFi1 family, with ShiftTanFiKp1 for Kp. This is a
        /// stored entry of its own and is not derived from AverageShiftFi1, so the two are read
        /// independently under the same branch choice.
        /// </summary>
        public double? AverageShiftTanFi1
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ShiftTanFiKp1][NormParam.Average];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.TanFi1Einu][NormParam.Average];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.TanFi1EinuHard][NormParam.Average];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.TanFi1Izm][NormParam.Average];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.TanFi1EinuIzm][NormParam.Average];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.TanFi1EinuHardIzm][NormParam.Average];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the Average entry of the TanFi2 family: ShiftTanFiKp2, TanFi2Einu, TanFi2EinuHard
        /// and the three TanFi2 Izm keys.
        /// </summary>
        public double? AverageShiftTanFi2
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ShiftTanFiKp2][NormParam.Average];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.TanFi2Einu][NormParam.Average];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.TanFi2EinuHard][NormParam.Average];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.TanFi2Izm][NormParam.Average];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.TanFi2EinuIzm][NormParam.Average];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.TanFi2EinuHardIzm][NormParam.Average];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the Average entry of the TanFi3 family in the same order. For example, Kp = 0 and
        /// Kv = 1 give TanFi3Einu.
        /// </summary>
        public double? AverageShiftTanFi3
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ShiftTanFiKp3][NormParam.Average];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.TanFi3Einu][NormParam.Average];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.TanFi3EinuHard][NormParam.Average];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.TanFi3Izm][NormParam.Average];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.TanFi3EinuIzm][NormParam.Average];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.TanFi3EinuHardIzm][NormParam.Average];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the Average entry of the ModT005 family: ModT005, ModT005Einu, ModT005EinuHard,
        /// ModT005Izm, ModT005EinuIzm and ModT005EinuHardIzm.
        /// </summary>
        public double? AverageShiftT00251
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT005][NormParam.Average];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT005Einu][NormParam.Average];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT005EinuHard][NormParam.Average];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT005Izm][NormParam.Average];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT005EinuIzm][NormParam.Average];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT005EinuHardIzm][NormParam.Average];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the Average entry of the ModDeltaT005 family, keyed in the same six-way order as
        /// the other Mod properties.
        /// </summary>
        public double? AverageShiftT0051
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModDeltaT005][NormParam.Average];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModDeltaT005Einu][NormParam.Average];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModDeltaT005EinuHard][NormParam.Average];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModDeltaT005Izm][NormParam.Average];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModDeltaT005EinuIzm][NormParam.Average];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModDeltaT005EinuHardIzm][NormParam.Average];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the Average entry of the ModT0075 family. A null _ige gives null even when a count
        /// is positive, so callers must handle null in either case.
        /// </summary>
        public double? AverageShiftT00751
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT0075][NormParam.Average];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT0075Einu][NormParam.Average];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT0075EinuHard][NormParam.Average];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT0075Izm][NormParam.Average];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT0075EinuIzm][NormParam.Average];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT0075EinuHardIzm][NormParam.Average];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the Average entry of the ModT001 family, with the same first-positive-count rule
        /// as every other property here.
        /// </summary>
        public double? AverageShiftT011
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT001][NormParam.Average];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT001Einu][NormParam.Average];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT001EinuHard][NormParam.Average];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT001Izm][NormParam.Average];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT001EinuIzm][NormParam.Average];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT001EinuHardIzm][NormParam.Average];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the Average entry of the ModDeltaT001 family. For example, Kp = 0, Kv = 0, Kzv =
        /// 0, Np = 0 and Nv = 3 give ModDeltaT001EinuIzm.
        /// </summary>
        public double? AverageShiftT01251
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModDeltaT001][NormParam.Average];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModDeltaT001Einu][NormParam.Average];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModDeltaT001EinuHard][NormParam.Average];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModDeltaT001Izm][NormParam.Average];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModDeltaT001EinuIzm][NormParam.Average];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModDeltaT001EinuHardIzm][NormParam.Average];
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the Average entry of the ModT015 family: ModT015, ModT015Einu, ModT015EinuHard,
        /// then ModT015Izm, ModT015EinuIzm and ModT015EinuHardIzm.
        /// </summary>
        public double? AverageShiftT0151
        {
            get
            {
                if (ValidCountKp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT015][NormParam.Average];
                }
                if (ValidCountKv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT015Einu][NormParam.Average];
                }
                if (ValidCountKzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT015EinuHard][NormParam.Average];
                }
                if (ValidCountNp > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT015Izm][NormParam.Average];
                }
                if (ValidCountNv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT015EinuIzm][NormParam.Average];
                }
                if (ValidCountNzv > 0)
                {
                    return _ige?.Normatives[SoilProbeParams.ModT015EinuHardIzm][NormParam.Average];
                }
                // As in every property above, null here means all six counts are zero or below,
                // which is not the same as an existing entry whose average is zero.
                return null;
            }
        }
    }
}
