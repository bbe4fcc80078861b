/*
 * Exposes read-only nullable values for a report, each taken from one entry of _ige.Normatives.
 * Every getter walks the same fixed chain of six count properties (Kp, Kv, Kzv, Np, Nv, Nzv) and
 * stops at the first group whose valid count is above zero. It then reads that group's key for the
 * property's suffix, at NormParam.Calced095 or NormParam.Calced0975. Nothing is cached or stored:
 * each read recomputes from the counts and _ige, has no side effects, and the getters can be read
 * in any order.
 */
using Common.Data;

namespace Reports.Models.IgeReport {
  public partial class IgeInfo {

    /// <summary>
    /// Gives the Calced095 value of the T00252 key for the first group with a positive valid count,
    /// tried in the order Kp, Kv, Kzv, Np, Nv, Nzv. Example: with counts Kp 0, Kv 0, Kzv 4 and Np
    /// 7, the Kzv entry is returned and Np is never read.
    /// </summary>
    public double? Calced095ShiftT00252 {
      get {
        // A count of zero or below fails this test, so a negative count falls through exactly like
        // zero.
        if (ValidCountKp > 0) {
          // The null-conditional makes the result null when _ige is null, even though this count
          // is positive; the later groups are not tried in that case.
          return _ige?.Normatives[SoilProbeParams.KpT00252][NormParam.Calced095];
        }

        // Reached only when Kp's count is not positive, so Kv's entry is used only while Kp has no
        // valid data.
        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvT00252][NormParam.Calced095];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvT00252][NormParam.Calced095];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpT00252][NormParam.Calced095];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvT00252][NormParam.Calced095];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvT00252][NormParam.Calced095];
        }
        // Reached only when all six counts are zero or negative; the report then gets null for
        // this value.
        return null;
      }
    }

    /// <summary>
    /// Same group choice as the T00252 property, reading the T0052 key. Once a group is chosen, its
    /// entry is returned as it is: if Kp's count is positive but that entry is null, the result is
    /// null and Kv through Nzv are not consulted.
    /// </summary>
    public double? Calced095ShiftT0052 {

      get {

        // Kp is checked first, so whenever its count is positive it wins over every other group,
        // whatever their counts are.
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpT0052][NormParam.Calced095];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvT0052][NormParam.Calced095];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvT0052][NormParam.Calced095];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpT0052][NormParam.Calced095];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvT0052][NormParam.Calced095];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvT0052][NormParam.Calced095];
        }


      // All six counts are zero or negative here.
      return null;
      }
    }


    /// <summary>
    /// T00752 variant of the chain. The counts are re-read on every call, so two reads can choose
    /// different groups if the counts change between them.
    /// </summary>
    public double? Calced095ShiftT00752 {


      get {
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpT00752][NormParam.Calced095];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvT00752][NormParam.Calced095];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvT00752][NormParam.Calced095];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpT00752][NormParam.Calced095];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvT00752][NormParam.Calced095];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvT00752][NormParam.Calced095];
        }

        return null;

      }
    }


    /// <summary>
    /// T012 variant. Trace: with counts Kp 0, Kv 0, Kzv 0, Np 0, Nv 2 and Nzv 5, four checks fail,
    /// the Nv test passes, and the Nv T012 entry at Calced095 is returned. Nzv is reached only when
    /// Nv is also not positive.
    /// </summary>
    public double? Calced095ShiftT012 {

      get {
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpT012][NormParam.Calced095];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvT012][NormParam.Calced095];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvT012][NormParam.Calced095];
        }

        // The N groups come after all three K groups, so any positive K count hides the N entries
        // completely.
        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpT012][NormParam.Calced095];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvT012][NormParam.Calced095];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvT012][NormParam.Calced095];
        }


        return null;
      }
    }


    /// <summary>
    /// T01252 variant of the same priority chain, at Calced095.
    /// </summary>
    public double? Calced095ShiftT01252 {

      get {
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpT01252][NormParam.Calced095];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvT01252][NormParam.Calced095];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvT01252][NormParam.Calced095];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpT01252][NormParam.Calced095];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvT01252][NormParam.Calced095];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvT01252][NormParam.Calced095];
        }


        // Null signals that no group has valid data, not that a stored entry was empty.
        return null                       ;

      }
    }
    /// <summary>
    /// T0152 variant. For a fixed set of counts, this property and every other one in this partial
    /// class pick the same group, so values shown side by side come from one group.
    /// </summary>
    public double? Calced095ShiftT0152 {

      get {
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpT0152][NormParam.Calced095];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvT0152][NormParam.Calced095];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvT0152][NormParam.Calced095];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpT0152][NormParam.Calced095];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvT0152][NormParam.Calced095];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvT0152][NormParam.Calced095];
        }


        return null;
      }
    }

    /// <summary>
    /// T022 variant, same order and the same null result when no count is positive.
    /// </summary>
    public double? Calced095ShiftT022 {

      get {
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpT022][NormParam.Calced095];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvT022][NormParam.Calced095];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvT022][NormParam.Calced095];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpT022][NormParam.Calced095];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvT022][NormParam.Calced095];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvT022][NormParam.Calced095];
        }


        return null;
      }
    }
    /// <summary>
    /// T032 variant. Each getter evaluates the counts one after another and stops at the first
    /// positive one, so at most six count reads happen per call.
    /// </summary>
    public double? Calced095ShiftT032 {
      get {

        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpT032][NormParam.Calced095];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvT032][NormParam.Calced095];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvT032][NormParam.Calced095];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpT032][NormParam.Calced095];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvT032][NormParam.Calced095];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvT032][NormParam.Calced095];
        }


        return null;
      }
    }
    /// <summary>
    /// T052 variant, the last of the nine Calced095 properties whose keys end in 2. The next nine
    /// repeat the same suffixes with keys ending in 3.
    /// </summary>
    public double? Calced095ShiftT052 {
      get {
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpT052][NormParam.Calced095];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvT052][NormParam.Calced095];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvT052][NormParam.Calced095];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpT052][NormParam.Calced095];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvT052][NormParam.Calced095];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvT052][NormParam.Calced095];
        }


        return null;}
    }





    /// <summary>
    /// First of the Calced095 properties over keys ending in 3, here T00253. The group order and
    /// the fallback to null are unchanged from the series above.
    /// </summary>
    public double? Calced095ShiftT00253 {
      get {
        if (ValidCountKp > 0) {
          // Only the key name differs from the T00252 getter, so both values come from the same
          // group for the same counts.
          return _ige?.Normatives[SoilProbeParams.KpT00253][NormParam.Calced095];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvT00253][NormParam.Calced095];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvT00253][NormParam.Calced095];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpT00253][NormParam.Calced095];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvT00253][NormParam.Calced095];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvT00253][NormParam.Calced095];
        }


        return null;

      }
    }

    /// <summary>
    /// T0053 variant. Example: with Kp 0 and Kv 1, the Kv T0053 entry is returned, even if Kzv
    /// through Nzv also hold positive counts.
    /// </summary>
    public double? Calced095ShiftT0053 {
      get {
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpT0053][NormParam.Calced095];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvT0053][NormParam.Calced095];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvT0053][NormParam.Calced095];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpT0053][NormParam.Calced095];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvT0053][NormParam.Calced095];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvT0053][NormParam.Calced095];
        }


        return null;
      }
    }

    /// <summary>
    /// T00753 variant of the Calced095 chain.
    /// </summary>
    public double? Calced095ShiftT00753 {
      get {
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpT00753][NormParam.Calced095];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvT00753][NormParam.Calced095];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvT00753][NormParam.Calced095];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpT00753][NormParam.Calced095];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvT00753][NormParam.Calced095];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvT00753][NormParam.Calced095];
        }


        return null;
      }
    }
    /// <summary>
    /// T013 variant. When _ige is null every branch yields null, so the property is null whatever
    /// the counts are.
    /// </summary>
    public double? Calced095ShiftT013 {

      get {
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpT013][NormParam.Calced095];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvT013][NormParam.Calced095];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvT013][NormParam.Calced095];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpT013][NormParam.Calced095];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvT013][NormParam.Calced095];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvT013][NormParam.Calced095];
        }


        return null;
      }
    }

    /// <summary>
    /// T01253 variant, same six-step priority and the same null when no count is above zero.
    /// </summary>
    public double? Calced095ShiftT01253 {
      get {
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpT01253][NormParam.Calced095];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvT01253][NormParam.Calced095];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvT01253][NormParam.Calced095];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpT01253][NormParam.Calced095];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvT01253][NormParam.Calced095];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvT01253][NormParam.Calced095];
        }


        return null;
      }
    }
    /// <summary>
    /// T0153 variant of the chain at Calced095.
    /// </summary>
    public double? Calced095ShiftT0153 {
      get {
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpT0153][NormParam.Calced095];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvT0153][NormParam.Calced095];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvT0153][NormParam.Calced095];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpT0153][NormParam.Calced095];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvT0153][NormParam.Calced095];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvT0153][NormParam.Calced095];
        }


        return null;
      }
    }
    /// <summary>
    /// T023 variant. Adding a new group means inserting a check at the matching position in every
    /// getter in this file, because each one hard-codes the order.
    /// </summary>
    public double? Calced095ShiftT023 {
      get {
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpT023][NormParam.Calced095];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvT023][NormParam.Calced095];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvT023][NormParam.Calced095];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpT023][NormParam.Calced095];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvT023][NormParam.Calced095];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvT023][NormParam.Calced095];
        }


        return null;
      }
    }
    /// <summary>
    /// T033 variant, read at Calced095 from the first group with a positive count.
    /// </summary>
    public double? Calced095ShiftT033 {
      get {
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpT033][NormParam.Calced095];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvT033][NormParam.Calced095];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvT033][NormParam.Calced095];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpT033][NormParam.Calced095];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvT033][NormParam.Calced095];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvT033][NormParam.Calced095];
        }


        return null;
      }
    }
    /// <summary>
    /// T053 variant, the last property that reads NormParam.Calced095.
    /// </summary>
    public double? Calced095ShiftT053 {
      get {
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpT053][NormParam.Calced095];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvT053][NormParam.Calced095];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvT053][NormParam.Calced095];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpT053][NormParam.Calced095];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvT053][NormParam.Calced095];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvT053][NormParam.Calced095];
        }


        return null;
      }
    }

    /// <summary>
    /// From here on the properties read NormParam.Calced0975 instead of Calced095, over the C1 to
    /// C3, Fi1 to Fi3 and TanFi1 to TanFi3 keys and two T keys ending in 1. This one returns the
    /// chosen group's C1 entry; the group choice is unchanged.
    /// </summary>
    public double? Calced0975ShiftC1 {

      get {
        if (ValidCountKp > 0) {
          // Only the column index differs from the Calced095 getters; the Kp test in front of it
          // is the same.
          return _ige?.Normatives[SoilProbeParams.KpC1][NormParam.Calced0975];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvC1][NormParam.Calced0975];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvC1][NormParam.Calced0975];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpC1][NormParam.Calced0975];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvC1][NormParam.Calced0975];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvC1][NormParam.Calced0975];
        }


        // Null when no group has a positive count, as in every other getter here.
        return null;
      }
    }

    /// <summary>
    /// C2 variant at Calced0975. For the same counts it picks the same group as C1, so C1, C2 and
    /// C3 always come from one group.
    /// </summary>
    public double? Calced0975ShiftC2 {
      get {
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpC2][NormParam.Calced0975];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvC2][NormParam.Calced0975];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvC2][NormParam.Calced0975];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpC2][NormParam.Calced0975];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvC2][NormParam.Calced0975];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvC2][NormParam.Calced0975];
        }


        return null;
      }
    }

    /// <summary>
    /// C3 variant at Calced0975, same fixed group order.
    /// </summary>
    public double? Calced0975ShiftC3 {
      get {
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpC3][NormParam.Calced0975];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvC3][NormParam.Calced0975];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvC3][NormParam.Calced0975];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpC3][NormParam.Calced0975];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvC3][NormParam.Calced0975];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvC3][NormParam.Calced0975];
        }


        return null;
      }
    }

    /// <summary>
    /// Fi1 variant at Calced0975. Example: with Kp 0, Kv 0, Kzv 0 and Np 3, the Np Fi1 entry is
    /// returned, and Nv and Nzv are not read.
    /// </summary>
    public double? Calced0975ShiftFi1 {

      get {
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpFi1][NormParam.Calced0975];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvFi1][NormParam.Calced0975];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvFi1][NormParam.Calced0975];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpFi1][NormParam.Calced0975];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvFi1][NormParam.Calced0975];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvFi1][NormParam.Calced0975];
        }


        return null;
      }
    }

    /// <summary>
    /// Fi2 variant of the Calced0975 chain.
    /// </summary>
    public double? Calced0975ShiftFi2 {
      get {
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpFi2][NormParam.Calced0975];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvFi2][NormParam.Calced0975];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvFi2][NormParam.Calced0975];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpFi2][NormParam.Calced0975];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvFi2][NormParam.Calced0975];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvFi2][NormParam.Calced0975];
        }


        return null;
      }
    }

    /// <summary>
    /// Fi3 variant. Like the others, it returns the chosen group's entry even when that entry is
    /// null, without trying later groups.
    /// </summary>
    public double? Calced0975ShiftFi3 {
      get {
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpFi3][NormParam.Calced0975];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvFi3][NormParam.Calced0975];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvFi3][NormParam.Calced0975];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpFi3][NormParam.Calced0975];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvFi3][NormParam.Calced0975];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvFi3][NormParam.Calced0975];
        }


        return null;
      }
    }




    /// <summary>
    /// TanFi1 variant at Calced0975. It is read separately from Fi1, so this value comes from its
    /// own normative entry rather than being computed from Fi1.
    /// </summary>
    public double? Calced0975ShiftTanFi1 {

      get {
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpTanFi1][NormParam.Calced0975];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvTanFi1][NormParam.Calced0975];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvTanFi1][NormParam.Calced0975];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpTanFi1][NormParam.Calced0975];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvTanFi1][NormParam.Calced0975];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvTanFi1][NormParam.Calced0975];
        }


        return null;
      }
    }

    /// <summary>
    /// TanFi2 variant, same group priority from Kp through Nzv.
    /// </summary>
    public double? Calced0975ShiftTanFi2 {
      get {
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpTanFi2][NormParam.Calced0975];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvTanFi2][NormParam.Calced0975];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvTanFi2][NormParam.Calced0975];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpTanFi2][NormParam.Calced0975];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvTanFi2][NormParam.Calced0975];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvTanFi2][NormParam.Calced0975];
        }


        return null;
      }
    }

    /// <summary>
    /// TanFi3 variant at Calced0975.
    /// </summary>
    public double? Calced0975ShiftTanFi3 {
      get {
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpTanFi3][NormParam.Calced0975];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvTanFi3][NormParam.Calced0975];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvTanFi3][NormParam.Calced0975];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpTanFi3][NormParam.Calced0975];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvTanFi3][NormParam.Calced0975];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvTanFi3][NormParam.Calced0975];
        }


        return null;
      }
    }






    /// <summary>
    /// T00251 variant, reading the T key ending in 1 at Calced0975 rather than Calced095.
    /// </summary>
    public double? Calced0975ShiftT00251 {

      get {
        
        // As everywhere in this file, a positive Kp count ends the search here, whatever the other
        // five counts hold.
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpT00251][NormParam.Calced0975];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvT00251][NormParam.Calced0975];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvT00251][NormParam.Calced0975];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpT00251][NormParam.Calced0975];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvT00251][NormParam.Calced0975];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvT00251][NormParam.Calced0975];
        }


        return null;
      }
    }

    /// <summary>
    /// T0051 variant, the last getter here. Its order and null fallback match all the others, so a
    /// change to the selection rule must be repeated in every property of this file.
    /// </summary>
    public double? Calced0975ShiftT0051 {
      get {
        if (ValidCountKp > 0) {
          return _ige?.Normatives[SoilProbeParams.KpT0051][NormParam.Calced0975];
        }

        if (ValidCountKv > 0) {
          return _ige?.Normatives[SoilProbeParams.KvT0051][NormParam.Calced0975];
        }

        if (ValidCountKzv > 0) {
          return _ige?.Normatives[SoilProbeParams.KzvT0051][NormParam.Calced0975];
        }

        if (ValidCountNp > 0) {
          return _ige?.Normatives[SoilProbeParams.NpT0051][NormParam.Calced0975];

        }

        if (ValidCountNv > 0) {
          return _ige?.Normatives[SoilProbeParams.NvT0051][NormParam.Calced0975];
        }

        if (ValidCountNzv > 0) {
          return _ige?.Normatives[SoilProbeParams.NzvT0051][NormParam.Calced0975];
        }


        // No group has a positive valid count, so there is no value to report.
        return null;
      }
    }
  }

}
