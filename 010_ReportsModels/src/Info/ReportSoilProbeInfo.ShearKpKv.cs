/*
 * Exposes shear-test figures from the _soilProbe field as nullable doubles for report output,
 * recomputing each one on every get with nothing cached. The six ShiftT03x and ShiftT05x getters
 * check the probe's six shift result objects in the fixed order ShiftKp, ShiftKv, ShiftKzv,
 * ShiftNp, ShiftNv, ShiftNzv. They ask the first non-null one for a T value at a given
 * ConstantPressForT and ShiftType. Every other getter reads only ShiftKp or only ShiftKv and
 * returns null through the null-conditional operator when that object is absent. In the T-value
 * getters, the suffixes 1, 2 and 3 pair with ShiftType Ge, Asu and Gf.
 */
using Sybedor.Experiments.Mechanical.Shift;
using Reports.Models.IgeReport;

namespace Reports.Models.Info
{
    public sealed partial class ReportSoilProbeInfo : IgeInfo
    {
        /// <summary>
        /// Returns the T value at ConstantPressForT.Kpa500 with ShiftType.Ge, taken from whichever
        /// shift object is found first. It is null when all six objects are null, or when the
        /// chosen object's GetTValue gives null.
        /// </summary>
        public double? ShiftT031
        {
            get
            {
                // Order matters here. A probe that holds both ShiftKp and ShiftKv reports from
                // ShiftKp, and if ShiftKp's GetTValue yields null, that null is returned without
                // trying ShiftKv. Reordering these checks changes which test a report shows.
                // _soilProbe itself is dereferenced unchecked, so it must be set before any get.
                if (_soilProbe.ShiftKp != null)
                    return _soilProbe.ShiftKp.GetTValue(ConstantPressForT.Kpa500, Common.Data.ShiftType.Ge);
                if (_soilProbe.ShiftKv != null)
                    return _soilProbe.ShiftKv.GetTValue(ConstantPressForT.Kpa500, Common.Data.ShiftType.Ge);
                if (_soilProbe.ShiftKzv != null)
                    return _soilProbe.ShiftKzv.GetTValue(ConstantPressForT.Kpa500, Common.Data.ShiftType.Ge);
                if (_soilProbe.ShiftNp != null)
                    return _soilProbe.ShiftNp.GetTValue(ConstantPressForT.Kpa500, Common.Data.ShiftType.Ge);
                if (_soilProbe.ShiftNv != null)
                    return _soilProbe.ShiftNv.GetTValue(ConstantPressForT.Kpa500, Common.Data.ShiftType.Ge);
                if (_soilProbe.ShiftNzv != null)
                    return _soilProbe.ShiftNzv.GetTValue(ConstantPressForT.Kpa500, Common.Data.ShiftType.Ge);
                
                // Reached only when none of the six shift objects exists on the probe.
                return null;
            }
        }
        
        /// <summary>
        /// Uses the same fallback chain as ShiftT031 at Kpa500, but asks for ShiftType.Asu.
        /// </summary>
        public double? ShiftT032
        {
            get
            {
                if (_soilProbe.ShiftKp != null)
                    return _soilProbe.ShiftKp.GetTValue(ConstantPressForT.Kpa500, Common.Data.ShiftType.Asu);
                if (_soilProbe.ShiftKv != null)
                    return _soilProbe.ShiftKv.GetTValue(ConstantPressForT.Kpa500, Common.Data.ShiftType.Asu);
                if (_soilProbe.ShiftKzv != null)
                    return _soilProbe.ShiftKzv.GetTValue(ConstantPressForT.Kpa500, Common.Data.ShiftType.Asu);
                if (_soilProbe.ShiftNp != null)
                    return _soilProbe.ShiftNp.GetTValue(ConstantPressForT.Kpa500, Common.Data.ShiftType.Asu);
                if (_soilProbe.ShiftNv != null)
                    return _soilProbe.ShiftNv.GetTValue(ConstantPressForT.Kpa500, Common.Data.ShiftType.Asu);
                if (_soilProbe.ShiftNzv != null)
                    return _soilProbe.ShiftNzv.GetTValue(ConstantPressForT.Kpa500, Common.Data.ShiftType.Asu);
                
                return null;
            }
        }
        
        /// <summary>
        /// Uses the same chain at Kpa500 with ShiftType.Gf. The three ShiftT03x getters each walk
        /// the chain separately, yet they land on the same source object, because the null checks
        /// don't depend on ShiftType.
        /// </summary>
        public double? ShiftT033
        {
            get
            {
                if (_soilProbe.ShiftKp != null)
                    return _soilProbe.ShiftKp.GetTValue(ConstantPressForT.Kpa500, Common.Data.ShiftType.Gf);
                if (_soilProbe.ShiftKv != null)
                    return _soilProbe.ShiftKv.GetTValue(ConstantPressForT.Kpa500, Common.Data.ShiftType.Gf);
                if (_soilProbe.ShiftKzv != null)
                    return _soilProbe.ShiftKzv.GetTValue(ConstantPressForT.Kpa500, Common.Data.ShiftType.Gf);
                if (_soilProbe.ShiftNp != null)
                    return _soilProbe.ShiftNp.GetTValue(ConstantPressForT.Kpa500, Common.Data.ShiftType.Gf);
                if (_soilProbe.ShiftNv != null)
                    return _soilProbe.ShiftNv.GetTValue(ConstantPressForT.Kpa500, Common.Data.ShiftType.Gf);
                if (_soilProbe.ShiftNzv != null)
                    return _soilProbe.ShiftNzv.GetTValue(ConstantPressForT.Kpa500, Common.Data.ShiftType.Gf);
                
                return null;
            }
        }
        
        /// <summary>
        /// Uses the same six-object chain, switched to ConstantPressForT.Kpa800 with ShiftType.Ge.
        /// Because the order is identical to ShiftT031, both getters pick the same source object
        /// for a given probe.
        /// </summary>
        public double? ShiftT051
        {
            get
            {
                if (_soilProbe.ShiftKp != null)
                    return _soilProbe.ShiftKp.GetTValue(ConstantPressForT.Kpa800, Common.Data.ShiftType.Ge);
                if (_soilProbe.ShiftKv != null)
                    return _soilProbe.ShiftKv.GetTValue(ConstantPressForT.Kpa800, Common.Data.ShiftType.Ge);
                if (_soilProbe.ShiftKzv != null)
                    return _soilProbe.ShiftKzv.GetTValue(ConstantPressForT.Kpa800, Common.Data.ShiftType.Ge);
                if (_soilProbe.ShiftNp != null)
                    return _soilProbe.ShiftNp.GetTValue(ConstantPressForT.Kpa800, Common.Data.ShiftType.Ge);
                if (_soilProbe.ShiftNv != null)
                    return _soilProbe.ShiftNv.GetTValue(ConstantPressForT.Kpa800, Common.Data.ShiftType.Ge);
                if (_soilProbe.ShiftNzv != null)
                    return _soilProbe.ShiftNzv.GetTValue(ConstantPressForT.Kpa800, Common.Data.ShiftType.Ge);
                
                return null;
            }
        }
        
        /// <summary>
        /// Asks for Kpa800 with ShiftType.Asu through the same fallback order.
        /// </summary>
        public double? ShiftT052
        {
            get
            {
                if (_soilProbe.ShiftKp != null)
                    return _soilProbe.ShiftKp.GetTValue(ConstantPressForT.Kpa800, Common.Data.ShiftType.Asu);
                if (_soilProbe.ShiftKv != null)
                    return _soilProbe.ShiftKv.GetTValue(ConstantPressForT.Kpa800, Common.Data.ShiftType.Asu);
                if (_soilProbe.ShiftKzv != null)
                    return _soilProbe.ShiftKzv.GetTValue(ConstantPressForT.Kpa800, Common.Data.ShiftType.Asu);
                if (_soilProbe.ShiftNp != null)
                    return _soilProbe.ShiftNp.GetTValue(ConstantPressForT.Kpa800, Common.Data.ShiftType.Asu);
                if (_soilProbe.ShiftNv != null)
                    return _soilProbe.ShiftNv.GetTValue(ConstantPressForT.Kpa800, Common.Data.ShiftType.Asu);
                if (_soilProbe.ShiftNzv != null)
                    return _soilProbe.ShiftNzv.GetTValue(ConstantPressForT.Kpa800, Common.Data.ShiftType.Asu);
                
                return null;
            }
        }
        
        /// <summary>
        /// Asks for Kpa800 with ShiftType.Gf through the same fallback order. The result is null
        /// only if no shift object exists or the first one found yields null.
        /// </summary>
        public double? ShiftT053
        {
            get
            {
                if (_soilProbe.ShiftKp != null)
                    return _soilProbe.ShiftKp.GetTValue(ConstantPressForT.Kpa800, Common.Data.ShiftType.Gf);
                if (_soilProbe.ShiftKv != null)
                    return _soilProbe.ShiftKv.GetTValue(ConstantPressForT.Kpa800, Common.Data.ShiftType.Gf);
                if (_soilProbe.ShiftKzv != null)
                    return _soilProbe.ShiftKzv.GetTValue(ConstantPressForT.Kpa800, Common.Data.ShiftType.Gf);
                if (_soilProbe.ShiftNp != null)
                    return _soilProbe.ShiftNp.GetTValue(ConstantPressForT.Kpa800, Common.Data.ShiftType.Gf);
                if (_soilProbe.ShiftNv != null)
                    return _soilProbe.ShiftNv.GetTValue(ConstantPressForT.Kpa800, Common.Data.ShiftType.Gf);
                if (_soilProbe.ShiftNzv != null)
                    return _soilProbe.ShiftNzv.GetTValue(ConstantPressForT.Kpa800, Common.Data.ShiftType.Gf);
                
                return null;
            }
        }

        /// <summary>
        /// Reads C1.Value from ShiftKp only, with no fallback to the other shift objects. A missing
        /// ShiftKp yields null, because ?. short-circuits the whole member chain after it.
        /// </summary>
        public double? ShiftCKp1
        {
            get => _soilProbe.ShiftKp?.C1.Value;
        }

        /// <summary>
        /// Scales C1 by 1000, so 0.025 becomes 25. When ShiftKp is null, the lifted multiplication
        /// keeps the result null instead of throwing.
        /// </summary>
        public double? ShiftCKp1Kpa
        {
            get => _soilProbe.ShiftKp?.C1.Value * 1000;
        }
        
        /// <summary>
        /// Passes TanFi1 straight through rather than deriving it from Fi1 in this class.
        /// </summary>
        public double? ShiftTanFiKp1
        {
            get => _soilProbe.ShiftKp?.TanFi1;
        }
        
        /// <summary>
        /// Reads Fi1 through .Value, like the C getters, and is null when ShiftKp is absent.
        /// </summary>
        public double? ShiftFiKp1
        {
            get => _soilProbe.ShiftKp?.Fi1.Value;
        }
        
        /// <summary>
        /// The second ShiftKp parameter set follows the same C, Kpa, TanFi and Fi pattern as set 1.
        /// </summary>
        public double? ShiftCKp2
        {
            get => _soilProbe.ShiftKp?.C2.Value;
        }
        
        public double? ShiftCKp2Kpa
        {
            get => _soilProbe.ShiftKp?.C2.Value * 1000;
        }
        
        public double? ShiftTanFiKp2
        {
            get => _soilProbe.ShiftKp?.TanFi2;
        }
        
        public double? ShiftFiKp2
        {
            get => _soilProbe.ShiftKp?.Fi2.Value;
        }
        
        public double? ShiftCKp3
        {
            get => _soilProbe.ShiftKp?.C3.Value;
        }
        
        /// <summary>
        /// Kpa form of C3, using the same factor of 1000 as ShiftCKp1Kpa, so 0.04 becomes 40.
        /// </summary>
        public double? ShiftCKp3Kpa
        {
            get => _soilProbe.ShiftKp?.C3.Value * 1000;
        }
        
        public double? ShiftTanFiKp3
        {
            get => _soilProbe.ShiftKp?.TanFi3;
        }
        
        public double? ShiftFiKp3
        {
            get => _soilProbe.ShiftKp?.Fi3.Value;
        }

        /// <summary>
        /// These per-pressure T values come from ShiftKp alone. They run through
        /// ConstantPressForT.Kp0025, Kpa100, Kpa150, Kpa200, Kpa250, Kpa300, Kpa400, Kpa500 and
        /// Kpa800, with three ShiftType variants each. Unlike ShiftT031, they never fall back to
        /// other shift objects.
        /// </summary>
        public double? ShiftT0025Kp1
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kp0025, Common.Data.ShiftType.Ge);
        }
        
        public double? ShiftT0025Kp2
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kp0025, Common.Data.ShiftType.Asu);
        }
        
        public double? ShiftT0025Kp3
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kp0025, Common.Data.ShiftType.Gf);
        }
        
        /// <summary>
        /// The name suffix T005 pairs with ConstantPressForT.Kpa100, and that pairing exists only
        /// in these getters. When adding a column, take the constant from the getter, not from the
        /// name.
        /// </summary>
        public double? ShiftT005Kp1
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa100, Common.Data.ShiftType.Ge);
        }
        
        public double? ShiftT005Kp2
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa100, Common.Data.ShiftType.Asu);
        }
        
        public double? ShiftT005Kp3
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa100, Common.Data.ShiftType.Gf);
        }
        
        public double? ShiftT0075Kp1
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa150, Common.Data.ShiftType.Ge);
        }
        
        public double? ShiftT0075Kp2
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa150, Common.Data.ShiftType.Asu);
        }
        
        public double? ShiftT0075Kp3
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa150, Common.Data.ShiftType.Gf);
        }
        
        public double? ShiftT01Kp1
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa200, Common.Data.ShiftType.Ge);
        }
        
        public double? ShiftT01Kp2
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa200, Common.Data.ShiftType.Asu);
        }
        
        public double? ShiftT01Kp3
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa200, Common.Data.ShiftType.Gf);
        }
        
        public double? ShiftT0125Kp1
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa250, Common.Data.ShiftType.Ge);
        }
        
        public double? ShiftT0125Kp2
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa250, Common.Data.ShiftType.Asu);
        }
        
        public double? ShiftT0125Kp3
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa250, Common.Data.ShiftType.Gf);
        }
        
        public double? ShiftT015Kp1
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa300, Common.Data.ShiftType.Ge);
        }
        
        public double? ShiftT015Kp2
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa300, Common.Data.ShiftType.Asu);
        }
        
        public double? ShiftT015Kp3
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa300, Common.Data.ShiftType.Gf);
        }
        
        public double? ShiftT02Kp1
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa400, Common.Data.ShiftType.Ge);
        }
        
        public double? ShiftT02Kp2
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa400, Common.Data.ShiftType.Asu);
        }
        
        public double? ShiftT02Kp3
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa400, Common.Data.ShiftType.Gf);
        }
        
        /// <summary>
        /// ShiftT03Kp1 asks for the same pressure and ShiftType as ShiftT031, so the two agree
        /// whenever ShiftKp is present. They differ when ShiftKp is null and ShiftKv is set:
        /// ShiftT031 then reports ShiftKv's value, while this getter returns null.
        /// </summary>
        public double? ShiftT03Kp1
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa500, Common.Data.ShiftType.Ge);
        }
        
        public double? ShiftT03Kp2
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa500, Common.Data.ShiftType.Asu);
        }
        
        public double? ShiftT03Kp3
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa500, Common.Data.ShiftType.Gf);
        }
        
        /// <summary>
        /// Matches ShiftT051 whenever ShiftKp exists, for the same reason as the Kpa500 pair above.
        /// </summary>
        public double? ShiftT05Kp1
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa800, Common.Data.ShiftType.Ge);
        }
        
        public double? ShiftT05Kp2
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa800, Common.Data.ShiftType.Asu);
        }
        
        public double? ShiftT05Kp3
        {
            get => _soilProbe.ShiftKp?.GetTValue(ConstantPressForT.Kpa800, Common.Data.ShiftType.Gf);
        }
        
        /// <summary>
        /// The ShiftKv block mirrors the ShiftKp block member for member, again with no fallback to
        /// another shift object.
        /// </summary>
        public double? ShiftCKv1
        {
            get => _soilProbe.ShiftKv?.C1.Value;
        }

        /// <summary>
        /// Applies the same scaling of 1000 as ShiftCKp1Kpa, here to ShiftKv's C1. A null ShiftKv
        /// stays null.
        /// </summary>
        public double? ShiftCKv1Kpa
        {
            get => _soilProbe.ShiftKv?.C1.Value * 1000;
        }
        
        public double? ShiftTanFiKv1
        {
            get => _soilProbe.ShiftKv?.TanFi1;
        }
        
        public double? ShiftFiKv1
        {
            get => _soilProbe.ShiftKv?.Fi1.Value;
        }
        
        public double? ShiftCKv2
        {
            get => _soilProbe.ShiftKv?.C2.Value;
        }
        
        public double? ShiftCKv2Kpa
        {
            get => _soilProbe.ShiftKv?.C2.Value * 1000;
        }
        
        public double? ShiftTanFiKv2
        {
            get => _soilProbe.ShiftKv?.TanFi2;
        }
        
        public double? ShiftFiKv2
        {
            get => _soilProbe.ShiftKv?.Fi2.Value;
        }
        
        public double? ShiftCKv3
        {
            get => _soilProbe.ShiftKv?.C3.Value;
        }
        
        public double? ShiftCKv3Kpa
        {
            get => _soilProbe.ShiftKv?.C3.Value * 1000;
        }
        
        public double? ShiftTanFiKv3
        {
            get => _soilProbe.ShiftKv?.TanFi3;
        }
        
        public double? ShiftFiKv3
        {
            get => _soilProbe.ShiftKv?.Fi3.Value;
        }
        
        /// <summary>
        /// ShiftKv's T values start at the same Kp0025 constant used for ShiftKp, so Kp and Kv
        /// columns at a given suffix compare like with like.
        /// </summary>
        public double? ShiftT0025Kv1
        {
            get => _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.Kp0025, Common.Data.ShiftType.Ge);
        }
        
        public double? ShiftT0025Kv2
        {
            get => _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.Kp0025, Common.Data.ShiftType.Asu);
        }
        
        public double? ShiftT0025Kv3
        {
            get => _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.Kp0025, Common.Data.ShiftType.Gf);
        }
        
        public double? ShiftT005Kv1
        {
            get => _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.Kpa100, Common.Data.ShiftType.Ge);
        }
        
        public double? ShiftT005Kv2
        {
            get => _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.Kpa100, Common.Data.ShiftType.Asu);
        }
        
        public double? ShiftT005Kv3
        {
            get => _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.Kpa100, Common.Data.ShiftType.Gf);
        }
        
        public double? ShiftT0075Kv1
        {
            get => _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.Kpa150, Common.Data.ShiftType.Ge);
        }
        
        public double? ShiftT0075Kv2
        {
            get => _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.Kpa150, Common.Data.ShiftType.Asu);
        }
        
        public double? ShiftT0075Kv3
        {
            get => _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.Kpa150, Common.Data.ShiftType.Gf);
        }
        
        /// <summary>
        /// Asks ShiftKv for Kpa200 with ShiftType.Ge. A ShiftKv present alongside ShiftKp is still
        /// read here, whereas the ShiftT03x and ShiftT05x getters would pass it over in favor of
        /// ShiftKp.
        /// </summary>
        public double? ShiftT01Kv1
        {
            get => _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.Kpa200, Common.Data.ShiftType.Ge);
        }
        
        /// <summary>
        /// Asks ShiftKv for Kpa200 with ShiftType.Asu, and is null when ShiftKv is null.
        /// </summary>
        public double? ShiftT01Kv2
        {
            get => _soilProbe.ShiftKv?.GetTValue(ConstantPressForT.Kpa200, Common.Data.ShiftType.Asu);
        }
    }
}
