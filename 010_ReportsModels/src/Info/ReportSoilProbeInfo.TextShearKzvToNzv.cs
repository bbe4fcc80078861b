/*
 * Turns a soil probe's numeric shear values into report strings, one read-only property per value,
 * grouped Kzv1–Kzv3, Np1–Np3, Nv1–Nv3 and Nzv1–Nzv3. Every getter reads the shared _soilProbe
 * field and asks the Ige's ExcludedProbeParamsColl about the probe Guid and one SoilProbeParams
 * key. It then either returns null or passes the numeric member and that same key to
 * RoundToStringExludedResult. Nothing is cached, so each read reruns the check and the formatting,
 * and the getters can be read in any order. The file also fixes MatrixId at 1 and declares
 * SoilWaterProbeInfo, a settable record of column number, hole name, optional depth and probe
 * type.
 */
using System;
using Common.Data;
using Sybedor.Probes;
using JetBrains.Annotations;
using Reports.Models.IgeReport;

namespace Reports.Models.Info
{
    public sealed partial class ReportSoilProbeInfo : IgeInfo
    {
        /// <summary>
        /// Group Kzv1 has only this Kpa-suffixed C string and no plain StrShiftCKzv1 beside it. Its
        /// guard and formatting use the separate key Cкзв1кпа rather than a C key shared with
        /// another string.
        /// </summary>
        public string StrShiftCKzv1Kpa
        {
            get
            {
                // && binds tighter than ||, so this reads Ige == null || (!probe && !param). A
                // null Ige returns null at once, without touching ExcludedProbeParamsColl.
                // Otherwise null comes back only when both GetProbeState and GetParamState return
                // false. Trace: probe false and param true gives false || (true && false) = false,
                // so the value is formatted. Probe true and param false also formats. Both false
                // gives null. Putting parentheses around the || part would change which probes
                // print.
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cкзв1кпа))
                    return null;
                // Keep this key the same as the one in the guard above. The guard decides on that
                // key and RoundToStringExludedResult is handed it too, so changing only one would
                // make them refer to different parameters.
                return RoundToStringExludedResult(ShiftCKzv1Kpa, SoilProbeParams.Cкзв1кпа);
            }
        }

        /// <summary>
        /// Same guard as the property above but with key ТgФiкзв1. GetParamState is asked per key,
        /// so when the probe state is false this string can be null while the C string of the same
        /// group is not.
        /// </summary>
        public string StrShiftTanFiKzv1
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.ТgФiкзв1))
                    return null;
                return RoundToStringExludedResult(ShiftTanFiKzv1, SoilProbeParams.ТgФiкзв1);
            }
        }

        /// <summary>
        /// The key ends in Град while the property name does not. The name follows the numeric
        /// member ShiftFiKzv1, while the key is what the exclusion collection is queried with.
        /// </summary>
        public string StrShiftFiKzv1
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Фiкзв1Град))
                    return null;
                return RoundToStringExludedResult(ShiftFiKzv1, SoilProbeParams.Фiкзв1Град);
            }
        }

        /// <summary>
        /// From group 2 on, the plain and Kpa C strings come in pairs that check one shared key.
        /// Here Cкзв2 guards both StrShiftCKzv2 and StrShiftCKzv2Kpa, so with a false probe state a
        /// single GetParamState answer shows or hides both.
        /// </summary>
        public string StrShiftCKzv2
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cкзв2))
                    return null;
                return RoundToStringExludedResult(ShiftCKzv2, SoilProbeParams.Cкзв2);
            }
        }

        /// <summary>
        /// Differs from StrShiftCKzv2 only in the numeric member handed to
        /// RoundToStringExludedResult: ShiftCKzv2Kpa instead of ShiftCKzv2. The null decision is
        /// identical for the two.
        /// </summary>
        public string StrShiftCKzv2Kpa
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cкзв2))
                    return null;
                return RoundToStringExludedResult(ShiftCKzv2Kpa, SoilProbeParams.Cкзв2);
            }
        }

        /// <summary>
        /// Checks its own key, ТgФiкзв2, so its inclusion is independent of the C pair above. With
        /// Ige present and a false probe state, only GetParamState for this key decides.
        /// </summary>
        public string StrShiftTanFiKzv2
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.ТgФiкзв2))
                    return null;
                return RoundToStringExludedResult(ShiftTanFiKzv2, SoilProbeParams.ТgФiкзв2);
            }
        }

        /// <summary>
        /// The key here is FiKzv2, spelled in Latin letters, unlike the Фiкзв1Град key of group 1.
        /// FiKzv3 below follows the same spelling, so a search for one spelling will miss the
        /// other.
        /// </summary>
        public string StrShiftFiKzv2
        {
            get
            {
                // The leading || is only a layout difference; evaluation order and
                // short-circuiting match the other getters.
                if (_soilProbe.Ige == null
                    || !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiKzv2))
                    return null;
                return RoundToStringExludedResult(ShiftFiKzv2, SoilProbeParams.FiKzv2);
            }
        }

        /// <summary>
        /// Group Kzv3 repeats the group 2 layout. The C and Kpa strings share Cкзв3, and the TanFi
        /// and Fi strings each have their own key.
        /// </summary>
        public string StrShiftCKzv3
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cкзв3))
                    return null;
                return RoundToStringExludedResult(ShiftCKzv3, SoilProbeParams.Cкзв3);
            }
        }

        public string StrShiftCKzv3Kpa
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cкзв3))
                    return null;
                return RoundToStringExludedResult(ShiftCKzv3Kpa, SoilProbeParams.Cкзв3);
            }
        }

        public string StrShiftTanFiKzv3
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.ТgФiкзв3))
                    return null;
                return RoundToStringExludedResult(ShiftTanFiKzv3, SoilProbeParams.ТgФiкзв3);
            }
        }

        public string StrShiftFiKzv3
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiKzv3))
                    return null;
                // Returns whatever RoundToStringExludedResult gives for ShiftFiKzv3. This getter
                // adds no null or range check of its own on the numeric value; it checks only Ige
                // and the exclusion states.
                return RoundToStringExludedResult(ShiftFiKzv3, SoilProbeParams.FiKzv3);
            }
        }

        /// <summary>
        /// The Np groups use the keys Сф1–Сф3, ТgФiф1–ТgФiф3 and Фiф1Град–Фiф3Град, whose names do
        /// not contain Np. The property-to-key mapping is therefore fixed only by these getters.
        /// </summary>
        public string StrShiftCNp1
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Сф1))
                    return null;
                return RoundToStringExludedResult(ShiftCNp1, SoilProbeParams.Сф1);
            }
        }

        /// <summary>
        /// Unlike group Kzv1, group Np1 has both a plain and a Kpa C string, and the two share the
        /// key Сф1.
        /// </summary>
        public string StrShiftCNp1Kpa
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Сф1))
                    return null;
                return RoundToStringExludedResult(ShiftCNp1Kpa, SoilProbeParams.Сф1);
            }
        }

        public string StrShiftTanFiNp1
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.ТgФiф1))
                    return null;
                return RoundToStringExludedResult(ShiftTanFiNp1, SoilProbeParams.ТgФiф1);
            }
        }

        public string StrShiftFiNp1
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Фiф1Град))
                    return null;
                return RoundToStringExludedResult(ShiftFiNp1, SoilProbeParams.Фiф1Град);
            }
        }

        public string StrShiftCNp2
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Сф2))
                    return null;
                return RoundToStringExludedResult(ShiftCNp2, SoilProbeParams.Сф2);
            }
        }

        /// <summary>
        /// Shares Сф2 with StrShiftCNp2. For a probe whose state is false, both strings turn null
        /// or non-null together.
        /// </summary>
        public string StrShiftCNp2Kpa
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Сф2))
                    return null;
                return RoundToStringExludedResult(ShiftCNp2Kpa, SoilProbeParams.Сф2);
            }
        }

        public string StrShiftTanFiNp2
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.ТgФiф2))
                    return null;
                return RoundToStringExludedResult(ShiftTanFiNp2, SoilProbeParams.ТgФiф2);
            }
        }

        public string StrShiftFiNp2
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Фiф2Град))
                    return null;
                return RoundToStringExludedResult(ShiftFiNp2, SoilProbeParams.Фiф2Град);
            }
        }

        /// <summary>
        /// Np3 closes the Np block with the same four-string layout, and only the digit changes. A
        /// getter copied from here must update the digit in both the numeric member and the key.
        /// </summary>
        public string StrShiftCNp3
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Сф3))
                    return null;
                return RoundToStringExludedResult(ShiftCNp3, SoilProbeParams.Сф3);
            }
        }

        public string StrShiftCNp3Kpa
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Сф3))
                    return null;
                return RoundToStringExludedResult(ShiftCNp3Kpa, SoilProbeParams.Сф3);
            }
        }

        public string StrShiftTanFiNp3
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.ТgФiф3))
                    return null;
                return RoundToStringExludedResult(ShiftTanFiNp3, SoilProbeParams.ТgФiф3);
            }
        }

        public string StrShiftFiNp3
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Фiф3Град))
                    return null;
                return RoundToStringExludedResult(ShiftFiNp3, SoilProbeParams.Фiф3Град);
            }
        }

        /// <summary>
        /// The Nv groups map to the keys Cзв1–Cзв3, ТgФiзв1–ТgФiзв3 and Фiзв1Град–Фiзв3Град. These
        /// differ in spelling from the Kzv keys (Cкзв…), so pick the key carefully when adding a
        /// getter.
        /// </summary>
        public string StrShiftCNv1
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cзв1))
                    return null;
                return RoundToStringExludedResult(ShiftCNv1, SoilProbeParams.Cзв1);
            }
        }

        /// <summary>
        /// Guarded by Cзв1 like StrShiftCNv1; only ShiftCNv1Kpa instead of ShiftCNv1 reaches the
        /// formatter.
        /// </summary>
        public string StrShiftCNv1Kpa
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cзв1))
                    return null;
                return RoundToStringExludedResult(ShiftCNv1Kpa, SoilProbeParams.Cзв1);
            }
        }

        public string StrShiftTanFiNv1
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.ТgФiзв1))
                    return null;
                return RoundToStringExludedResult(ShiftTanFiNv1, SoilProbeParams.ТgФiзв1);
            }
        }

        public string StrShiftFiNv1
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Фiзв1Град))
                    return null;
                return RoundToStringExludedResult(ShiftFiNv1, SoilProbeParams.Фiзв1Град);
            }
        }

        /// <summary>
        /// Same pattern for Nv2. The C and Kpa strings share Cзв2, while ТgФiзв2 and Фiзв2Град are
        /// queried separately below.
        /// </summary>
        public string StrShiftCNv2
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cзв2))
                    return null;
                return RoundToStringExludedResult(ShiftCNv2, SoilProbeParams.Cзв2);
            }
        }

        public string StrShiftCNv2Kpa
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cзв2))
                    return null;
                return RoundToStringExludedResult(ShiftCNv2Kpa, SoilProbeParams.Cзв2);
            }
        }

        public string StrShiftTanFiNv2
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.ТgФiзв2))
                    return null;
                return RoundToStringExludedResult(ShiftTanFiNv2, SoilProbeParams.ТgФiзв2);
            }
        }

        public string StrShiftFiNv2
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Фiзв2Град))
                    return null;
                return RoundToStringExludedResult(ShiftFiNv2, SoilProbeParams.Фiзв2Град);
            }
        }

        /// <summary>
        /// Nv3 uses Cзв3 for both C strings, matching the pairing used from group Kzv2 onward.
        /// </summary>
        public string StrShiftCNv3
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cзв3))
                    return null;
                return RoundToStringExludedResult(ShiftCNv3, SoilProbeParams.Cзв3);
            }
        }

        public string StrShiftCNv3Kpa
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cзв3))
                    return null;
                return RoundToStringExludedResult(ShiftCNv3Kpa, SoilProbeParams.Cзв3);
            }
        }

        public string StrShiftTanFiNv3
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.ТgФiзв3))
                    return null;
                return RoundToStringExludedResult(ShiftTanFiNv3, SoilProbeParams.ТgФiзв3);
            }
        }

        public string StrShiftFiNv3
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Фiзв3Град))
                    return null;
                return RoundToStringExludedResult(ShiftFiNv3, SoilProbeParams.Фiзв3Град);
            }
        }

        /// <summary>
        /// The Nzv groups use the keys Cзнв1–Cзнв3, ТgФiзнв1–ТgФiзнв3 and Фiзнв1Град–Фiзнв3Град.
        /// These are spelled differently again from the Nv keys (Cзв…).
        /// </summary>
        public string StrShiftCNzv1
        {
            get
            {
                // When _soilProbe.Ige is null, the getter returns null before
                // ExcludedProbeParamsColl or _soilProbe.Guid are read. A probe without an Ige
                // therefore gets null for all these strings, whatever its numeric values.
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cзнв1))
                    return null;
                return RoundToStringExludedResult(ShiftCNzv1, SoilProbeParams.Cзнв1);
            }
        }

        public string StrShiftCNzv1Kpa
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cзнв1))
                    return null;
                return RoundToStringExludedResult(ShiftCNzv1Kpa, SoilProbeParams.Cзнв1);
            }
        }

        public string StrShiftTanFiNzv1
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.ТgФiзнв1))
                    return null;
                return RoundToStringExludedResult(ShiftTanFiNzv1, SoilProbeParams.ТgФiзнв1);
            }
        }

        public string StrShiftFiNzv1
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Фiзнв1Град))
                    return null;
                return RoundToStringExludedResult(ShiftFiNzv1, SoilProbeParams.Фiзнв1Град);
            }
        }

        /// <summary>
        /// Trace: if GetProbeState is true for the probe Guid, the guard is false whatever
        /// GetParamState says for Cзнв2. This and every other getter in the file then formats its
        /// value for that probe.
        /// </summary>
        public string StrShiftCNzv2
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cзнв2))
                    return null;
                return RoundToStringExludedResult(ShiftCNzv2, SoilProbeParams.Cзнв2);
            }
        }

        /// <summary>
        /// Shares Cзнв2 with StrShiftCNzv2, so the two appear or vanish together when the probe
        /// state is false.
        /// </summary>
        public string StrShiftCNzv2Kpa
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cзнв2))
                    return null;
                return RoundToStringExludedResult(ShiftCNzv2Kpa, SoilProbeParams.Cзнв2);
            }
        }

        public string StrShiftTanFiNzv2
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.ТgФiзнв2))
                    return null;
                return RoundToStringExludedResult(ShiftTanFiNzv2, SoilProbeParams.ТgФiзнв2);
            }
        }

        public string StrShiftFiNzv2
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Фiзнв2Град))
                    return null;
                return RoundToStringExludedResult(ShiftFiNzv2, SoilProbeParams.Фiзнв2Град);
            }
        }

        public string StrShiftCNzv3
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cзнв3))
                    return null;
                return RoundToStringExludedResult(ShiftCNzv3, SoilProbeParams.Cзнв3);
            }
        }

        public string StrShiftCNzv3Kpa
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cзнв3))
                    return null;
                return RoundToStringExludedResult(ShiftCNzv3Kpa, SoilProbeParams.Cзнв3);
            }
        }

        public string StrShiftTanFiNzv3
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.ТgФiзнв3))
                    return null;
                return RoundToStringExludedResult(ShiftTanFiNzv3, SoilProbeParams.ТgФiзнв3);
            }
        }

        /// <summary>
        /// Last of the per-value strings. Nothing here enumerates them generically, so a new value
        /// needs its own property with the same guard and a matching key.
        /// </summary>
        public string StrShiftFiNzv3
        {
            get
            {
                if (_soilProbe.Ige == null ||
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) &&
                    !_soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Фiзнв3Град))
                    return null;
                return RoundToStringExludedResult(ShiftFiNzv3, SoilProbeParams.Фiзнв3Град);
            }
        }

        /// <summary>
        /// A constant: every instance reports 1, independent of _soilProbe and of any exclusion
        /// state.
        /// </summary>
        public int MatrixId => 1;
    }

    /// <summary>
    /// A settable data holder with no behaviour or validation. Nothing in this code links it to
    /// ReportSoilProbeInfo or to _soilProbe.
    /// </summary>
    [UsedByReports]
    public sealed class SoilWaterProbeInfo
    {
        /// <summary>
        /// Not range-checked, and it stays 0 until it is set.
        /// </summary>
        public int ColumnNum { get; set; }

        public string HoleName { get; set; }

        /// <summary>
        /// Nullable, so a missing depth stays null rather than 0.
        /// </summary>
        public double? DepthSelection { get; set; }

        /// <summary>
        /// A plain int; this code defines no set of allowed values for it.
        /// </summary>
        public int ProbeType { get; set; }
    }
}
