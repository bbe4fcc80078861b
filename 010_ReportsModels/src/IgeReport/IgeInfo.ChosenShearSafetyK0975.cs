/*
 * Exposes a family of read-only nullable values on IgeInfo, each read from the two-level
 * Normatives lookup of _ige. The lookup is keyed first by a SoilProbeParams member and then by a
 * NormParam column. Every getter tests the same six counters in a fixed order: ValidCountKp,
 * ValidCountKv, ValidCountKzv, ValidCountNp, ValidCountNv, ValidCountNzv. The first counter above
 * zero picks which key is read. The first two properties read the k column and the rest read _t.
 * Nothing is cached or written, so each call re-reads the counters and the lookup.
 */
using JetBrains.Annotations;
using Sybedor.Iges;
using Common.Data;
using Common;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        /// <summary>
        /// Precedence follows the order of the tests, not the size of the counters. With
        /// ValidCountKp = 0, ValidCountKv = 2 and ValidCountNp = 9, the Kv branch wins and the
        /// value comes from ShiftT03Kv3, even though the Np counter is larger. A negative counter
        /// fails the &gt; 0 test just as zero does.
        /// </summary>
        public double? SafetyK095ShiftT033
        {
            get {
                // The null-conditional on _ige short-circuits the whole indexer chain, so a null
                // _ige yields null here rather than an exception. A positive counter still stops
                // the search at this branch.
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.Q][NormParam.k];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.ShiftT03Kv3][NormParam.k];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.ShiftT03Kzv3][NormParam.k];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.Qp][NormParam.k];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.Q0][NormParam.k];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.Q0p][NormParam.k];

                // This line is reached only when all six counters are zero or below. Callers must
                // treat null as "no value", which is also what a null _ige produces from the
                // earlier branches.
                return null;
            }
        }
        /// <summary>
        /// This getter shares the k column with SafetyK095ShiftT033 but reads its own key set (qс,
        /// Kc1, Kc2, qcp, Qc0, Qc0p). Both values come from the same branch as long as the counters
        /// do not change between the two reads.
        /// </summary>
        public double? SafetyK095ShiftT053
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.qс][NormParam.k];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.Kc1][NormParam.k];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.Kc2][NormParam.k];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.qcp][NormParam.k];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.Qc0][NormParam.k];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.Qc0p][NormParam.k];
                return null;
            }
        }
        /// <summary>
        /// From here on the getters read the _t column instead of k. Changing the column on one
        /// branch only would make the returned value depend on which counter happens to be
        /// positive.
        /// </summary>
        public double? SafetyK0975ShiftC1
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.ShiftCKv1][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.ShiftCKzv1][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.Cp][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.C0][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.C0p][NormParam._t];
                return null;
            }
        }
        /// <summary>
        /// Reads c, c1, c2, cp, c0 and c0p in branch order. If only ValidCountNzv is above zero,
        /// the first five tests fail and the c0p entry is returned.
        /// </summary>
        public double? SafetyK0975ShiftC2
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.c][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.c1][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.c2][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.cp][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.c0][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.c0p][NormParam._t];
                return null;
            }
        }
        /// <summary>
        /// The Nv and Nzv branches read Cs and Csp, which differ from the cs and csp keys of other
        /// branches only by case. C# identifiers are case-sensitive, so these are distinct
        /// SoilProbeParams members.
        /// </summary>
        public double? SafetyK0975ShiftC3
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.cs][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.cs1][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.cs2][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.csp][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.Cs][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.Csp][NormParam._t];
                return null;
            }
        }
        /// <summary>
        /// Trace: with ValidCountKp = 0, ValidCountKv = 0 and ValidCountKzv = 4, the getter returns
        /// the _t entry of ShiftFiKzv1. Raising ValidCountKp to 1 later would switch the result to
        /// Fi with no other change.
        /// </summary>
        public double? SafetyK0975ShiftFi1
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.Fi][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.ShiftFiKv1][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.ShiftFiKzv1][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.Fip][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.Fi0][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.Fi0p][NormParam._t];
                return null;
            }
        }
        /// <summary>
        /// Only the Kp branch uses a Shift-prefixed key here. The other five branches read fi1,
        /// fi2, fip, fi0 and fi0p.
        /// </summary>
        public double? SafetyK0975ShiftFi2
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.ShiftFiKp2][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.fi1][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.fi2][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.fip][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.fi0][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.fi0p][NormParam._t];
                return null;
            }
        }
        /// <summary>
        /// As in SafetyK0975ShiftC3, the last two branches use capitalised keys (Fis, Fisp), which
        /// are separate members from the lowercase fis-named keys read by the first four branches.
        /// </summary>
        public double? SafetyK0975ShiftFi3
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.fis][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.fis1][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.fis2][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.fisp][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.Fis][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.Fisp][NormParam._t];
                return null;
            }
        }
        /// <summary>
        /// Inserting a new counter test between existing ones changes precedence only for the
        /// getter it is added to. The order must be kept in step across all getters if their
        /// results are meant to come from the same branch.
        /// </summary>
        public double? SafetyK0975ShiftTanFi1
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.tanFi][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.tanFi1][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.tanFi2][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.tanFip][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.tanFi0][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.tanFi0p][NormParam._t];
                return null;
            }
        }
        /// <summary>
        /// The keys here (tanfi, tanfi1 and so on) differ from those of SafetyK0975ShiftTanFi1
        /// (tanFi, tanFi1) only by case. Swapping one spelling for the other reads a different
        /// entry.
        /// </summary>
        public double? SafetyK0975ShiftTanFi2
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.tanfi][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.tanfi1][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.tanfi2][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.tanfip][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.tanfi0][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.tanfi0p][NormParam._t];
                return null;
            }
        }
        /// <summary>
        /// Two spellings are mixed here: the first four branches read tanfis-named keys, while the
        /// Nv and Nzv branches read tgFis and tgFisp.
        /// </summary>
        public double? SafetyK0975ShiftTanFi3
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.tanfis][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.tanfis1][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.tanfis2][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.tanfisp][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.tgFis][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.tgFisp][NormParam._t];
                return null;
            }
        }
        /// <summary>
        /// The Kp branch reads T0025, while its counterpart SafetyK0975ShiftT00252 reads T0025_.
        /// The trailing underscore is part of the member name, so the two getters read separate
        /// entries.
        /// </summary>
        public double? SafetyK0975ShiftT00251
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.T0025][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.ShiftT0025Kv1][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.T00252][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.T0025p][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.T00250][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.T00250p][NormParam._t];
                return null;
            }
        }
        /// <summary>
        /// The Kp and Kv branches read Shift-prefixed keys, and the other four read plain
        /// T005-named keys. When both ValidCountKp and ValidCountKzv are positive, ShiftT005Kp1 is
        /// returned.
        /// </summary>
        public double? SafetyK0975ShiftT0051
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.ShiftT005Kp1][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.ShiftT005Kv1][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.T0052][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.T005p][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.T0050][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.T0050p][NormParam._t];
                return null;
            }
        }
        /// <summary>
        /// A null result can mean either that no counter is positive or that _ige is null. This
        /// getter gives no way to tell the two apart.
        /// </summary>
        public double? SafetyK0975ShiftT00751
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.ShiftT0075Kp1][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.ShiftT0075Kv1][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.T00752][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.T0075p][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.T00750][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.T00750p][NormParam._t];

                return null;
            }
        }
        /// <summary>
        /// Keys run T011, T0111, T0112, T011p, T0110 and T0110p across the six branches. Only the
        /// first positive counter is acted on; later branches are never evaluated.
        /// </summary>
        public double? SafetyK0975ShiftT011
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.T011][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.T0111][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.T0112][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.T011p][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.T0110][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.T0110p][NormParam._t];
                return null;
            }
        }
        /// <summary>
        /// The Kv branch is the only one here with a Shift-prefixed key (ShiftT0125Kv1). With
        /// ValidCountKp = 0 and ValidCountKv = 1, the getter returns that entry's _t value.
        /// </summary>
        public double? SafetyK0975ShiftT01251
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.T0125][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.ShiftT0125Kv1][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.T01252][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.T0125p][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.T01250][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.T01250p][NormParam._t];
                return null;
            }
        }
        /// <summary>
        /// Same shape as SafetyK0975ShiftT0051: Shift-prefixed keys for the Kp and Kv branches, and
        /// plain T015-named keys for the other four.
        /// </summary>
        public double? SafetyK0975ShiftT0151
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.ShiftT015Kp1][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.ShiftT015Kv1][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.T0152][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.T015p][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.T0150][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.T0150p][NormParam._t];
                return null;
            }
        }
        /// <summary>
        /// Trace: if ValidCountKp through ValidCountNv are all zero and ValidCountNzv = 7, the
        /// result is the _t entry of T0210p.
        /// </summary>
        public double? SafetyK0975ShiftT021
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.T021][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.T0211][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.T0212][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.T021p][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.T0210][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.T0210p][NormParam._t];
                return null;
            }
        }
        /// <summary>
        /// Each branch returns immediately, so one call makes at most six counter tests and one
        /// Normatives lookup.
        /// </summary>
        public double? SafetyK0975ShiftT031
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.T031][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.T0311][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.T0312][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.T031p][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.T0310][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.T0310p][NormParam._t];
                return null;
            }
        }
        /// <summary>
        /// The Nv branch reads ShiftT05Nv1, the only Nv key in this file with a Shift prefix. Any
        /// change to that member's name in SoilProbeParams must be mirrored on this line.
        /// </summary>
        public double? SafetyK0975ShiftT051
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.ShiftT05Kp1][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.ShiftT05Kv1][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.T0512][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.T05p][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.ShiftT05Nv1][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.T050p][NormParam._t];
                return null;
            }
        }
        /// <summary>
        /// Every key here has a trailing underscore: T0025_, T00251_, T00252_, T0025p_, T00250_ and
        /// T00250p_. Renaming any of them in SoilProbeParams must be mirrored here.
        /// </summary>
        public double? SafetyK0975ShiftT00252
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.T0025_][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.T00251_][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.T00252_][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.T0025p_][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.T00250_][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.T00250p_][NormParam._t];
                return null;
            }
        }
        /// <summary>
        /// Example: with ValidCountKp = 0 and ValidCountKv = 5, the result is the _t entry of
        /// T0051_, whatever values ValidCountKzv through ValidCountNzv hold.
        /// </summary>
        public double? SafetyK0975ShiftT0052
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.T005_][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.T0051_][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.T0052_][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.T005p_][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.T0050_][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.T0050p_][NormParam._t];
                return null;
            }
        }
        /// <summary>
        /// Unlike SafetyK0975ShiftT00751, all six branches here use underscore-suffixed keys and
        /// none is Shift-prefixed.
        /// </summary>
        public double? SafetyK0975ShiftT00752
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.T0075_][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.T00751_][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.T00752_][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.T0075p_][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.T00750_][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.T00750p_][NormParam._t];

                return null;
            }
        }
        /// <summary>
        /// Reads the T011 family with trailing underscores, paired with SafetyK0975ShiftT011. Both
        /// getters choose their branch from the same counters at call time, so they agree on the
        /// branch if the counters do not change between the two reads.
        /// </summary>
        public double? SafetyK0975ShiftT012
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.T011_][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.T0111_][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.T0112_][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.T011p_][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.T0110_][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.T0110p_][NormParam._t];
                return null;
            }
        }
        /// <summary>
        /// Returns the _t entry of T0125_, T01251_, T01252_, T0125p_, T01250_ or T01250p_, taking
        /// the key of the first positive counter in the fixed order, or null when none is positive.
        /// </summary>
        public double? SafetyK0975ShiftT01252
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.T0125_][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.T01251_][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.T01252_][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.T0125p_][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.T01250_][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.T01250p_][NormParam._t];
                return null;
            }
        }
        /// <summary>
        /// Keys are T015_, T0151_, T0152_, T015p_, T0150_ and T0150p_. The first positive counter
        /// picks one of them, and only that lookup is performed.
        /// </summary>
        public double? SafetyK0975ShiftT0152
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.T015_][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.T0151_][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.T0152_][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.T015p_][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.T0150_][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.T0150p_][NormParam._t];
                return null;
            }

        }
        /// <summary>
        /// The Np branch key T021p_ is reached only when ValidCountKp, ValidCountKv and
        /// ValidCountKzv are all zero or below, because those three tests come first.
        /// </summary>
        public double? SafetyK0975ShiftT022
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.T021_][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.T0211_][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.T0212_][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.T021p_][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.T0210_][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.T0210p_][NormParam._t];
                return null;
            }
        }
        /// <summary>
        /// With every counter at zero or below, the getter falls through to null even if _ige holds
        /// T031_ entries. Data in the lookup alone does not produce a value.
        /// </summary>
        public double? SafetyK0975ShiftT032
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.T031_][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.T0311_][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.T0312_][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.T031p_][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.T0310_][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.T0310p_][NormParam._t];
                return null;
            }
        }
        /// <summary>
        /// Last of the underscore-keyed getters; it reads T05_ through T050p_. Like the others, it
        /// does not inspect the looked-up value and returns whatever the lookup yields for the _t
        /// column.
        /// </summary>
        public double? SafetyK0975ShiftT052
        {
            get {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.T05_][NormParam._t];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.T051_][NormParam._t];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.T0512_][NormParam._t];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.T05p_][NormParam._t];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.T050_][NormParam._t];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.T050p_][NormParam._t];
                return null; 
            }
        }
    }
}
