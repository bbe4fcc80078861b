/*
 * Exposes K095 normative values for a set of shift parameters of one soil layer, picking which
 * probe group supplies each value. Every getter walks the same fixed priority chain of six groups
 * (Kp, Kv, Kzv, Np, Nv, Nzv). It tests the matching ValidCount member and reads _ige.Normatives
 * with the first group whose count is above zero, indexing by that group's key for the property's
 * parameter and then by NormParam.K095. When no count is positive the result is null, and a null
 * _ige also gives null through the null-conditional access. The getters share only the ValidCount
 * members and _ige and store nothing, so each read repeats the walk.
 */
using Common.Data;
using Sybedor.Iges;

namespace Reports.Models.IgeReport
{
	public partial class IgeInfo
	{
		/// <summary>
		/// Example: with ValidCountKp = 0 and ValidCountKv = 4, the Kp branch is skipped and the Kv
		/// branch returns Normatives[KvShiftFi3][K095], even if Kzv, Np, Nv or Nzv also have
		/// positive counts.
		/// </summary>
		public double? SafetyK095ShiftFi3
		{
			get
			{
				// A count of zero or below passes the group over; only a strictly positive count
				// makes it the source.
				if (ValidCountKp > 0)
				{
					// Once a branch is taken there is no fallback: if _ige is null this returns
					// null at once instead of trying the next group.
					return _ige?.Normatives[SoilProbeParams.KpShiftFi3][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftFi3][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftFi3][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftFi3][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftFi3][NormParam.K095];
				}

				// This is the last group in the chain; when all six counts are zero or below, new
				// double?() yields null rather than 0.
				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftFi3][NormParam.K095] : new double?();

			}
		}

		/// <summary>
		/// Uses the same chain as the Fi3 getter but keyed by the TanFi1 parameters. Reordering
		/// branches here without doing the same in the sibling getters would let one report mix
		/// values taken from different groups.
		/// </summary>
		public double? SafetyK095ShiftTanFi1
		{
			get
			{
				// Kp is checked first, so a layer with both Kp and Nv counts above zero reports
				// the KpShiftTanFi1 value.
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftTanFi1][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftTanFi1][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftTanFi1][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftTanFi1][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftTanFi1][NormParam.K095];
				}

				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftTanFi1][NormParam.K095] : new double?();

			}
		}

		/// <summary>
		/// The second index is fixed at K095 in every branch, so only the first key changes from
		/// one group to the next.
		/// </summary>
		public double? SafetyK095ShiftTanFi2
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftTanFi2][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftTanFi2][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftTanFi2][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftTanFi2][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftTanFi2][NormParam.K095];
				}

				// Example: counts Kp=0, Kv=0, Kzv=0, Np=0, Nv=0, Nzv=2 reach this line and return
				// Normatives[NzvShiftTanFi2][K095]; with Nzv=0 as well the result is null.
				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftTanFi2][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// Each of the three K groups takes precedence over every N group when reading the TanFi3
		/// value.
		/// </summary>
		public double? SafetyK095ShiftTanFi3
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftTanFi3][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftTanFi3][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftTanFi3][NormParam.K095];
				}

				// Np is reached only when Kp, Kv and Kzv all have counts of zero or below.
				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftTanFi3][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftTanFi3][NormParam.K095];
				}

				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftTanFi3][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// The result always comes from a single group; values from several groups are never
		/// combined or averaged.
		/// </summary>
		public double? SafetyK095ShiftT00251
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT00251][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT00251][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT00251][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT00251][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT00251][NormParam.K095];
				}

				// A null here can mean either that no group has a positive count or that _ige is
				// null; the value alone does not tell the two apart.
				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT00251][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// Because the group order is identical in every getter, all properties of one IgeInfo draw
		/// from the same group as long as the counts do not change between reads.
		/// </summary>
		public double? SafetyK095ShiftT0051
		{
			get
			{
				// Example: ValidCountKp = 1 ends the search here with
				// Normatives[KpShiftT0051][K095], whatever the other five counts are.
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT0051][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT0051][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT0051][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT0051][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT0051][NormParam.K095];
				}

				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT0051][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// Adding a new group means inserting a branch at the matching position in every getter of
		/// this file, or the groups would fall out of step.
		/// </summary>
		public double? SafetyK095ShiftT00751
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT00751][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT00751][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT00751][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT00751][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT00751][NormParam.K095];
				}

				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT00751][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// The branch order, not the size of the counts, decides the source. For example, Kv = 1
		/// beats Np = 50 and yields the KvShiftT011 value.
		/// </summary>
		public double? SafetyK095ShiftT011
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT011][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT011][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT011][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT011][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT011][NormParam.K095];
				}

				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT011][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// The indexers run only after a branch has been chosen, so a group whose count is zero or
		/// below is never looked up.
		/// </summary>
		public double? SafetyK095ShiftT01251
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT01251][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT01251][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT01251][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT01251][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT01251][NormParam.K095];
				}

				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT01251][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// Applies the Kp, Kv, Kzv, Np, Nv, Nzv order to the ShiftT0151 keys.
		/// </summary>
		public double? SafetyK095ShiftT0151
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT0151][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT0151][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT0151][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT0151][NormParam.K095];
				}

				// Nv is the fifth choice, used only when the four groups before it have no
				// positive count.
				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT0151][NormParam.K095];
				}

				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT0151][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// Each read walks the chain afresh, so a change to a ValidCount member shows on the next
		/// access of this property.
		/// </summary>
		public double? SafetyK095ShiftT021
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT021][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT021][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT021][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT021][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT021][NormParam.K095];
				}

				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT021][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// Each branch must name the same parameter for its own group. A key changed in one branch
		/// only would make the report show a different parameter depending on which group has data.
		/// </summary>
		public double? SafetyK095ShiftT031
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT031][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT031][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT031][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT031][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT031][NormParam.K095];
				}

				// Example: Nv = 0 and Nzv = 3 with all earlier counts zero give
				// Normatives[NzvShiftT031][K095].
				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT031][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// Kzv ranks third, so it supplies the ShiftT051 value only when both Kp and Kv are zero or
		/// below.
		/// </summary>
		public double? SafetyK095ShiftT051
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT051][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT051][NormParam.K095];
				}

				// Example: Kp = 0, Kv = 0, Kzv = 2 returns Normatives[KzvShiftT051][K095] without
				// consulting Np, Nv or Nzv.
				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT051][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT051][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT051][NormParam.K095];
				}

				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT051][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// The result is nullable so the report can show a missing value when no group qualifies,
		/// instead of a zero that looks like a measurement.
		/// </summary>
		public double? SafetyK095ShiftT00252
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT00252][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT00252][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT00252][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT00252][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT00252][NormParam.K095];
				}

				// The conditional's else branch is a default double? and carries no value, so the
				// property returns null rather than throwing when no group qualifies.
				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT00252][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// Every branch reads from _ige through ?. so a null _ige never throws here, whichever
		/// group is chosen.
		/// </summary>
		public double? SafetyK095ShiftT0052
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT0052][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT0052][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT0052][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT0052][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT0052][NormParam.K095];
				}

				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT0052][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// Example: all six counts at zero return null without touching _ige at all, since no
		/// branch reaches an indexer.
		/// </summary>
		public double? SafetyK095ShiftT00752
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT00752][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT00752][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT00752][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT00752][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT00752][NormParam.K095];
				}

				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT00752][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// Uses the same fixed K095 column; other NormParam columns are not read by any getter
		/// here.
		/// </summary>
		public double? SafetyK095ShiftT012
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT012][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT012][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT012][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT012][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT012][NormParam.K095];
				}

				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT012][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// The chain mirrors the other getters step for step; only the SoilProbeParams keys differ.
		/// </summary>
		public double? SafetyK095ShiftT01252
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT01252][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT01252][NormParam.K095];
				}

				// Kzv is the last of the K groups; past this point only N groups remain.
				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT01252][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT01252][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT01252][NormParam.K095];
				}

				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT01252][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// A positive count in an earlier group hides the later groups entirely, even if the
		/// earlier group's normative lookup gives null.
		/// </summary>
		public double? SafetyK095ShiftT0152
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT0152][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT0152][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT0152][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT0152][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT0152][NormParam.K095];
				}

				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT0152][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// Example: Kp = -1 counts as absent, so with Kv = 2 the result is
		/// Normatives[KvShiftT022][K095].
		/// </summary>
		public double? SafetyK095ShiftT022
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT022][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT022][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT022][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT022][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT022][NormParam.K095];
				}

				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT022][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// Reading this property changes no state; it only reads the counts and _ige.
		/// </summary>
		public double? SafetyK095ShiftT032
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT032][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT032][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT032][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT032][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT032][NormParam.K095];
				}

				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT032][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// The value follows the counts at the time of the read; if they change, a later read may
		/// come from a different group.
		/// </summary>
		public double? SafetyK095ShiftT052
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT052][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT052][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT052][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT052][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT052][NormParam.K095];
				}

				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT052][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// The same six-step order applies here; the key names carry the group prefix followed by
		/// the parameter.
		/// </summary>
		public double? SafetyK095ShiftT00253
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT00253][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT00253][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT00253][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT00253][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT00253][NormParam.K095];
				}

				// Example: only Nzv = 1 positive gives Normatives[NzvShiftT00253][K095]; Nzv = 0
				// as well gives null.
				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT00253][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// Kp and Kv come first, so layers with data in those groups never show the N group values
		/// for this parameter.
		/// </summary>
		public double? SafetyK095ShiftT0053
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT0053][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT0053][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT0053][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT0053][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT0053][NormParam.K095];
				}

				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT0053][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// The order of the ValidCount checks matters for the result only when more than one group
		/// has a positive count.
		/// </summary>
		public double? SafetyK095ShiftT00753
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT00753][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT00753][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT00753][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT00753][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT00753][NormParam.K095];
				}

				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT00753][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// Example: Kp = 0, Kv = 0, Kzv = 0, Np = 7 returns Normatives[NpShiftT013][K095], leaving
		/// Nv and Nzv unread.
		/// </summary>
		public double? SafetyK095ShiftT013
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT013][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT013][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT013][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT013][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT013][NormParam.K095];
				}

				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT013][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// For a fixed set of counts, the group chosen here is the same one used by every other
		/// getter in this class part.
		/// </summary>
		public double? SafetyK095ShiftT01253
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT01253][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT01253][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT01253][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT01253][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT01253][NormParam.K095];
				}

				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT01253][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// Two lookups are chained: the group-specific key selects a row of Normatives, and K095
		/// selects the value within it.
		/// </summary>
		public double? SafetyK095ShiftT0153
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT0153][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT0153][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT0153][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT0153][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT0153][NormParam.K095];
				}

				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT0153][NormParam.K095] : new double?();
			}
		}

		/// <summary>
		/// This is the last getter in the file and follows the same order; any change to the
		/// priority must be copied to all the getters above.
		/// </summary>
		public double? SafetyK095ShiftT023
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KpShiftT023][NormParam.K095];
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KvShiftT023][NormParam.K095];
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.KzvShiftT023][NormParam.K095];
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NpShiftT023][NormParam.K095];
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.NvShiftT023][NormParam.K095];
				}

				// When Nzv also has a count of zero or below, every group has been rejected and
				// the getter returns null.
				return ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT023][NormParam.K095] : new double?();
			}
		}
	}
}
