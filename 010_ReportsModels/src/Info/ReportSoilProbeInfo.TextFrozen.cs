/*
 * Turns each numeric result of the wrapped soil probe into a report string, or into null when that
 * result is to be hidden. Each getter except StrRaf runs the same gate. It returns null when the
 * probe's Ige is null, or when the Ige's ExcludedProbeParamsColl answers false both to
 * GetProbeState for the probe's Guid and to GetParamState for that Guid and a SoilProbeParams key.
 * When the gate passes, the numeric member and a key go to RoundToStringExludedResult, and its
 * result is returned unchanged. The getters hold no state and may be read in any order; every read
 * asks the collection afresh, so changed flags show up on the next read.
 */
namespace Reports.Models.Info
{
    using Common.Data;

    using Sybedor;

    using Models.IgeReport;

    using System;

    public sealed partial class ReportSoilProbeInfo : IgeInfo
    {
        /// <summary>
        /// The gate key and the key passed to RoundToStringExludedResult are written out separately
        /// in every getter. Here both are OptimalWet, but the keys are chosen per property rather
        /// than following the member name (see StrCeqKgs, StrWtotFrozen and StrPFrozen), so check
        /// both places when editing.
        /// </summary>
        public string StrOptimalWet
        {
            get
            {
                // Gate trace for a non-null Ige: if GetProbeState is true, the value is shown and,
                // because of &&, GetParamState is not even called. If GetProbeState is false and
                // GetParamState(OptimalWet) is true, the value is also shown. If both are false,
                // it is hidden. A null Ige stops at the first || operand, so
                // ExcludedProbeParamsColl is never read through a missing Ige.
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.OptimalWet)))
                {
                    // Hidden results come back as null rather than an empty string, so whatever
                    // formats the report has to cope with null from any of these properties.
                    return null;
                }

                // The OptimalWet member is evaluated only on this path, so its getter does not run
                // at all for hidden results.
                return this.RoundToStringExludedResult(this.OptimalWet, SoilProbeParams.OptimalWet);
            }
        }

        /// <summary>
        /// Same shape as StrOptimalWet, keyed by MaxDensityDrySoil for both the gate and the
        /// rounding call.
        /// </summary>
        public string StrMaxDensityDrySoil
        {
            get
            {
                // Probe-level state outranks the parameter flag: once GetProbeState is true for
                // this Guid, the MaxDensityDrySoil flag has no effect on the outcome.
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.MaxDensityDrySoil)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.MaxDensityDrySoil, SoilProbeParams.MaxDensityDrySoil);
            }
        }

        /// <summary>
        /// The six Wadm getters (100, 098, 096, 095, 093, 090) differ only in the member and key
        /// they name, and each suffix pairs with the key of the same suffix. A further level would
        /// need its own key and its own getter of this form.
        /// </summary>
        public string StrWadm100
        {
            get
            {
                // Example: with Ige set, GetProbeState false and GetParamState(Wadm100) false,
                // this returns null even if another Wadm flag, say Wadm098, is true, since each
                // level is checked by its own key only.
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.Wadm100)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.Wadm100, SoilProbeParams.Wadm100);
            }
        }

        /// <summary>
        /// Keyed by Wadm098 for both the gate and the rounding call.
        /// </summary>
        public string StrWadm098
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.Wadm098)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.Wadm098, SoilProbeParams.Wadm098);
            }
        }

        /// <summary>
        /// Keyed by Wadm096, so it is hidden and shown independently of the other Wadm levels.
        /// </summary>
        public string StrWadm096
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.Wadm096)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.Wadm096, SoilProbeParams.Wadm096);
            }
        }

        /// <summary>
        /// Keyed by Wadm095 for gate and rounding.
        /// </summary>
        public string StrWadm095
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.Wadm095)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.Wadm095, SoilProbeParams.Wadm095);
            }
        }

        /// <summary>
        /// Keyed by Wadm093 for gate and rounding.
        /// </summary>
        public string StrWadm093
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.Wadm093)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.Wadm093, SoilProbeParams.Wadm093);
            }
        }

        /// <summary>
        /// Keyed by Wadm090, the last of the Wadm levels defined here.
        /// </summary>
        public string StrWadm090
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.Wadm090)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.Wadm090, SoilProbeParams.Wadm090);
            }
        }

        /// <summary>
        /// Ddp member, Ddp key; a null Ige hides it like every other value here.
        /// </summary>
        public string StrDdp
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.Ddp)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.Ddp, SoilProbeParams.Ddp);
            }
        }

        /// <summary>
        /// Das member, Das key; follows the common gate unchanged.
        /// </summary>
        public string StrDas
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.Das)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.Das, SoilProbeParams.Das);
            }
        }

        /// <summary>
        /// StrCeq and StrCeqKgs both use the Ceq key for gate and rounding, so one GetParamState
        /// flag controls both strings. Only the source member differs: Ceq here and CeqKgs below.
        /// </summary>
        public string StrCeq
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.Ceq)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.Ceq, SoilProbeParams.Ceq);
            }
        }

        public string StrCeqKgs
        {
            get
            {
                // Trace: GetProbeState false and GetParamState(Ceq) false hide both this string
                // and StrCeq. Turning that one flag true shows both, as there is no separate key
                // for CeqKgs.
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.Ceq)))
                {
                    return null;
                }

                // CeqKgs is read and handed to RoundToStringExludedResult together with the Ceq
                // key, not a key of its own.
                return this.RoundToStringExludedResult(this.CeqKgs, SoilProbeParams.Ceq);
            }
        }

        /// <summary>
        /// CaCo3 member, CaCo3 key.
        /// </summary>
        public string StrCaCo3
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.CaCo3)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.CaCo3, SoilProbeParams.CaCo3);
            }
        }

        /// <summary>
        /// TbFrozen member, TbFrozen key.
        /// </summary>
        public string StrTbFrozen
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.TbFrozen)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.TbFrozen, SoilProbeParams.TbFrozen);
            }
        }

        /// <summary>
        /// Chooses among three freezing results by which of FreezingSm, FreezingSc and FreezingSs
        /// is set on the probe. It then gates and rounds the chosen one with its own key
        /// (FreezingSmRaf, FreezingScRaf or FreezingSsRaf).
        /// </summary>
        public string StrRaf
        {
            get
            {
                // Order decides the result: FreezingSm is tested first, then FreezingSc, then
                // FreezingSs, and the first non-null one is the only one considered.
                if (this._soilProbe.FreezingSm != null)
                {
                    // If FreezingSm is set but hidden by the gate, null is returned right here.
                    // The getter does not fall through to FreezingSc or FreezingSs, even if those
                    // are set and their flags are true.
                    if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.FreezingSmRaf)))
                    {
                        return null;
                    }

                    // Example: with FreezingSm set, Ige set, GetProbeState false and
                    // GetParamState(FreezingSmRaf) true, this gives the rounded FreezingSmRaf
                    // value, the same string StrFreezingSmRaf returns for that probe.
                    return this.RoundToStringExludedResult(this.FreezingSmRaf, SoilProbeParams.FreezingSmRaf);
                }

                // Reached only when FreezingSm is null.
                if (this._soilProbe.FreezingSc != null)
                {
                    // Gated by FreezingScRaf alone; the FreezingSmRaf flag plays no part on this
                    // path.
                    if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.FreezingScRaf)))
                    {
                        return null;
                    }

                    return this.RoundToStringExludedResult(this.FreezingScRaf, SoilProbeParams.FreezingScRaf);
                }

                // Reached only when both FreezingSm and FreezingSc are null.
                if (this._soilProbe.FreezingSs != null)
                {
                    if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.FreezingSsRaf)))
                    {
                        return null;
                    }

                    return this.RoundToStringExludedResult(this.FreezingSsRaf, SoilProbeParams.FreezingSsRaf);
                }
                // None of the three freezing objects is set, so null is returned before Ige or
                // ExcludedProbeParamsColl is looked at.
                return null;
            }
        }

        /// <summary>
        /// T member, T key.
        /// </summary>
        public string StrT
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.T)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.T, SoilProbeParams.T);
            }
        }

        /// <summary>
        /// Keyed by W rather than by a key named after Wtot, so the W flag decides whether this
        /// string is shown.
        /// </summary>
        public string StrWtotFrozen
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.W)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.WtotFrozen, SoilProbeParams.W);
            }
        }

        /// <summary>
        /// The Frozen-suffixed W getters use keys without the suffix: WmFrozen with Wm here, then
        /// WiFrozen with Wi, WwFrozen with Ww and WicFrozen with Wic.
        /// </summary>
        public string StrWmFrozen
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.Wm)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.WmFrozen, SoilProbeParams.Wm);
            }
        }

        /// <summary>
        /// WiFrozen member, Wi key.
        /// </summary>
        public string StrWiFrozen
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.Wi)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.WiFrozen, SoilProbeParams.Wi);
            }
        }

        /// <summary>
        /// WwFrozen member, Ww key.
        /// </summary>
        public string StrWwFrozen
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.Ww)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.WwFrozen, SoilProbeParams.Ww);
            }
        }

        /// <summary>
        /// WicFrozen member, Wic key.
        /// </summary>
        public string StrWicFrozen
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.Wic)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.WicFrozen, SoilProbeParams.Wic);
            }
        }

        public string StrItotFrozen
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.Itot)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.ItotFrozen, SoilProbeParams.Itot);
            }
        }

        /// <summary>
        /// IiFrozen member, Ii key.
        /// </summary>
        public string StrIiFrozen
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.Ii)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.IiFrozen, SoilProbeParams.Ii);
            }
        }

        /// <summary>
        /// IicFrozen member, Iic key.
        /// </summary>
        public string StrIicFrozen
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.Iic)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.IicFrozen, SoilProbeParams.Iic);
            }
        }

        /// <summary>
        /// PThaw member, PThaw key; here the member and key names match exactly.
        /// </summary>
        public string StrPThaw
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.PThaw)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.PThaw, SoilProbeParams.PThaw);
            }
        }

        public string StrPdFrozen
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.PdFrozen)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.PdFrozen, SoilProbeParams.PdFrozen);
            }
        }

        /// <summary>
        /// PdThaw member, PdThaw key.
        /// </summary>
        public string StrPdThaw
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.PdThaw)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.PdThaw, SoilProbeParams.PdThaw);
            }
        }

        /// <summary>
        /// PmFrozen member, PmFrozen key.
        /// </summary>
        public string StrPmFrozen
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.PmFrozen)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.PmFrozen, SoilProbeParams.PmFrozen);
            }
        }

        /// <summary>
        /// EThaw member, EThaw key.
        /// </summary>
        public string StrEThaw
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.EThaw)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.EThaw, SoilProbeParams.EThaw);
            }
        }

        /// <summary>
        /// SrThaw member, SrThaw key.
        /// </summary>
        public string StrSrThaw
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.SrThaw)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.SrThaw, SoilProbeParams.SrThaw);
            }
        }

        /// <summary>
        /// The key is spelled LAMBDAF while the member is LambdaF; search for both spellings when
        /// tracing this value.
        /// </summary>
        public string StrLambdaF
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.LAMBDAF)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.LambdaF, SoilProbeParams.LAMBDAF);
            }
        }

        /// <summary>
        /// Same gate, keyed by DeltaFrozen. StrPFrozen is rounded with this key.
        /// </summary>
        public string StrDeltaFrozen
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.DeltaFrozen)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.DeltaFrozen, SoilProbeParams.DeltaFrozen);
            }
        }

        /// <summary>
        /// Shown or hidden by the SoilProbeParams.PFrozen flag, the key the layer statistics
        /// exclude this value by.
        /// </summary>
        public string StrPFrozen
        {
            get
            {
                // Trace: with Ige set, GetProbeState false, GetParamState(PFrozen) true and
                // GetParamState(DeltaFrozen) false, this getter returns a string while
                // StrDeltaFrozen returns null.
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.PFrozen)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.PFrozen, SoilProbeParams.DeltaFrozen);
            }
        }

        /// <summary>
        /// LambdaTh member, key spelled LAMBDATH.
        /// </summary>
        public string StrLambdaTh
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.LAMBDATH)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.LambdaTh, SoilProbeParams.LAMBDATH);
            }
        }

        /// <summary>
        /// Cf member, Cf key.
        /// </summary>
        public string StrCf
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.Cf)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.Cf, SoilProbeParams.Cf);
            }
        }

        /// <summary>
        /// EFrozen member, EFrozen key.
        /// </summary>
        public string StrEFrozen
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.EFrozen)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.EFrozen, SoilProbeParams.EFrozen);
            }
        }

        /// <summary>
        /// SrFrozen member, SrFrozen key.
        /// </summary>
        public string StrSrFrozen
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.SrFrozen)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.SrFrozen, SoilProbeParams.SrFrozen);
            }
        }

        /// <summary>
        /// NFrozen member, NFrozen key.
        /// </summary>
        public string StrNFrozen
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.NFrozen)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.NFrozen, SoilProbeParams.NFrozen);
            }
        }

        /// <summary>
        /// Cth member, key spelled CTH.
        /// </summary>
        public string StrCth
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.CTH)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.Cth, SoilProbeParams.CTH);
            }
        }

        /// <summary>
        /// Ath member, key spelled ATH.
        /// </summary>
        public string StrAth
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.ATH)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.Ath, SoilProbeParams.ATH);
            }
        }

        /// <summary>
        /// M member, M key.
        /// </summary>
        public string StrM
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.M)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.M, SoilProbeParams.M);
            }
        }

        /// <summary>
        /// Unlike StrRaf, this getter does not check whether FreezingSm is set; it reads
        /// FreezingSmRaf whenever the gate passes. It can therefore return a string while StrRaf
        /// reports a different freezing result or null.
        /// </summary>
        public string StrFreezingSmRaf
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.FreezingSmRaf)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.FreezingSmRaf, SoilProbeParams.FreezingSmRaf);
            }
        }

        /// <summary>
        /// Matches StrRaf only when FreezingSm is null and FreezingSc is set; otherwise the two can
        /// differ.
        /// </summary>
        public string StrFreezingScRaf
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.FreezingScRaf)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.FreezingScRaf, SoilProbeParams.FreezingScRaf);
            }
        }

        /// <summary>
        /// Matches StrRaf only when FreezingSm and FreezingSc are both null and FreezingSs is set.
        /// </summary>
        public string StrFreezingSsRaf
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.FreezingSsRaf)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.FreezingSsRaf, SoilProbeParams.FreezingSsRaf);
            }
        }

        /// <summary>
        /// CompressFrozenEf member, CompressFrozenEf key.
        /// </summary>
        public string StrCompressFrozenEf
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.CompressFrozenEf)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.CompressFrozenEf, SoilProbeParams.CompressFrozenEf);
            }
        }

        /// <summary>
        /// P1 and P2 are separate keys, so each can be hidden on its own.
        /// </summary>
        public string StrP1
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.P1)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.P1, SoilProbeParams.P1);
            }
        }

        /// <summary>
        /// P2 member, P2 key.
        /// </summary>
        public string StrP2
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.P2)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.P2, SoilProbeParams.P2);
            }
        }

        /// <summary>
        /// Mt member, key spelled MT.
        /// </summary>
        public string StrMt
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.MT)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.Mt, SoilProbeParams.MT);
            }
        }

        /// <summary>
        /// K1 and K2 each have their own key, so hiding one leaves the other shown.
        /// </summary>
        public string StrK1
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.K1)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.K1, SoilProbeParams.K1);
            }
        }

        /// <summary>
        /// K2 member, K2 key.
        /// </summary>
        public string StrK2
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.K2)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.K2, SoilProbeParams.K2);
            }
        }

        /// <summary>
        /// Kfi member, Kfi key.
        /// </summary>
        public string StrKfi
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.Kfi)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.Kfi, SoilProbeParams.Kfi);
            }
        }

        /// <summary>
        /// Kl member, key spelled KL.
        /// </summary>
        public string StrKl
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.KL)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.Kl, SoilProbeParams.KL);
            }
        }

        /// <summary>
        /// Ke member, Ke key.
        /// </summary>
        public string StrKe
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.Ke)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.Ke, SoilProbeParams.Ke);
            }
        }

        /// <summary>
        /// Kp member, key spelled KP.
        /// </summary>
        public string StrKp
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.KP)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.Kp, SoilProbeParams.KP);
            }
        }

        /// <summary>
        /// Edal member, Edal key.
        /// </summary>
        public string StrEdal
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.Edal)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.Edal, SoilProbeParams.Edal);
            }
        }

        /// <summary>
        /// Cn1 member, key spelled CN1.
        /// </summary>
        public string StrCn1
        {
            get
            {
                if (this._soilProbe.Ige == null || (!this._soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(this._soilProbe.Guid) && !this._soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(this._soilProbe.Guid, SoilProbeParams.CN1)))
                {
                    return null;
                }

                return this.RoundToStringExludedResult(this.Cn1, SoilProbeParams.CN1);
            }
        }
    }
}
