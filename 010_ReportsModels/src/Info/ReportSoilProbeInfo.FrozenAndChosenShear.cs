/*
 * Exposes a soil probe's frozen, thawed, freezing, compression and shear test results as nullable
 * numbers for reporting. Each getter reads the shared _soilProbe field when it is accessed, so
 * nothing is cached here. Most members pass a probe value straight through, and some unwrap an
 * experiment object, returning null when that experiment is absent. All the shear members scan the
 * same six shift experiments in one fixed order and take the first one present, so the schema
 * label, parameters and T values come from one experiment. Delta and DeltaFrozen are the only
 * stored state, and they stay null until something assigns them.
 */
using Sybedor.Probes;
using Sybedor.Experiments.Mechanical.Shift;
using Reports.Models.IgeReport;
using Sybedor.Experiments.Mechanical.Freezing;
using Sybedor.Experiments.Mechanical.Compression;

namespace Reports.Models.Info
{
    public sealed partial class ReportSoilProbeInfo : IgeInfo
    {
        /// <summary>
        /// These are direct pass-throughs of probe values. A null on the probe is reported as null,
        /// and nothing is recomputed or rounded. PThaw and PdThaw read the probe's *ThawFrozen
        /// members, so the report name drops that suffix.
        /// </summary>
        public double? IicFrozen => _soilProbe.IicFrozen;
        public double? PFrozen => _soilProbe.PFrozen;
        public double? PThaw => _soilProbe.PThawFrozen;
        public double? PdFrozen => _soilProbe.PdFrozen;
        public double? PdThaw => _soilProbe.PdThawFrozen;
        
        /// <summary>
        /// This is the only value in this group that goes through ReportHelper.ExpResult before it
        /// is reported. The reported figure can therefore differ from the raw PmFrozen held on the
        /// probe, while its neighbours are returned untouched.
        /// </summary>
        public double? PmFrozen => ReportHelper.ExpResult(_soilProbe.PmFrozen);
        public double? NFrozen => _soilProbe.NFrozen;
        /// <summary>
        /// EThaw and SrThaw also map onto the probe's *ThawFrozen members rather than any separate
        /// thaw fields.
        /// </summary>
        public double? EThaw => _soilProbe.EThawFrozen;
        public double? SrThaw => _soilProbe.SrThawFrozen;
        /// <summary>
        /// This is stored on this object instead of being read from the probe, so it keeps whatever
        /// value was last assigned and is null until then.
        /// </summary>
        public double? Delta { get; set; }
        public double? LambdaF => _soilProbe.Lambdaf;
        /// <summary>
        /// Like Delta, this is independent of _soilProbe and is not refreshed when probe data
        /// changes.
        /// </summary>
        public double? DeltaFrozen { get; set; }
        public double? LambdaTh => _soilProbe.LambdaTh;
        public double? Cf => _soilProbe.Cf;
        public double? Cth => _soilProbe.Cth;
        /// <summary>
        /// The null-conditional on Thaw makes Ath and M yield null instead of throwing when the
        /// probe has no thaw data.
        /// </summary>
        public double? Ath => _soilProbe.Thaw?.Ath;
        public double? M => _soilProbe.Thaw?.M;

        /// <summary>
        /// The as-cast yields null both when the experiment is missing and when it is some other
        /// type. Each of these three properties reports only its own experiment and never falls
        /// back to the others.
        /// </summary>
        public double? FreezingSmRaf => (_soilProbe.FreezingSm as FreezingExperiment)?.Raf.Value;
        public double? FreezingScRaf => (_soilProbe.FreezingSc as FreezingExperiment)?.Raf.Value;
        public double? FreezingSsRaf => (_soilProbe.FreezingSs as FreezingExperiment)?.Raf.Value;

        /// <summary>
        /// This is null when the probe has no frozen compression experiment. Otherwise the Ef value
        /// is unwrapped with .Value.
        /// </summary>
        public double? CompressFrozenEf => _soilProbe.CompressionFrozen?.Ef.Value;

        /// <summary>
        /// These are further pass-throughs of the probe's frozen values, grouped apart from the
        /// thaw results above.
        /// </summary>
        public double? EFrozen => _soilProbe.EFrozen;
        public double? SrFrozen => _soilProbe.SrFrozen;
        public double? TbFrozen => _soilProbe.TbFrozen;
        
        /// <summary>
        /// This is one combined freezing value. It takes the first experiment present, in the order
        /// Sm, Sc, Ss, so Sm wins whenever it exists. Example: with Sm null, Sc holding Raf 0.4 and
        /// Ss holding Raf 0.6, the result is 0.4, and the Ss value is ignored.
        /// </summary>
        public double? Raf 
        {
            get 
            {
                if(_soilProbe.FreezingSm != null)
                {
                    // This uses a direct cast instead of as. A non-null experiment reached here is
                    // therefore required to be a FreezingExperiment, unlike the per-experiment
                    // properties above, which simply give null.
                    return ((FreezingExperiment)_soilProbe.FreezingSm).Raf.Value;
                }
                else if(_soilProbe.FreezingSc != null)
                {
                    return ((FreezingExperiment)_soilProbe.FreezingSc).Raf.Value;
                }
                else if(_soilProbe.FreezingSs != null)
                {
                    return ((FreezingExperiment)_soilProbe.FreezingSs).Raf.Value;
                }
                else
                {
                    // The probe has no freezing experiment of any kind.
                    return null;
                }
            }
        }

        /// <summary>
        /// This label names which shift experiment feeds every shear value below. It uses the
        /// priority Kp, Kv, Kzv, Np, Nv, Nzv, and every other shift getter repeats that same chain.
        /// When adding or reordering experiments, change all the getters together. Otherwise the
        /// label would name a different experiment than the one the numbers come from.
        /// </summary>
        public string ShiftSchema 
        {
            get 
            {
                // Kp has top priority. If both Kp and Nzv are set, for example, only Kp is
                // reported and the Nzv data is silently ignored.
                if (_soilProbe.ShiftKp != null)
                {
                    return "КДП";
                }
                else if (_soilProbe.ShiftKv != null)
                {
                    return "КДВ";
                }
                else if (_soilProbe.ShiftKzv != null)
                {
                    return "КДЗ";
                }
                else if (_soilProbe.ShiftNp != null)
                {
                    return "ННП";
                }
                else if(_soilProbe.ShiftNv != null)
                {
                    return "ННВ";
                }
                else if (_soilProbe.ShiftNzv != null)
                {
                    return "ННЗ";
                }
                else
                {
                    // Null means no shift experiment is set on the probe. Every other shift getter
                    // also returns null in that case, so a report row is either fully filled or
                    // fully empty.
                    return null;
                }
            }
        }

        /// <summary>
        /// This is C1 of the experiment selected by the shared priority chain, unwrapped with
        /// .Value. ShiftC2, ShiftC3 and the Fi getters follow the same pattern.
        /// </summary>
        public double? ShiftC1 
        {
            get 
            {
                // Example: with only ShiftNv set, the first four checks fail, this returns Nv's
                // C1, and ShiftSchema reports Nv's label.
                if (_soilProbe.ShiftKp != null)
                {
                    return _soilProbe.ShiftKp.C1.Value;
                }
                else if (_soilProbe.ShiftKv != null)
                {
                    return _soilProbe.ShiftKv.C1.Value;
                }
                else if (_soilProbe.ShiftKzv != null)
                {
                    return _soilProbe.ShiftKzv.C1.Value;
                }
                else if (_soilProbe.ShiftNp != null)
                {
                    return _soilProbe.ShiftNp.C1.Value;
                }
                else if (_soilProbe.ShiftNv != null)
                {
                    return _soilProbe.ShiftNv.C1.Value;
                }
                else if (_soilProbe.ShiftNzv != null)
                {
                    return _soilProbe.ShiftNzv.C1.Value;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// This uses the same selection as ShiftC1, but the result is multiplied by 1000. For
        /// example, a C1 of 0.025 gives 25. Keep this getter and ShiftC1 in step if the chain
        /// changes.
        /// </summary>
        public double? ShiftC1Kpa 
        {
            get 
            {
                if (_soilProbe.ShiftKp != null)
                {
                    // The scaling is applied inside each branch, so whichever experiment is chosen
                    // gets the same factor of 1000.
                    return _soilProbe.ShiftKp.C1.Value * 1000;
                }
                else if (_soilProbe.ShiftKv != null)
                {
                    return _soilProbe.ShiftKv.C1.Value * 1000;
                }
                else if (_soilProbe.ShiftKzv != null)
                {
                    return _soilProbe.ShiftKzv.C1.Value * 1000;
                }
                else if (_soilProbe.ShiftNp != null)
                {
                    return _soilProbe.ShiftNp.C1.Value * 1000;
                }
                else if (_soilProbe.ShiftNv != null)
                {
                    return _soilProbe.ShiftNv.C1.Value * 1000;
                }
                else if (_soilProbe.ShiftNzv != null)
                {
                    return _soilProbe.ShiftNzv.C1.Value * 1000;
                }
                else
                {
                    // The null case is not scaled, because the multiplication only happens inside
                    // the branches.
                    return null;
                }
            }
        }

        /// <summary>
        /// This is C2 from the first shift experiment present, using the same fallback order as
        /// ShiftSchema.
        /// </summary>
        public double? ShiftC2 
        {
            get 
            {
                if (_soilProbe.ShiftKp != null)
                {
                    return _soilProbe.ShiftKp.C2.Value;
                }
                else if (_soilProbe.ShiftKv != null)
                {
                    return _soilProbe.ShiftKv.C2.Value;
                }
                else if (_soilProbe.ShiftKzv != null)
                {
                    return _soilProbe.ShiftKzv.C2.Value;
                }
                else if (_soilProbe.ShiftNp != null)
                {
                    return _soilProbe.ShiftNp.C2.Value;
                }
                else if (_soilProbe.ShiftNv != null)
                {
                    return _soilProbe.ShiftNv.C2.Value;
                }
                else if (_soilProbe.ShiftNzv != null)
                {
                    return _soilProbe.ShiftNzv.C2.Value;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// This is C3 from the first shift experiment present, using the same fallback order as
        /// ShiftSchema.
        /// </summary>
        public double? ShiftC3 
        {
            get 
            {
                if (_soilProbe.ShiftKp != null)
                {
                    return _soilProbe.ShiftKp.C3.Value;
                }
                else if (_soilProbe.ShiftKv != null)
                {
                    return _soilProbe.ShiftKv.C3.Value;
                }
                else if (_soilProbe.ShiftKzv != null)
                {
                    return _soilProbe.ShiftKzv.C3.Value;
                }
                else if (_soilProbe.ShiftNp != null)
                {
                    return _soilProbe.ShiftNp.C3.Value;
                }
                else if (_soilProbe.ShiftNv != null)
                {
                    return _soilProbe.ShiftNv.C3.Value;
                }
                else if (_soilProbe.ShiftNzv != null)
                {
                    return _soilProbe.ShiftNzv.C3.Value;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// This is Fi1 from the selected experiment, unwrapped with .Value in the same way as the C
        /// parameters.
        /// </summary>
        public double? ShiftFi1 
        {
            get 
            {
                if (_soilProbe.ShiftKp != null)
                {
                    return _soilProbe.ShiftKp.Fi1.Value;
                }
                else if (_soilProbe.ShiftKv != null)
                {
                    return _soilProbe.ShiftKv.Fi1.Value;
                }
                else if (_soilProbe.ShiftKzv != null)
                {
                    return _soilProbe.ShiftKzv.Fi1.Value;
                }
                else if (_soilProbe.ShiftNp != null)
                {
                    return _soilProbe.ShiftNp.Fi1.Value;
                }
                else if (_soilProbe.ShiftNv != null)
                {
                    return _soilProbe.ShiftNv.Fi1.Value;
                }
                else if (_soilProbe.ShiftNzv != null)
                {
                    return _soilProbe.ShiftNzv.Fi1.Value;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// This is Fi2 from the selected experiment, using the same chain and .Value unwrap.
        /// </summary>
        public double? ShiftFi2 
        {
            get 
            {
                if (_soilProbe.ShiftKp != null)
                {
                    return _soilProbe.ShiftKp.Fi2.Value;
                }
                else if (_soilProbe.ShiftKv != null)
                {
                    return _soilProbe.ShiftKv.Fi2.Value;
                }
                else if (_soilProbe.ShiftKzv != null)
                {
                    return _soilProbe.ShiftKzv.Fi2.Value;
                }
                else if (_soilProbe.ShiftNp != null)
                {
                    return _soilProbe.ShiftNp.Fi2.Value;
                }
                else if (_soilProbe.ShiftNv != null)
                {
                    return _soilProbe.ShiftNv.Fi2.Value;
                }
                else if (_soilProbe.ShiftNzv != null)
                {
                    return _soilProbe.ShiftNzv.Fi2.Value;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// This is Fi3 from the selected experiment, using the same chain and .Value unwrap.
        /// </summary>
        public double? ShiftFi3 
        {
            get 
            {
                if (_soilProbe.ShiftKp != null)
                {
                    return _soilProbe.ShiftKp.Fi3.Value;
                }
                else if (_soilProbe.ShiftKv != null)
                {
                    return _soilProbe.ShiftKv.Fi3.Value;
                }
                else if (_soilProbe.ShiftKzv != null)
                {
                    return _soilProbe.ShiftKzv.Fi3.Value;
                }
                else if (_soilProbe.ShiftNp != null)
                {
                    return _soilProbe.ShiftNp.Fi3.Value;
                }
                else if (_soilProbe.ShiftNv != null)
                {
                    return _soilProbe.ShiftNv.Fi3.Value;
                }
                else if (_soilProbe.ShiftNzv != null)
                {
                    return _soilProbe.ShiftNzv.Fi3.Value;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// TanFi1 is returned exactly as the experiment exposes it, with no .Value unwrap, unlike
        /// the C and Fi getters.
        /// </summary>
        public double? ShiftTanFi1 
        {
            get 
            {
                if (_soilProbe.ShiftKp != null)
                {
                    return _soilProbe.ShiftKp.TanFi1;
                }
                else if (_soilProbe.ShiftKv != null)
                {
                    return _soilProbe.ShiftKv.TanFi1;
                }
                else if (_soilProbe.ShiftKzv != null)
                {
                    return _soilProbe.ShiftKzv.TanFi1;
                }
                else if (_soilProbe.ShiftNp != null)
                {
                    return _soilProbe.ShiftNp.TanFi1;
                }
                else if (_soilProbe.ShiftNv != null)
                {
                    return _soilProbe.ShiftNv.TanFi1;
                }
                else if (_soilProbe.ShiftNzv != null)
                {
                    return _soilProbe.ShiftNzv.TanFi1;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// TanFi2 is read directly from the selected experiment in the same way as TanFi1.
        /// </summary>
        public double? ShiftTanFi2 
        {
            get 
            {
                if (_soilProbe.ShiftKp != null)
                {
                    return _soilProbe.ShiftKp.TanFi2;
                }
                else if (_soilProbe.ShiftKv != null)
                {
                    return _soilProbe.ShiftKv.TanFi2;
                }
                else if (_soilProbe.ShiftKzv != null)
                {
                    return _soilProbe.ShiftKzv.TanFi2;
                }
                else if (_soilProbe.ShiftNp != null)
                {
                    return _soilProbe.ShiftNp.TanFi2;
                }
                else if (_soilProbe.ShiftNv != null)
                {
                    return _soilProbe.ShiftNv.TanFi2;
                }
                else if (_soilProbe.ShiftNzv != null)
                {
                    return _soilProbe.ShiftNzv.TanFi2;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// TanFi3 is read directly from the selected experiment in the same way as TanFi1.
        /// </summary>
        public double? ShiftTanFi3 
        {
            get 
            {
                if (_soilProbe.ShiftKp != null)
                {
                    return _soilProbe.ShiftKp.TanFi3;
                }
                else if (_soilProbe.ShiftKv != null)
                {
                    return _soilProbe.ShiftKv.TanFi3;
                }
                else if (_soilProbe.ShiftKzv != null)
                {
                    return _soilProbe.ShiftKzv.TanFi3;
                }
                else if (_soilProbe.ShiftNp != null)
                {
                    return _soilProbe.ShiftNp.TanFi3;
                }
                else if (_soilProbe.ShiftNv != null)
                {
                    return _soilProbe.ShiftNv.TanFi3;
                }
                else if (_soilProbe.ShiftNzv != null)
                {
                    return _soilProbe.ShiftNzv.TanFi3;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// This gets a T value from GetTValue on the selected experiment. The T getters differ only
        /// in their two constant arguments. The 0025 group uses _100kPa with KdpourRn, KdpourRk and
        /// KdpourRo. The 005 group uses _200kPa with KdpourRn and KdpourRk.
        /// </summary>
        public double? ShiftT00251 
        {
            get 
            {
                if (_soilProbe.ShiftKp != null)
                {
                    // Both arguments are fixed constants, so only the chosen experiment varies
                    // between probes. The pressure and type never change at run time.
                    return _soilProbe.ShiftKp.GetTValue(ConstantPressForT._100kPa, Common.Data.ShiftType.KdpourRn);
                }
                else if (_soilProbe.ShiftKv != null)
                {
                    return _soilProbe.ShiftKv.GetTValue(ConstantPressForT._100kPa, Common.Data.ShiftType.KdpourRn);
                }
                else if (_soilProbe.ShiftKzv != null)
                {
                    return _soilProbe.ShiftKzv.GetTValue(ConstantPressForT._100kPa, Common.Data.ShiftType.KdpourRn);
                }
                else if (_soilProbe.ShiftNp != null)
                {
                    return _soilProbe.ShiftNp.GetTValue(ConstantPressForT._100kPa, Common.Data.ShiftType.KdpourRn);
                }
                else if (_soilProbe.ShiftNv != null)
                {
                    return _soilProbe.ShiftNv.GetTValue(ConstantPressForT._100kPa, Common.Data.ShiftType.KdpourRn);
                }
                else if (_soilProbe.ShiftNzv != null)
                {
                    return _soilProbe.ShiftNzv.GetTValue(ConstantPressForT._100kPa, Common.Data.ShiftType.KdpourRn);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// This is the same as ShiftT00251 at _100kPa, but with KdpourRk as the shift type.
        /// </summary>
        public double? ShiftT00252 
        {
            get 
            {
                if (_soilProbe.ShiftKp != null)
                {
                    return _soilProbe.ShiftKp.GetTValue(ConstantPressForT._100kPa, Common.Data.ShiftType.KdpourRk);
                }
                else if (_soilProbe.ShiftKv != null)
                {
                    return _soilProbe.ShiftKv.GetTValue(ConstantPressForT._100kPa, Common.Data.ShiftType.KdpourRk);
                }
                else if (_soilProbe.ShiftKzv != null)
                {
                    return _soilProbe.ShiftKzv.GetTValue(ConstantPressForT._100kPa, Common.Data.ShiftType.KdpourRk);
                }
                else if (_soilProbe.ShiftNp != null)
                {
                    return _soilProbe.ShiftNp.GetTValue(ConstantPressForT._100kPa, Common.Data.ShiftType.KdpourRk);
                }
                else if (_soilProbe.ShiftNv != null)
                {
                    return _soilProbe.ShiftNv.GetTValue(ConstantPressForT._100kPa, Common.Data.ShiftType.KdpourRk);
                }
                else if (_soilProbe.ShiftNzv != null)
                {
                    return _soilProbe.ShiftNzv.GetTValue(ConstantPressForT._100kPa, Common.Data.ShiftType.KdpourRk);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// This completes the _100kPa group, using KdpourRo as the shift type.
        /// </summary>
        public double? ShiftT00253 
        {
            get 
            {
                if (_soilProbe.ShiftKp != null)
                {
                    return _soilProbe.ShiftKp.GetTValue(ConstantPressForT._100kPa, Common.Data.ShiftType.KdpourRo);
                }
                else if (_soilProbe.ShiftKv != null)
                {
                    return _soilProbe.ShiftKv.GetTValue(ConstantPressForT._100kPa, Common.Data.ShiftType.KdpourRo);
                }
                else if (_soilProbe.ShiftKzv != null)
                {
                    return _soilProbe.ShiftKzv.GetTValue(ConstantPressForT._100kPa, Common.Data.ShiftType.KdpourRo);
                }
                else if (_soilProbe.ShiftNp != null)
                {
                    return _soilProbe.ShiftNp.GetTValue(ConstantPressForT._100kPa, Common.Data.ShiftType.KdpourRo);
                }
                else if (_soilProbe.ShiftNv != null)
                {
                    return _soilProbe.ShiftNv.GetTValue(ConstantPressForT._100kPa, Common.Data.ShiftType.KdpourRo);
                }
                else if (_soilProbe.ShiftNzv != null)
                {
                    return _soilProbe.ShiftNzv.GetTValue(ConstantPressForT._100kPa, Common.Data.ShiftType.KdpourRo);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// This switches to the _200kPa pressure constant and starts again with KdpourRn.
        /// </summary>
        public double? ShiftT0051 
        {
            get 
            {
                if (_soilProbe.ShiftKp != null)
                {
                    return _soilProbe.ShiftKp.GetTValue(ConstantPressForT._200kPa, Common.Data.ShiftType.KdpourRn);
                }
                else if (_soilProbe.ShiftKv != null)
                {
                    return _soilProbe.ShiftKv.GetTValue(ConstantPressForT._200kPa, Common.Data.ShiftType.KdpourRn);
                }
                else if (_soilProbe.ShiftKzv != null)
                {
                    return _soilProbe.ShiftKzv.GetTValue(ConstantPressForT._200kPa, Common.Data.ShiftType.KdpourRn);
                }
                else if (_soilProbe.ShiftNp != null)
                {
                    return _soilProbe.ShiftNp.GetTValue(ConstantPressForT._200kPa, Common.Data.ShiftType.KdpourRn);
                }
                else if (_soilProbe.ShiftNv != null)
                {
                    return _soilProbe.ShiftNv.GetTValue(ConstantPressForT._200kPa, Common.Data.ShiftType.KdpourRn);
                }
                else if (_soilProbe.ShiftNzv != null)
                {
                    return _soilProbe.ShiftNzv.GetTValue(ConstantPressForT._200kPa, Common.Data.ShiftType.KdpourRn);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// This uses _200kPa with KdpourRk, following the same experiment priority as every other
        /// shear getter.
        /// </summary>
        public double? ShiftT0052 
        {
            get 
            {
                if (_soilProbe.ShiftKp != null)
                {
                    return _soilProbe.ShiftKp.GetTValue(ConstantPressForT._200kPa, Common.Data.ShiftType.KdpourRk);
                }
                else if (_soilProbe.ShiftKv != null)
                {
                    return _soilProbe.ShiftKv.GetTValue(ConstantPressForT._200kPa, Common.Data.ShiftType.KdpourRk);
                }
                else if (_soilProbe.ShiftKzv != null)
                {
                    return _soilProbe.ShiftKzv.GetTValue(ConstantPressForT._200kPa, Common.Data.ShiftType.KdpourRk);
                }
                else if (_soilProbe.ShiftNp != null)
                {
                    return _soilProbe.ShiftNp.GetTValue(ConstantPressForT._200kPa, Common.Data.ShiftType.KdpourRk);
                }
                else if (_soilProbe.ShiftNv != null)
                {
                    return _soilProbe.ShiftNv.GetTValue(ConstantPressForT._200kPa, Common.Data.ShiftType.KdpourRk);
                }
                else if (_soilProbe.ShiftNzv != null)
                {
                    return _soilProbe.ShiftNzv.GetTValue(ConstantPressForT._200kPa, Common.Data.ShiftType.KdpourRk);
                }
                else
                {
                    // No shift experiment is present, consistent with ShiftSchema returning null.
                    return null;
                }
            }
        }
    }
}
