/*
 * Reports, for one soil probe, whether each of its frozen, thawed and shear-strength parameters is
 * excluded, by asking the exclusion collection of the probe's Ige. Every flag is false when
 * _soilProbe.Ige is null. Otherwise a flag is true when the whole probe is excluded, checked with
 * GetProbeState on the probe's Guid, or when its one parameter key is excluded, checked with
 * GetParamState on the Guid and a SoilProbeParams key. A few flags choose that key by which test
 * object on the probe is non-null, in a fixed priority order. Nothing is cached, so each read
 * queries the collection again and reflects its current state.
 */
using Common.Data;
using Sybedor.Probes;
using JetBrains.Annotations;
using Reports.Models.IgeReport;
using System;

namespace Reports.Models.Info
{
    public sealed partial class ReportSoilProbeInfo : IgeInfo
    {
        /// <summary>
        /// All single-key flags follow this shape. The &amp;&amp; stops on a null Ige before
        /// ExcludedProbeParamsColl is touched. The || checks the whole probe first, so a
        /// probe-level exclusion hides the per-parameter state. For example, with GetProbeState
        /// true the result is true whatever Tb holds, and GetParamState is not called. With
        /// GetProbeState false, the Tb state alone decides.
        /// </summary>
        public bool IsExludedTbFrozen => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Tb));

        /// <summary>
        /// Picks the Raf key from whichever freezing test object exists. FreezingSm is checked
        /// first, then FreezingSc, then FreezingSs, and the first non-null one wins. If both
        /// FreezingSm and FreezingSs are set, only the Raf_FiSmD_T key is ever consulted.
        /// </summary>
        public bool IsExludedRaf
        {
            get
            {
                // A non-null FreezingSm decides the result here, even when that key is not
                // excluded and another freezing object's key is.
                if(_soilProbe.FreezingSm != null)
                    return (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Raf_FiSmD_T)));
                // This branch is reached only when FreezingSm is null.
                if(_soilProbe.FreezingSc != null)
                    return (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Raf_FiScD_T)));
                // The FreezingSs null check sits inside the expression, so a probe with none of
                // the three freezing objects returns false. That holds even when the whole probe
                // is excluded, unlike the single-key flags.
                return (_soilProbe.FreezingSs != null) && (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Raf_FiSsD_T)));
            }
        }




        /// <summary>
        /// Reads the plain T key, with no frozen or thaw variant, so this flag and the frozen flags
        /// below change independently unless the whole probe is excluded.
        /// </summary>
        public bool IsExludedT => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.T));
        /// <summary>
        /// The moisture flags from here to Iic each map to a key of the same stem: Wtot, Wm, Wi,
        /// Ww, Wic, Itot, Ii and Iic.
        /// </summary>
        public bool IsExludedWtotFrozen => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Wtot));
        public bool IsExludedWmFrozen => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Wm));
        public bool IsExludedWiFrozen => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Wi));
        public bool IsExludedWwFrozen => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Ww));
        public bool IsExludedWicFrozen => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Wic));
        public bool IsExludedItotFrozen => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Itot));
        public bool IsExludedIiFrozen => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Ii));
        public bool IsExludedIicFrozen => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Iic));
        /// <summary>
        /// The frozen and thaw variants use separate keys (P versus PThaw, Pd versus PdThaw).
        /// Excluding one leaves the other false unless GetProbeState is true for the probe.
        /// </summary>
        public bool IsExludedPFrozen => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.P));
        /// <summary>
        /// Reads PThaw, the counterpart of the P key used by IsExludedPFrozen.
        /// </summary>
        public bool IsExludedPThaw => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.PThaw));
        public bool IsExludedPdFrozen => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Pd));
        /// <summary>
        /// Reads PdThaw, so it is independent of IsExludedPdFrozen at parameter level.
        /// </summary>
        public bool IsExludedPdThaw => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.PdThaw));
        public bool IsExludedPmFrozen => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Pm));
        /// <summary>
        /// EThaw and SrThaw are thaw-side keys. Their frozen counterparts are E and Sr, used by
        /// IsExludedEFrozen and IsExludedSrFrozen further down.
        /// </summary>
        public bool IsExludedEThaw => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.EThaw));
        public bool IsExludedSrThaw => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.SrThaw));
        /// <summary>
        /// N, Sr and E are the bare keys, which the frozen-suffixed property names map onto.
        /// </summary>
        public bool IsExludedNFrozen => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.N));
        public bool IsExludedSrFrozen => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Sr));
        public bool IsExludedEFrozen => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.E));
        /// <summary>
        /// The two thermal conductivity flags read Lambda_F and Lambda_Th, with underscores that
        /// the property names drop.
        /// </summary>
        public bool IsExludedLambdaF => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Lambda_F));
        /// <summary>
        /// Reads DeltaFrozen, whose key name carries the Frozen suffix itself.
        /// </summary>
        public bool IsExludedDeltaFrozen => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DeltaFrozen));
        public bool IsExludedLambdaTh => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Lambda_Th));
        /// <summary>
        /// Cf, Cth and Ath map to keys of the same name.
        /// </summary>
        public bool IsExludedCf => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cf));
        public bool IsExludedCth => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cth));
        public bool IsExludedAth => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Ath));
        public bool IsExludedM => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.M));
        /// <summary>
        /// These three flags read the same keys as the branches of IsExludedRaf but never check
        /// which freezing object exists. So IsExludedFreezingSmRaf can be true while FreezingSm is
        /// null, when the whole probe is excluded.
        /// </summary>
        public bool IsExludedFreezingSmRaf => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Raf_FiSmD_T));
        public bool IsExludedFreezingScRaf => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Raf_FiScD_T));
        public bool IsExludedFreezingSsRaf => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Raf_FiSsD_T));
        /// <summary>
        /// Reads EF_bTxtThwTmp, a key whose name does not follow the property name, so keep this
        /// pairing when editing.
        /// </summary>
        public bool IsExludedCompressFrozenEf => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.EF_bTxtThwTmp));
        /// <summary>
        /// P1 reads P1_Snd_Exp_Vl and P2 reads P2_Vr, not keys named P1 and P2.
        /// </summary>
        public bool IsExludedP1 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.P1_Snd_Exp_Vl));
        public bool IsExludedP2 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.P2_Vr));
        /// <summary>
        /// Mt through Kp map to keys of the same stem.
        /// </summary>
        public bool IsExludedMt => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Mt));
        public bool IsExludedK1 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.K1));
        public bool IsExludedK2 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.K2));
        public bool IsExludedKfi => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Kfi));
        public bool IsExludedKl => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Kl));
        public bool IsExludedKe => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Ke));
        public bool IsExludedKp => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Kp));
        /// <summary>
        /// Reads EdAl; the property spells it Edal, and only the key spelling matters for the
        /// lookup.
        /// </summary>
        public bool IsExludedEdal => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.EdAl));
        /// <summary>
        /// Cn1 with Fin1, and Cn2 with Fin2 further down, are paired keys with matching names.
        /// </summary>
        public bool IsExludedCn1 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cn1));
        /// <summary>
        /// The property names and their keys do not always match: CkdDniis reads Ckd, with Fikd,
        /// Cnn and Finn below. When adding or moving a row, go by the key passed to
        /// GetParamState, not by the property name.
        /// </summary>
        public bool IsExludedFin1 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Fin1));
        public bool IsExludedCkdDniis => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Ckd));
        public bool IsExludedFikdDniis => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Fikd));
        public bool IsExludedCn2 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cn2));
        public bool IsExludedFin2 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Fin2));
        public bool IsExludedCnnDniis => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cnn));
        public bool IsExludedFinnDniis => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Finn));
        /// <summary>
        /// Picks a Cd_*_Fn key, not a Fi1 key, from whichever shift test object is set. Priority is
        /// ShiftKp, ShiftKv, ShiftKzv, ShiftNp, ShiftNv, then ShiftNzv. For example, with ShiftKp
        /// null and ShiftKv set, Cd_Kv_Fn is read and later objects are ignored. With none set, the
        /// result is false even if the whole probe is excluded.
        /// </summary>
        public bool IsExludedShiftTanFi1
        {
            get
            {
                // A non-null ShiftKp decides the result alone, so an excluded Cd_Kv_Fn is not seen
                // while ShiftKp is set.
                if(_soilProbe.ShiftKp != null)
                    return (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cd_Kp_Fn)));
                if(_soilProbe.ShiftKv != null)
                    return (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cd_Kv_Fn)));
                if(_soilProbe.ShiftKzv != null)
                    return (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cd_Kzv_Fn)));
                if(_soilProbe.ShiftNp != null)
                    return (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cd_Np_Fn)));
                if(_soilProbe.ShiftNv != null)
                    return (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cd_Nv_Fn)));
                // As in IsExludedRaf, the last candidate's null check sits in the returned
                // expression, so no shift object means false.
                return (_soilProbe.ShiftNzv != null) && (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cd_Nzv_Fn)));
            }
        }
        /// <summary>
        /// Uses the same six-object priority as IsExludedShiftTanFi1, but with Fi1_*_Fn keys. Keep
        /// the order identical in all three shift selectors, or the flags for one probe would
        /// describe different tests.
        /// </summary>
        public bool IsExludedShiftFi1
        {
            get
            {
                // Kp comes first here too, matching the other selectors.
                if(_soilProbe.ShiftKp != null)
                    return (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Fi1_Kp_Fn)));
                if(_soilProbe.ShiftKv != null)
                    return (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Fi1_Kv_Fn)));
                if(_soilProbe.ShiftKzv != null)
                    return (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Fi1_Kzv_Fn)));
                if(_soilProbe.ShiftNp != null)
                    return (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Fi1_Np_Fn)));
                if(_soilProbe.ShiftNv != null)
                    return (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Fi1_Nv_Fn)));
                // With no shift object present this returns false without calling the exclusion
                // collection.
                return (_soilProbe.ShiftNzv != null) && (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Fi1_Nzv_Fn)));
            }
        }
        /// <summary>
        /// Uses the same priority order again, with Cd1_*_Fn keys. When ShiftKp is set, it gives
        /// the same answer as IsExludedShiftCKp1 below.
        /// </summary>
        public bool IsExludedShiftC1
        {
            get
            {
                // Cd1_Kp_Fn is also read unconditionally by IsExludedShiftCKp1.
                if(_soilProbe.ShiftKp != null)
                    return (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cd1_Kp_Fn)));
                if(_soilProbe.ShiftKv != null)
                    return (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cd1_Kv_Fn)));
                if(_soilProbe.ShiftKzv != null)
                    return (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cd1_Kzv_Fn)));
                if(_soilProbe.ShiftNp != null)
                    return (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cd1_Np_Fn)));
                if(_soilProbe.ShiftNv != null)
                    return (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cd1_Nv_Fn)));
                // Ends like the other selectors: false when ShiftNzv, the last candidate, is null.
                return (_soilProbe.ShiftNzv != null) && (_soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cd1_Nzv_Fn)));
            }
        }
        /// <summary>
        /// Fixed to the Kp variant and does not check ShiftKp. So it can differ from
        /// IsExludedShiftC1 when another shift object has priority, or when ShiftKp is null but the
        /// probe is excluded.
        /// </summary>
        public bool IsExludedShiftCKp1 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cd1_Kp_Fn));
        /// <summary>
        /// Reads Cd_Kp_Fn, the key IsExludedShiftTanFi1 uses in its ShiftKp branch, despite the
        /// TanFi name.
        /// </summary>
        public bool IsExludedShiftTanFiKp1 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cd_Kp_Fn));
        /// <summary>
        /// Reads Fi1_Kp_Fn, the ShiftKp-branch key of IsExludedShiftFi1, with no check on ShiftKp.
        /// </summary>
        public bool IsExludedShiftFiKp1 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Fi1_Kp_Fn));
        /// <summary>
        /// Reads Cd2_Kp_Fn, which none of the shift-selected properties in this part consult, so
        /// its state is reported only through this flag.
        /// </summary>
        public bool IsExludedShiftCKp2 => _soilProbe.Ige != null && (_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Cd2_Kp_Fn));
    }
}
