/*
 * Exposes read-only nullable doubles on IgeInfo, each taken from the two-level Normatives table of
 * the wrapped _ige object. Every getter walks the same precedence chain over ValidCountKp,
 * ValidCountKv, ValidCountKzv, ValidCountNp, ValidCountNv and ValidCountNzv. The first count above
 * zero decides which SoilProbeParams key is read. Properties named Calced085 read the
 * NormParam.Calced column, and those named Calced090 read NormParam.SigmaFinal. Nothing is cached
 * or written, so each read reflects the current counts and table contents.
 */
using Common.Data;

namespace Reports.Models.IgeReport
{
	public partial class IgeInfo
	{
		/// <summary>
		/// Returns the NormParam.Calced entry for the T0153 key of the first group with a positive
		/// count. Example: ValidCountKp = 0, ValidCountKv = 4 and ValidCountKzv = 7 give the
		/// T0153Kv entry, because Kv is tested before Kzv and the later counts are never checked.
		/// Calced090ShiftT0151 and Calced090ShiftT0152 read SigmaFinal, but this T0153 value comes
		/// from the Calced column.
		/// </summary>
		public double? Calced085ShiftT0153
		{
			get
			{
				// Once a count passes, its entry is returned as it is. A null from the lookup does
				// not fall through to the next group.
				if (ValidCountKp > 0)
				{
					// The null-conditional operator makes the whole expression null when _ige is
					// null, so a positive count alone does not guarantee a value.
					return _ige?.Normatives[SoilProbeParams.T0153Kp][NormParam.Calced]; //T0153Kp
				}

				// Kv is consulted only when ValidCountKp is zero or below, so this order decides
				// which group's number is reported.
				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0153Kv][NormParam.Calced]; //T0153Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0153Kzv][NormParam.Calced]; //T0153Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0153Np][NormParam.Calced]; //T0153Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0153Nv][NormParam.Calced]; //T0153Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0153Nzv][NormParam.Calced]; //T0153Nzv
				}

				// Reached only when none of the six counts passed the > 0 test. In that case the
				// Normatives table is never indexed.
				return null;
			}
		}

		/// <summary>
		/// Same chain as Calced085ShiftT0153, but for the T023 keys from the Calced column.
		/// Calced090ShiftT021 and Calced090ShiftT022 further down read their keys from SigmaFinal
		/// instead.
		/// </summary>
		public double? Calced085ShiftT023
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T023Kp][NormParam.Calced]; //T023Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T023Kv][NormParam.Calced]; //T023Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T023Kzv][NormParam.Calced]; //T023Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T023Np][NormParam.Calced]; //T023Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T023Nv][NormParam.Calced]; //T023Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T023Nzv][NormParam.Calced]; //T023Nzv
				}

				// A null here for an instance with data means every count was zero or negative. It
				// does not mean the table lacked a T023 entry.
				return null;
			}
		}

		/// <summary>
		/// Reads the Calced entry for the T033 keys. Calced090ShiftT031 is its SigmaFinal-based
		/// neighbour, and both use the same group precedence.
		/// </summary>
		public double? Calced085ShiftT033
		{
			get
			{
				// Kp is tested first, so its entry wins whenever ValidCountKp is positive,
				// whatever the other five counts are.
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T033Kp][NormParam.Calced]; //T033
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T033Kv][NormParam.Calced]; //T033
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T033Kzv][NormParam.Calced]; //T033
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T033Np][NormParam.Calced]; //T033
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T033Nv][NormParam.Calced]; //T033
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T033Nzv][NormParam.Calced]; //T033
				}

				return null;
			}
		}

		/// <summary>
		/// Reads the Calced entry for the T053 keys, alongside the SigmaFinal-based
		/// Calced090ShiftT051. The precedence and null rules are the same as in the other Calced085
		/// properties.
		/// </summary>
		public double? Calced085ShiftT053
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T053Kp][NormParam.Calced]; //T053
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T053Kv][NormParam.Calced]; //T053
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T053Kzv][NormParam.Calced]; //T053
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T053Np][NormParam.Calced]; //T053
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T053Nv][NormParam.Calced]; //T053
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T053Nzv][NormParam.Calced]; //T053
				}

				// Null when no group count is positive, the same result a null _ige gives in any
				// of the branches above.
				return null;
			}
		}

		/// <summary>
		/// First of the SigmaFinal-based properties. It returns the SigmaFinal entry of the C1 key
		/// for the first group with a positive count, or null when no count qualifies or _ige is
		/// null.
		/// </summary>
		public double? Calced090ShiftC1
		{
			get
			{
				// The same Kp, Kv, Kzv, Np, Nv, Nzv order is repeated in every property here. A
				// change to the precedence must be made in each of them, or different columns of
				// one report row would come from different groups.
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.C1Kp][NormParam.SigmaFinal]; //C1Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.C1Kv][NormParam.SigmaFinal]; //C1Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.C1Kzv][NormParam.SigmaFinal]; //C1Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.C1Np][NormParam.SigmaFinal]; //C1Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.C1Nv][NormParam.SigmaFinal]; //C1 Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.C1Nzv][NormParam.SigmaFinal]; //C1 Nzv
				}

				// No group qualified, so the caller gets null rather than a zero that would look
				// like a measured value.
				return null;
			}
		}

		/// <summary>
		/// SigmaFinal entry for the C2 keys, chosen by the same group chain as Calced090ShiftC1.
		/// When ValidCountNp is the first positive count, C2Np is read.
		/// </summary>
		public double? Calced090ShiftC2
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.C2Kp][NormParam.SigmaFinal]; //C2 Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.C2Kv][NormParam.SigmaFinal]; //C2 Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.C2Kzv][NormParam.SigmaFinal]; //C2 Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.C2Np][NormParam.SigmaFinal]; //C2 Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.C2Nv][NormParam.SigmaFinal]; //C2 Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.C2Nzv][NormParam.SigmaFinal]; //C2 Nzv
				}

				return null;
			}
		}

		/// <summary>
		/// SigmaFinal entry for the C3 keys. Example: with only ValidCountNzv positive, all five
		/// earlier tests fail and C3Nzv is returned.
		/// </summary>
		public double? Calced090ShiftC3
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.C3Kp][NormParam.SigmaFinal]; //C3Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.C3Kv][NormParam.SigmaFinal]; //C3Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.C3Kzv][NormParam.SigmaFinal]; //C3Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.C3Np][NormParam.SigmaFinal]; //C3Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.C3Nv][NormParam.SigmaFinal]; //C3Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.C3Nzv][NormParam.SigmaFinal]; //C3Nzv
				}

				return null;
			}
		}

		/// <summary>
		/// SigmaFinal entry for the Fi1 keys, using the same group precedence as the C properties
		/// above.
		/// </summary>
		public double? Calced090ShiftFi1
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.Fi1Kp][NormParam.SigmaFinal]; //Fi1Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.Fi1Kv][NormParam.SigmaFinal]; //Fi1Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.Fi1Kzv][NormParam.SigmaFinal]; //Fi1Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.Fi1Np][NormParam.SigmaFinal]; //Fi1Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.Fi1Nv][NormParam.SigmaFinal]; //Fi1Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.Fi1Nzv][NormParam.SigmaFinal]; //Fi1Nzv
				}

				return null;
			}
		}

		/// <summary>
		/// SigmaFinal entry for the Fi2 keys. The group picked here matches the one picked by
		/// Calced090ShiftC2, because both test the same counts in the same order.
		/// </summary>
		public double? Calced090ShiftFi2
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.Fi2Kp][NormParam.SigmaFinal]; //Fi2Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.Fi2Kv][NormParam.SigmaFinal]; //Fi2Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.Fi2Kzv][NormParam.SigmaFinal]; //Fi2Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.Fi2Np][NormParam.SigmaFinal]; //Fi2Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.Fi2Nv][NormParam.SigmaFinal]; //Fi2Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.Fi2Nzv][NormParam.SigmaFinal]; //Fi2Nzv
				}

				return null;
			}
		}

		/// <summary>
		/// SigmaFinal entry for the Fi3 keys. It returns null when _ige is null, even if a count is
		/// positive.
		/// </summary>
		public double? Calced090ShiftFi3
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.Fi3Kp][NormParam.SigmaFinal]; //Fi3Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.Fi3Kv][NormParam.SigmaFinal]; //Fi3Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.Fi3Kzv][NormParam.SigmaFinal]; //Fi3Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.Fi3Np][NormParam.SigmaFinal]; //Fi3
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.Fi3Nv][NormParam.SigmaFinal]; //Fi3Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.Fi3Nzv][NormParam.SigmaFinal]; //Fi3Nzv
				}

				return null;
			}
		}

		/// <summary>
		/// SigmaFinal entry for the TanFi1 keys. It is read from the table like the other columns
		/// and is not derived from Calced090ShiftFi1.
		/// </summary>
		public double? Calced090ShiftTanFi1
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.TanFi1Kp][NormParam.SigmaFinal]; //TanFi1Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.TanFi1Kv][NormParam.SigmaFinal]; //TanFi1Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.TanFi1Kzv][NormParam.SigmaFinal]; //TanFi1Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.TanFi1Np][NormParam.SigmaFinal]; //TanFi1Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.TanFi1Nv][NormParam.SigmaFinal]; //TanFi1 Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.TanFi1Nzv][NormParam.SigmaFinal]; //TanFi1Nzv
				}

				return null;
			}
		}

		/// <summary>
		/// SigmaFinal entry for the TanFi2 keys, selected by the first positive count from Kp to
		/// Nzv.
		/// </summary>
		public double? Calced090ShiftTanFi2
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.TanFi2Kp][NormParam.SigmaFinal]; //TanFi2Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.TanFi2Kv][NormParam.SigmaFinal]; //TanFi2Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.TanFi2Kzv][NormParam.SigmaFinal]; //TanFi2Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.TanFi2Np][NormParam.SigmaFinal]; //TanFi2Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.TanFi2Nv][NormParam.SigmaFinal]; //TanFi2 Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.TanFi2Nzv][NormParam.SigmaFinal]; //TanFi2Nzv
				}

				return null;
			}
		}

		/// <summary>
		/// SigmaFinal entry for the TanFi3 keys. Example: ValidCountKp = 2 returns TanFi3Kp,
		/// whatever the N counts hold.
		/// </summary>
		public double? Calced090ShiftTanFi3
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.TanFi3Kp][NormParam.SigmaFinal]; //TanFi3Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.TanFi3Kv][NormParam.SigmaFinal]; //TanFi3Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.TanFi3Kzv][NormParam.SigmaFinal]; //TanFi3Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.TanFi3Np][NormParam.SigmaFinal]; //TanFi3Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.TanFi3Nv][NormParam.SigmaFinal]; //TanFi3Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.TanFi3Nzv][NormParam.SigmaFinal]; //TanFi3Nzv
				}

				return null;
			}
		}

		/// <summary>
		/// Opens the run of SigmaFinal properties whose key names end in 1 before the group suffix,
		/// from T00251 to T051. Each one repeats the Kp-to-Nzv chain.
		/// </summary>
		public double? Calced090ShiftT00251
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00251Kp][NormParam.SigmaFinal]; //T00251Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00251Kv][NormParam.SigmaFinal]; //T00251Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00251Kzv][NormParam.SigmaFinal]; //T00251Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00251Np][NormParam.SigmaFinal]; //T00251Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00251Nv][NormParam.SigmaFinal]; //T00251Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00251Nzv][NormParam.SigmaFinal]; //T00251Nzv
				}

				return null;
			}
		}

		/// <summary>
		/// SigmaFinal entry for the T0051 keys, from the first group whose count is positive.
		/// </summary>
		public double? Calced090ShiftT0051
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0051Kp][NormParam.SigmaFinal]; //T0051Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0051Kv][NormParam.SigmaFinal]; //T0051Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0051Kzv][NormParam.SigmaFinal]; //T0051Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0051Np][NormParam.SigmaFinal]; //T0051Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0051Nv][NormParam.SigmaFinal]; //T0051Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0051Nzv][NormParam.SigmaFinal]; //T0051Nzv
				}

				return null;
			}
		}

		/// <summary>
		/// SigmaFinal entry for the T00751 keys. A zero or negative count for every group yields
		/// null.
		/// </summary>
		public double? Calced090ShiftT00751
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00751Kp][NormParam.SigmaFinal]; //T00751Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00751Kv][NormParam.SigmaFinal]; //T00751Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00751Kzv][NormParam.SigmaFinal]; //T00751Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00751Np][NormParam.SigmaFinal]; //T00751Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00751Nv][NormParam.SigmaFinal]; //T00751Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00751Nzv][NormParam.SigmaFinal]; //T00751Nzv
				}

				return null;
			}
		}

		/// <summary>
		/// SigmaFinal entry for the T011 keys, following the same chain as the rest of the
		/// 1-series.
		/// </summary>
		public double? Calced090ShiftT011
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T011Kp][NormParam.SigmaFinal]; //T011Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T011Kv][NormParam.SigmaFinal]; //T011Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T011Kzv][NormParam.SigmaFinal]; //T011Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T011Np][NormParam.SigmaFinal]; //T011Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T011Nv][NormParam.SigmaFinal]; //T011Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T011Nzv][NormParam.SigmaFinal]; //T011Nzv
				}

				return null;
			}
		}

		/// <summary>
		/// SigmaFinal entry for the T01251 keys. If ValidCountKp and ValidCountKv are both zero and
		/// ValidCountKzv is positive, T01251Kzv is returned.
		/// </summary>
		public double? Calced090ShiftT01251
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T01251Kp][NormParam.SigmaFinal]; //T01251Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T01251Kv][NormParam.SigmaFinal]; //T01251Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T01251Kzv][NormParam.SigmaFinal]; //T01251Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T01251Np][NormParam.SigmaFinal]; //T01251Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T01251Nv][NormParam.SigmaFinal]; //T01251Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T01251Nzv][NormParam.SigmaFinal]; //T01251Nzv
				}

				return null;
			}
		}

		/// <summary>
		/// SigmaFinal entry for the T0151 keys. The T0153 counterpart at the top of this class
		/// reads Calced instead.
		/// </summary>
		public double? Calced090ShiftT0151
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0151Kp][NormParam.SigmaFinal]; //T0151Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0151Kv][NormParam.SigmaFinal]; //T0151Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0151Kzv][NormParam.SigmaFinal]; //T0151Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0151Np][NormParam.SigmaFinal]; //T0151Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0151Nv][NormParam.SigmaFinal]; //T0151Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0151Nzv][NormParam.SigmaFinal]; //T0151Nzv
				}

				return null;
			}
		}

		/// <summary>
		/// SigmaFinal entry for the T021 keys, which sits beside Calced085ShiftT023 from the Calced
		/// column.
		/// </summary>
		public double? Calced090ShiftT021
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T021Kp][NormParam.SigmaFinal]; //T021Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T021Kv][NormParam.SigmaFinal]; //T021Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T021Kzv][NormParam.SigmaFinal]; //T021Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T021Np][NormParam.SigmaFinal]; //T021Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T021Nv][NormParam.SigmaFinal]; //T021Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T021Nzv][NormParam.SigmaFinal]; //T021Nzv
				}

				return null;
			}
		}

		/// <summary>
		/// SigmaFinal entry for the T031 keys. Calced085ShiftT033 reads the Calced column with the
		/// same group choice.
		/// </summary>
		public double? Calced090ShiftT031
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T031Kp][NormParam.SigmaFinal]; //T031Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T031Kv][NormParam.SigmaFinal]; //T031Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T031Kzv][NormParam.SigmaFinal]; //T031Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T031Np][NormParam.SigmaFinal]; //T031Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T031Nv][NormParam.SigmaFinal]; //T031Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T031Nzv][NormParam.SigmaFinal]; //T031Nzv
				}

				return null;
			}
		}

		/// <summary>
		/// SigmaFinal entry for the T051 keys, which closes the 1-series and pairs with
		/// Calced085ShiftT053.
		/// </summary>
		public double? Calced090ShiftT051
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T051Kp][NormParam.SigmaFinal]; //T051Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T051Kv][NormParam.SigmaFinal]; //T051Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T051Kzv][NormParam.SigmaFinal]; //T051Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T051Np][NormParam.SigmaFinal]; //T051Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T051Nv][NormParam.SigmaFinal]; //T051Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T051Nzv][NormParam.SigmaFinal]; //T051Nzv
				}

				return null;
			}
		}

		/// <summary>
		/// Opens the run of SigmaFinal properties whose key names end in 2 before the group suffix,
		/// from T00252 to T022. The chain and null rules match the 1-series.
		/// </summary>
		public double? Calced090ShiftT00252
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00252Kp][NormParam.SigmaFinal]; //T00252Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00252Kv][NormParam.SigmaFinal]; //T00252Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00252Kzv][NormParam.SigmaFinal]; //T00252Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00252Np][NormParam.SigmaFinal]; //T00252Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00252Nv][NormParam.SigmaFinal]; //T00252Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00252Nzv][NormParam.SigmaFinal]; //T00252Nzv
				}

				return null;
			}
		}

		/// <summary>
		/// SigmaFinal entry for the T0052 keys, picked by the first positive group count.
		/// </summary>
		public double? Calced090ShiftT0052
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0052Kp][NormParam.SigmaFinal]; //T0052Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0052Kv][NormParam.SigmaFinal]; //T0052Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0052Kzv][NormParam.SigmaFinal]; //T0052Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0052Np][NormParam.SigmaFinal]; //T0052Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0052Nv][NormParam.SigmaFinal]; //T0052Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0052Nzv][NormParam.SigmaFinal]; //T0052Nzv
				}

				return null;
			}
		}

		/// <summary>
		/// SigmaFinal entry for the T00752 keys. Example: only ValidCountNv positive returns
		/// T00752Nv.
		/// </summary>
		public double? Calced090ShiftT00752
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00752Kp][NormParam.SigmaFinal]; //T00752Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00752Kv][NormParam.SigmaFinal]; //T00752Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00752Kzv][NormParam.SigmaFinal]; //T00752Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00752Np][NormParam.SigmaFinal]; //T00752Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00752Nv][NormParam.SigmaFinal]; //T00752Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T00752Nzv][NormParam.SigmaFinal]; //T00752Nzv
				}

				return null;
			}
		}

		/// <summary>
		/// SigmaFinal entry for the T012 keys, using the same precedence as Calced090ShiftT011.
		/// </summary>
		public double? Calced090ShiftT012
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T012Kp][NormParam.SigmaFinal]; //T012Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T012Kv][NormParam.SigmaFinal]; //T012Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T012Kzv][NormParam.SigmaFinal]; //T012Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T012Np][NormParam.SigmaFinal]; //T012Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T012Nv][NormParam.SigmaFinal]; //T012Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T012Nzv][NormParam.SigmaFinal]; //T012Nzv
				}

				return null;
			}
		}

		/// <summary>
		/// SigmaFinal entry for the T01252 keys. The result is null when _ige is null or no count
		/// is above zero.
		/// </summary>
		public double? Calced090ShiftT01252
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T01252Kp][NormParam.SigmaFinal]; //T01252Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T01252Kv][NormParam.SigmaFinal]; //T01252Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T01252Kzv][NormParam.SigmaFinal]; //T01252Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T01252Np][NormParam.SigmaFinal]; //T01252Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T01252Nv][NormParam.SigmaFinal]; //T01252Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T01252Nzv][NormParam.SigmaFinal]; //T01252Nzv
				}

				return null;
			}
		}

		/// <summary>
		/// SigmaFinal entry for the T0152 keys. It sits between Calced090ShiftT0151 and the
		/// Calced-based Calced085ShiftT0153.
		/// </summary>
		public double? Calced090ShiftT0152
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0152Kp][NormParam.SigmaFinal]; //T0152Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0152Kv][NormParam.SigmaFinal]; //T0152Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0152Kzv][NormParam.SigmaFinal]; //T0152Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0152Np][NormParam.SigmaFinal]; //T0152Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0152Nv][NormParam.SigmaFinal]; //T0152Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T0152Nzv][NormParam.SigmaFinal]; //T0152Nzv
				}

				return null;
			}
		}

		/// <summary>
		/// SigmaFinal entry for the T022 keys, the last of the 2-series. It follows the same
		/// Kp-first chain.
		/// </summary>
		public double? Calced090ShiftT022
		{
			get
			{
				if (ValidCountKp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T022Kp][NormParam.SigmaFinal]; //T022Kp
				}

				if (ValidCountKv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T022Kv][NormParam.SigmaFinal]; //T022Kv
				}

				if (ValidCountKzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T022Kzv][NormParam.SigmaFinal]; //T022Kzv
				}

				if (ValidCountNp > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T022Np][NormParam.SigmaFinal]; //T022Np
				}

				if (ValidCountNv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T022Nv][NormParam.SigmaFinal]; //T022Nv
				}

				if (ValidCountNzv > 0)
				{
					return _ige?.Normatives[SoilProbeParams.T022Nzv][NormParam.SigmaFinal]; //T022Nzv
				}

				// All six counts were zero or below, so no Normatives lookup is made and null is
				// returned.
				return null;
			}
		}
	}
}
