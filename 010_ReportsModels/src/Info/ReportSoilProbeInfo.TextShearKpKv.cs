/*
 * Builds the report strings for one soil probe's strength and shear readings, each shown only when
 * the exclusion collection of the probe's layer (_soilProbe.Ige) flags it. Every property follows
 * one pattern. If Ige is non-null and ExcludedProbeParamsColl returns true either for the whole
 * probe (GetProbeState by Guid) or for one SoilProbeParams key (GetParamState), the value and that
 * key go to RoundToStringExludedResult; otherwise the result is null. The four StrShift*1 chain
 * properties first choose a key from the first non-null shift reference on the probe, in the order
 * Kp, Kv, Kzv, Np, Nv, Nzv, while the rest use one fixed key each. Nothing is cached, so every
 * read queries the collection again.
 */
using System;
using Common.Data;
using JetBrains.Annotations;
using Reports.Models.IgeReport;

namespace Reports.Models.Info
{
    public sealed partial class ReportSoilProbeInfo : IgeInfo
    {
        #region Fin Properties

        /// <summary>
        /// Uses key Fin1 for both the gate and the formatting call. GetProbeState runs first, and
        /// when it returns true GetParamState is never called because || short-circuits. A null Ige
        /// yields null before the collection is touched, so a probe that has no layer gives null
        /// here rather than throwing. Only _soilProbe itself is dereferenced without a check.
        /// </summary>
        public string StrFin1 => _soilProbe.Ige != null && 
                (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                 _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Fin1))
            ? RoundToStringExludedResult(Fin1, SoilProbeParams.Fin1)
            : (string) null;

        #endregion

        #region Ckd Properties

        /// <summary>
        /// Key CkdDNIIS gates and formats this value. Flagging a neighbouring key such as FikdDNIIS
        /// leaves this property null unless GetProbeState is true for the whole probe, because each
        /// property asks only about its own key.
        /// </summary>
        public string StrCkdDniis =>
            (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                                        _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                                            SoilProbeParams.CkdDNIIS)))
                ? RoundToStringExludedResult(CkdDniis, SoilProbeParams.CkdDNIIS)
                : (string) null;

        #endregion

        #region Fikd Properties

        /// <summary>
        /// Same gate as StrCkdDniis but with key FikdDNIIS, so the two are independent. With
        /// CkdDNIIS flagged and FikdDNIIS not, and the probe itself not flagged, StrCkdDniis
        /// returns a string while this one returns null.
        /// </summary>
        public string StrFikdDniis =>
            (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                                        _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                                            SoilProbeParams.FikdDNIIS)))
                ? RoundToStringExludedResult(FikdDniis, SoilProbeParams.FikdDNIIS)
                : (string) null;

        #endregion

        #region Cn2 Properties

        /// <summary>
        /// The value Cn2 is keyed on SoilProbeParams.CpoB2, an alias of Cn2. Excluding Cn2 in the
        /// layer is what makes this value appear.
        /// </summary>
        public string StrCn2 =>
            (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                                        _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                                            SoilProbeParams.CpoB2)))
                ? RoundToStringExludedResult(Cn2, SoilProbeParams.CpoB2)
                : (string) null;

        #endregion

        #region Fin2 Properties

        /// <summary>
        /// Key Fin2 is separate from the Fin1 key used by StrFin1. Flagging only Fin1 gives a
        /// string from StrFin1 and null here, unless the whole probe is flagged, in which case both
        /// return strings.
        /// </summary>
        public string StrFin2 =>
            (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                                        _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                                            SoilProbeParams.Fin2)))
                ? RoundToStringExludedResult(Fin2, SoilProbeParams.Fin2)
                : (string) null;

        #endregion

        #region Ckn DNIIS Method

        /// <summary>
        /// The value CnnDniis is paired with key CknDNIIS, so the property name and the key name
        /// are spelled differently. A search for one spelling will not find the other, so keep both
        /// in mind when renaming either.
        /// </summary>
        public string StrCnnDniis =>
            (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                                        _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                                            SoilProbeParams.CknDNIIS)))
                ? RoundToStringExludedResult(CnnDniis, SoilProbeParams.CknDNIIS)
                : (string) null;

        #endregion

        #region Fin DNIIS Method

        /// <summary>
        /// The value FinnDniis is paired with key FinDNIIS. As with StrCnnDniis, the doubled letter
        /// appears only in the value name, while the key passed to both GetParamState and
        /// RoundToStringExludedResult is FinDNIIS.
        /// </summary>
        public string StrFinnDniis => (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) ||
                                                                  _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                                                                      SoilProbeParams.FinDNIIS)))
            ? RoundToStringExludedResult(FinnDniis, SoilProbeParams.FinDNIIS)
            : (string) null;

        #endregion

        #region Shift Before и After (Tan Fi)

        /// <summary>
        /// Only the first non-null shift reference in the order ShiftKp, ShiftKv, ShiftKzv,
        /// ShiftNp, ShiftNv, ShiftNzv picks the key (TanFiKp1, TanFiKv1, TanFiKzv1, TanFiKn1,
        /// TanFiKnv1, TanFiKnzv1). ShiftTanFi1 is always the value passed, whichever branch is
        /// taken. Once a branch is chosen its gate decides alone. For example, if ShiftKp and
        /// ShiftKv are both set and only TanFiKv1 is flagged, the result is null, because the Kp
        /// branch fails and the chain never falls through. If all six references are null the
        /// result is null without consulting Ige.
        /// </summary>
        public string StrShiftTanFi1 => _soilProbe.ShiftKp != null ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                                                || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                                                    .GetParamState(_soilProbe
                                                                                                            .Guid,
                                                                                                        SoilProbeParams
                                                                                                            .TanFiKp1))
            ? RoundToStringExludedResult(ShiftTanFi1, SoilProbeParams.TanFiKp1)
            : (string) null)
            : _soilProbe.ShiftKv != null ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                    || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                        .GetParamState(_soilProbe
                                                                                .Guid,
                                                                            SoilProbeParams
                                                                                .TanFiKv1))
                ? RoundToStringExludedResult(ShiftTanFi1, SoilProbeParams.TanFiKv1)
                : (string) null)
                : _soilProbe.ShiftKzv != null ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                            || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                                .GetParamState(_soilProbe
                                                                                        .Guid,
                                                                                    SoilProbeParams
                                                                                        .TanFiKzv1))
                    ? RoundToStringExludedResult(ShiftTanFi1, SoilProbeParams.TanFiKzv1)
                    : (string) null)
                    : _soilProbe.ShiftNp != null ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                               || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                                   .GetParamState(_soilProbe
                                                                                           .Guid,
                                                                                       SoilProbeParams
                                                                                           .TanFiKn1))
                        ? RoundToStringExludedResult(ShiftTanFi1, SoilProbeParams.TanFiKn1)
                        : (string) null)
                        : _soilProbe.ShiftNv != null ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                                   || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                                       .GetParamState(_soilProbe
                                                                                               .Guid,
                                                                                           SoilProbeParams
                                                                                               .TanFiKnv1))
                            ? RoundToStringExludedResult(ShiftTanFi1, SoilProbeParams.TanFiKnv1)
                            : (string) null)
                            : _soilProbe.ShiftNzv != null ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                                        || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                                            .GetParamState(_soilProbe
                                                                                                    .Guid,
                                                                                                SoilProbeParams
                                                                                                    .TanFiKnzv1))
                                ? RoundToStringExludedResult(ShiftTanFi1, SoilProbeParams.TanFiKnzv1)
                                : (string) null)
                                : null;

        #endregion

        #region Shift Before и After (Fi)

        /// <summary>
        /// Uses the same branch order and no-fall-through rule as StrShiftTanFi1, but with the Fi
        /// keys FiKp1, FiKv1, FiKzv1, FiKn1, FiKnv1 and FiKnzv1, and always passes ShiftFi1. For a
        /// probe whose only shift reference is ShiftNv, the key checked is FiKnv1. If the whole
        /// probe is flagged, any non-null reference gives a string. If none are non-null, the
        /// result is null even when the probe is flagged.
        /// </summary>
        public string StrShiftFi1 => _soilProbe.ShiftKp != null
            ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                          || _soilProbe.Ige.ExcludedProbeParamsColl
                                              .GetParamState(_soilProbe
                                                      .Guid,
                                                  SoilProbeParams
                                                      .FiKp1))
                ? RoundToStringExludedResult(ShiftFi1, SoilProbeParams.FiKp1)
                : (string) null)
            : _soilProbe.ShiftKv != null ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                       || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                           .GetParamState(_soilProbe
                                                                                   .Guid,
                                                                               SoilProbeParams
                                                                                   .FiKv1))
                ? RoundToStringExludedResult(ShiftFi1, SoilProbeParams.FiKv1)
                : (string) null)
                : _soilProbe.ShiftKzv != null ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                            || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                                .GetParamState(_soilProbe
                                                                                        .Guid,
                                                                                    SoilProbeParams
                                                                                        .FiKzv1))
                    ? RoundToStringExludedResult(ShiftFi1, SoilProbeParams.FiKzv1)
                    : (string) null)
                    : _soilProbe.ShiftNp != null ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                               || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                                   .GetParamState(_soilProbe
                                                                                           .Guid,
                                                                                       SoilProbeParams
                                                                                           .FiKn1))
                        ? RoundToStringExludedResult(ShiftFi1, SoilProbeParams.FiKn1)
                        : (string) null)
                        : _soilProbe.ShiftNv != null ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                                   || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                                       .GetParamState(_soilProbe
                                                                                               .Guid,
                                                                                           SoilProbeParams
                                                                                               .FiKnv1))
                            ? RoundToStringExludedResult(ShiftFi1, SoilProbeParams.FiKnv1)
                            : (string) null)
                            : _soilProbe.ShiftNzv != null ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                                        || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                                            .GetParamState(_soilProbe
                                                                                                    .Guid,
                                                                                                SoilProbeParams
                                                                                                    .FiKnzv1))
                                ? RoundToStringExludedResult(ShiftFi1, SoilProbeParams.FiKnzv1)
                                : (string) null)
                                : null;

        #endregion

        #region Shift Before и After (C)

        /// <summary>
        /// Same selection over the shift references, with the cohesion keys CpoKp1, CpoKv1,
        /// CpoKzv1, CpoKn1, CpoKnv1 and CpoKnzv1, and always formats ShiftC1. Because the
        /// probe-wide GetProbeState check is repeated inside every branch, flagging the whole probe
        /// makes the result depend only on whether any shift reference is set. Flagging a single
        /// key only helps when that key belongs to the first non-null reference.
        /// </summary>
        public string StrShiftC1 => _soilProbe.ShiftKp != null ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                                             || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                                                 .GetParamState(_soilProbe
                                                                                                         .Guid,
                                                                                                     SoilProbeParams
                                                                                                         .CpoKp1))
            ? RoundToStringExludedResult(ShiftC1, SoilProbeParams.CpoKp1)
            : (string) null)
            : _soilProbe.ShiftKv != null ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                    || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                        .GetParamState(_soilProbe
                                                                                .Guid,
                                                                            SoilProbeParams
                                                                                .CpoKv1))
                ? RoundToStringExludedResult(ShiftC1, SoilProbeParams.CpoKv1)
                : (string) null)
                : _soilProbe.ShiftKzv != null ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                            || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                                .GetParamState(_soilProbe
                                                                                        .Guid,
                                                                                    SoilProbeParams
                                                                                        .CpoKzv1))
                    ? RoundToStringExludedResult(ShiftC1, SoilProbeParams.CpoKzv1)
                    : (string) null)
                    : _soilProbe.ShiftNp != null ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                               || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                                   .GetParamState(_soilProbe
                                                                                           .Guid,
                                                                                       SoilProbeParams
                                                                                           .CpoKn1))
                        ? RoundToStringExludedResult(ShiftC1, SoilProbeParams.CpoKn1)
                        : (string) null)
                        : _soilProbe.ShiftNv != null ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                                   || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                                       .GetParamState(_soilProbe
                                                                                               .Guid,
                                                                                           SoilProbeParams
                                                                                               .CpoKnv1))
                            ? RoundToStringExludedResult(ShiftC1, SoilProbeParams.CpoKnv1)
                            : (string) null)
                            : _soilProbe.ShiftNzv != null ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                                        || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                                            .GetParamState(_soilProbe
                                                                                                    .Guid,
                                                                                                SoilProbeParams
                                                                                                    .CpoKnzv1))
                                ? RoundToStringExludedResult(ShiftC1, SoilProbeParams.CpoKnzv1)
                                : (string) null)
                                : null;

        /// <summary>
        /// Walks exactly the same branches and keys as StrShiftC1 and differs only in formatting
        /// ShiftC1Kpa instead of ShiftC1. For any probe state both properties are null together or
        /// non-null together, so a change to one branch here should be matched in StrShiftC1 to
        /// keep the pair consistent.
        /// </summary>
        public string StrShiftC1Kpa => _soilProbe.ShiftKp != null ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                                                || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                                                    .GetParamState(_soilProbe
                                                                                                            .Guid,
                                                                                                        SoilProbeParams
                                                                                                            .CpoKp1))
            ? RoundToStringExludedResult(ShiftC1Kpa, SoilProbeParams.CpoKp1)
            : (string) null)
            : _soilProbe.ShiftKv != null ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                    || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                        .GetParamState(_soilProbe
                                                                                .Guid,
                                                                            SoilProbeParams
                                                                                .CpoKv1))
                ? RoundToStringExludedResult(ShiftC1Kpa, SoilProbeParams.CpoKv1)
                : (string) null)
                : _soilProbe.ShiftKzv != null ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                            || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                                .GetParamState(_soilProbe
                                                                                        .Guid,
                                                                                    SoilProbeParams
                                                                                        .CpoKzv1))
                    ? RoundToStringExludedResult(ShiftC1Kpa, SoilProbeParams.CpoKzv1)
                    : (string) null)
                    : _soilProbe.ShiftNp != null ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                               || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                                   .GetParamState(_soilProbe
                                                                                           .Guid,
                                                                                       SoilProbeParams
                                                                                           .CpoKn1))
                        ? RoundToStringExludedResult(ShiftC1Kpa, SoilProbeParams.CpoKn1)
                        : (string) null)
                        : _soilProbe.ShiftNv != null ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                                   || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                                       .GetParamState(_soilProbe
                                                                                               .Guid,
                                                                                           SoilProbeParams
                                                                                               .CpoKnv1))
                            ? RoundToStringExludedResult(ShiftC1Kpa, SoilProbeParams.CpoKnv1)
                            : (string) null)
                            : _soilProbe.ShiftNzv != null ? (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                                        || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                                            .GetParamState(_soilProbe
                                                                                                    .Guid,
                                                                                                SoilProbeParams
                                                                                                    .CpoKnzv1))
                                ? RoundToStringExludedResult(ShiftC1Kpa, SoilProbeParams.CpoKnzv1)
                                : (string) null)
                                : null;

        #endregion

        #region Shift Before и After (KP1)

        /// <summary>
        /// Unlike the Kp branch of StrShiftC1, this does not check ShiftKp. A flagged CpoKp1 or a
        /// flagged probe yields a string even when ShiftKp is null, and ShiftCKp1 is passed
        /// whatever it holds. For example, with ShiftKp null and ShiftKv set, StrShiftC1 follows
        /// the Kv branch while this property still reports on CpoKp1.
        /// </summary>
        public string StrShiftCKp1 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                 || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                     .GetParamState(_soilProbe
                                                                             .Guid,
                                                                         SoilProbeParams
                                                                             .CpoKp1))
            ? RoundToStringExludedResult(ShiftCKp1, SoilProbeParams.CpoKp1)
            : (string) null;

        /// <summary>
        /// Shares key CpoKp1 with StrShiftCKp1 and with the Kp branches of both StrShiftC1
        /// properties. With ShiftKp set and only CpoKp1 flagged, all four return strings, and only
        /// the values passed differ (ShiftCKp1Kpa here).
        /// </summary>
        public string StrShiftCKp1Kpa => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                    || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                        .GetParamState(_soilProbe
                                                                                .Guid,
                                                                            SoilProbeParams
                                                                                .CpoKp1))
            ? RoundToStringExludedResult(ShiftCKp1Kpa, SoilProbeParams.CpoKp1)
            : (string) null;

        /// <summary>
        /// Key TanFiKp1 matches the first branch of StrShiftTanFi1, but no ShiftKp check is made
        /// here, so this can be non-null when the chain property has moved on to a later branch or
        /// returned null.
        /// </summary>
        public string StrShiftTanFiKp1 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                     || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                         .GetParamState(_soilProbe
                                                                                 .Guid,
                                                                             SoilProbeParams
                                                                                 .TanFiKp1))
            ? RoundToStringExludedResult(ShiftTanFiKp1, SoilProbeParams.TanFiKp1)
            : (string) null;

        /// <summary>
        /// Key FiKp1 gates ShiftFiKp1 with no dependence on the shift references. It matches the
        /// first branch of StrShiftFi1, so the two agree only when ShiftKp is non-null.
        /// </summary>
        public string StrShiftFiKp1 =>
            _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                       || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiKp1))
                ? RoundToStringExludedResult(ShiftFiKp1, SoilProbeParams.FiKp1)
                : (string) null;

        #endregion

        #region Shift Before и After (Кп2)

        /// <summary>
        /// Among these properties, key CpoKp2 is read only here and in StrShiftCKp2Kpa, because the
        /// chain properties reach only the keys ending in 1. So the second Kp stage is shown only
        /// through this group.
        /// </summary>
        public string StrShiftCKp2 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                 || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                     .GetParamState(_soilProbe
                                                                             .Guid,
                                                                         SoilProbeParams
                                                                             .CpoKp2))
            ? RoundToStringExludedResult(ShiftCKp2, SoilProbeParams.CpoKp2)
            : (string) null;

        /// <summary>
        /// Same gate as StrShiftCKp2 on CpoKp2, passing ShiftCKp2Kpa. The pair always agree on null
        /// versus non-null for a given probe state.
        /// </summary>
        public string StrShiftCKp2Kpa => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                    || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                        .GetParamState(_soilProbe
                                                                                .Guid,
                                                                            SoilProbeParams
                                                                                .CpoKp2))
            ? RoundToStringExludedResult(ShiftCKp2Kpa, SoilProbeParams.CpoKp2)
            : (string) null;

        /// <summary>
        /// Key TanFiKp2 is independent of TanFiKp1. Flagging only TanFiKp1 leaves this null unless
        /// the whole probe is flagged.
        /// </summary>
        public string StrShiftTanFiKp2 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                     || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                         .GetParamState(_soilProbe
                                                                                 .Guid,
                                                                             SoilProbeParams
                                                                                 .TanFiKp2))
            ? RoundToStringExludedResult(ShiftTanFiKp2, SoilProbeParams.TanFiKp2)
            : (string) null;

        /// <summary>
        /// Key FiKp2 gates ShiftFiKp2. Like the rest of the Kp2 group, it ignores the shift
        /// references and depends only on Ige being present and the probe or this key being
        /// flagged.
        /// </summary>
        public string StrShiftFiKp2 =>
            _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                       || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiKp2))
                ? RoundToStringExludedResult(ShiftFiKp2, SoilProbeParams.FiKp2)
                : (string) null;

        #endregion

        #region Shift Before и After (КП3)

        /// <summary>
        /// Key CpoKp3 is read only by this property and StrShiftCKp3Kpa among those shown, so the
        /// third Kp stage has no counterpart in the chain properties.
        /// </summary>
        public string StrShiftCKp3 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                 || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                     .GetParamState(_soilProbe
                                                                             .Guid,
                                                                         SoilProbeParams
                                                                             .CpoKp3))
            ? RoundToStringExludedResult(ShiftCKp3, SoilProbeParams.CpoKp3)
            : (string) null;

        /// <summary>
        /// Mirrors StrShiftCKp3 on key CpoKp3 but formats ShiftCKp3Kpa, so the pair are null or
        /// non-null together.
        /// </summary>
        public string StrShiftCKp3Kpa => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                    || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                        .GetParamState(_soilProbe
                                                                                .Guid,
                                                                            SoilProbeParams
                                                                                .CpoKp3))
            ? RoundToStringExludedResult(ShiftCKp3Kpa, SoilProbeParams.CpoKp3)
            : (string) null;

        /// <summary>
        /// Key TanFiKp3 gates ShiftTanFiKp3 alone. A flag on TanFiKp1 or TanFiKp2 has no effect
        /// here.
        /// </summary>
        public string StrShiftTanFiKp3 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                     || _soilProbe.Ige.ExcludedProbeParamsColl
                                                                         .GetParamState(_soilProbe
                                                                                 .Guid,
                                                                             SoilProbeParams
                                                                                 .TanFiKp3))
            ? RoundToStringExludedResult(ShiftTanFiKp3, SoilProbeParams.TanFiKp3)
            : (string) null;

        /// <summary>
        /// Key FiKp3 gates ShiftFiKp3. With the whole probe flagged, every property in the Kp1 to
        /// Kp3 groups returns a string as long as Ige is non-null.
        /// </summary>
        public string StrShiftFiKp3 =>
            _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                       || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiKp3))
                ? RoundToStringExludedResult(ShiftFiKp3, SoilProbeParams.FiKp3)
                : (string) null;

        #endregion

        #region Shift Before и After (Кв1)

        /// <summary>
        /// Key CpoKv1 matches the Kv branch of StrShiftC1. That branch is skipped whenever ShiftKp
        /// is non-null, but this property has no such dependence. With ShiftKp and ShiftKv both set
        /// and CpoKv1 flagged, this returns a string while StrShiftC1 checks CpoKp1 instead.
        /// </summary>
        public string StrShiftCKv1 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                 || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                                                                     SoilProbeParams.CpoKv1))
            ? RoundToStringExludedResult(ShiftCKv1, SoilProbeParams.CpoKv1)
            : (string) null;

        /// <summary>
        /// Same gate as StrShiftCKv1 on CpoKv1, passing ShiftCKv1Kpa, so it tracks StrShiftCKv1
        /// exactly in whether it is null.
        /// </summary>
        public string StrShiftCKv1Kpa => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                    || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                                                                        SoilProbeParams.CpoKv1))
            ? RoundToStringExludedResult(ShiftCKv1Kpa, SoilProbeParams.CpoKv1)
            : (string) null;

        /// <summary>
        /// Key TanFiKv1 is the one the chain property StrShiftTanFi1 checks only when ShiftKp is
        /// null and ShiftKv is not. Here it is checked unconditionally.
        /// </summary>
        public string StrShiftTanFiKv1 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                     || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                                                                         SoilProbeParams.TanFiKv1))
            ? RoundToStringExludedResult(ShiftTanFiKv1, SoilProbeParams.TanFiKv1)
            : (string) null;

        /// <summary>
        /// Key FiKv1 gates ShiftFiKv1 whatever the shift references hold. The Kv branch of
        /// StrShiftFi1 uses the same key, but only after ShiftKp turns out to be null.
        /// </summary>
        public string StrShiftFiKv1 =>
            _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                       || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiKv1))
                ? RoundToStringExludedResult(ShiftFiKv1, SoilProbeParams.FiKv1)
                : (string) null;

        #endregion

        #region Shift Before и After (Кв2)

        /// <summary>
        /// Key CpoKv2 appears only in this property and StrShiftCKv2Kpa. It follows the same
        /// probe-or-key rule as the other fixed-key properties.
        /// </summary>
        public string StrShiftCKv2 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                 || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                                                                     SoilProbeParams.CpoKv2))
            ? RoundToStringExludedResult(ShiftCKv2, SoilProbeParams.CpoKv2)
            : (string) null;

        /// <summary>
        /// Shares key CpoKv2 with StrShiftCKv2 and passes ShiftCKv2Kpa, so the two become non-null
        /// together.
        /// </summary>
        public string StrShiftCKv2Kpa => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                    || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                                                                        SoilProbeParams.CpoKv2))
            ? RoundToStringExludedResult(ShiftCKv2Kpa, SoilProbeParams.CpoKv2)
            : (string) null;

        /// <summary>
        /// Key TanFiKv2 gates ShiftTanFiKv2 independently of the TanFiKv1 and TanFiKv3 keys.
        /// </summary>
        public string StrShiftTanFiKv2 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                     || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                                                                         SoilProbeParams.TanFiKv2))
            ? RoundToStringExludedResult(ShiftTanFiKv2, SoilProbeParams.TanFiKv2)
            : (string) null;

        /// <summary>
        /// Key FiKv2 gates ShiftFiKv2. With Ige null it returns null without calling
        /// ExcludedProbeParamsColl.
        /// </summary>
        public string StrShiftFiKv2 =>
            _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                       || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiKv2))
                ? RoundToStringExludedResult(ShiftFiKv2, SoilProbeParams.FiKv2)
                : (string) null;

        #endregion

        #region Shift Before и After (Кв3)

        /// <summary>
        /// Key CpoKv3 appears only here and in StrShiftCKv3Kpa among these properties, so this
        /// group is the only place the third Kv stage is reported.
        /// </summary>
        public string StrShiftCKv3 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                 || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                                                                     SoilProbeParams.CpoKv3))
            ? RoundToStringExludedResult(ShiftCKv3, SoilProbeParams.CpoKv3)
            : (string) null;

        /// <summary>
        /// Mirrors StrShiftCKv3 on CpoKv3 with value ShiftCKv3Kpa, so it agrees with StrShiftCKv3
        /// on null versus non-null.
        /// </summary>
        public string StrShiftCKv3Kpa => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                    || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                                                                        SoilProbeParams.CpoKv3))
            ? RoundToStringExludedResult(ShiftCKv3Kpa, SoilProbeParams.CpoKv3)
            : (string) null;

        /// <summary>
        /// Key TanFiKv3 gates ShiftTanFiKv3. As with every fixed-key property, a whole-probe flag
        /// alone is enough to produce a string.
        /// </summary>
        public string StrShiftTanFiKv3 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                     || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                                                                         SoilProbeParams.TanFiKv3))
            ? RoundToStringExludedResult(ShiftTanFiKv3, SoilProbeParams.TanFiKv3)
            : (string) null;

        /// <summary>
        /// Key FiKv3 gates ShiftFiKv3 alone. The chain properties never reach it, because their Kv
        /// branch uses only the keys ending in 1.
        /// </summary>
        public string StrShiftFiKv3 =>
            _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                       || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.FiKv3))
                ? RoundToStringExludedResult(ShiftFiKv3, SoilProbeParams.FiKv3)
                : (string) null;

        #endregion

        #region Shift Before и After (Кзв1)

        /// <summary>
        /// Key CpoKzv1 is shared with the Kzv branch of StrShiftC1 and StrShiftC1Kpa. Those
        /// branches apply only when ShiftKp and ShiftKv are both null and ShiftKzv is set, whereas
        /// this property checks the key whatever the shift references hold. It is the only Kzv
        /// property among these, so there are no Fi or TanFi counterparts for this stage outside
        /// the chain properties.
        /// </summary>
        public string StrShiftCKzv1 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
                                                                  || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid,
                                                                      SoilProbeParams.CpoKzv1))
            ? RoundToStringExludedResult(ShiftCKzv1, SoilProbeParams.CpoKzv1)
            : (string) null;

        #endregion
    }
}
