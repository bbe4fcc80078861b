/*
 * Exposes the shear, plate-load and module statistics of one engineering-geological element as
 * read-only nullable doubles, computed again on every read from the _ige object held by the class.
 * Shear values come from a two-level lookup: first by a soil-probe parameter key, then by a norm
 * parameter such as Normative or Calculated085. The key is chosen by a priority chain over the
 * ValidCount properties. Stamp values walk StampStatistics down to the Ek or Ek(w) result object,
 * and StatZnd values index ModuleStatistics by E. Each lookup starts with _ige?., so a null _ige
 * gives null.
 */
using Common.Data;
using Sybedor.Iges;
using JetBrains.Annotations;
using Sybedor.StatZnd.Calculations.Modules;

using static Common.Data.NormParam;
using static Common.Data.SoilProbeParams;
using static Sybedor.StatZnd.Calculations.Modules.ModuleResultValues;

namespace Reports.Models.IgeReport
{
	/// <summary>
	/// Инженерно-геологический элемент
	/// </summary>
	public partial class IgeInfo
	{
		#region Normatives

		/// <summary>
		/// Tangent of the friction angle for natural-moisture shear tests, read from the Normative
		/// column. The Kp key set is preferred whenever ValidCountKp is positive. The Np keys are
		/// consulted only when Kp has no valid count.
		/// </summary>
		public double? NormativeNaturShiftTanFi
		{
			get
			{
				// The decision rests on the count, not on the stored value. With ValidCountKp = 2,
				// the Kp entry is returned as it stands and Np is never read, whatever
				// ValidCountNp is.
				if (ValidCountKp > 0)
					return _ige?.Normatives[SoilProbeKpShiftTangentFi][Normative];
				if (ValidCountNp > 0)
					return _ige?.Normatives[SoilProbeNpShiftTangentFi][Normative];
				// Neither set has valid tests, e.g. ValidCountKp = 0 and ValidCountNp = 0. The
				// default of double? is null, so the getter returns no value instead of reading
				// either table entry.
				return default;
			}
		}
		/// <summary>
		/// Cohesion for water-saturated shear tests, read from the Normative column. Four key sets
		/// are tried in the fixed order Kv, Kzv, Nv, Nzv, and the first with a positive valid count
		/// decides the result. Reordering these checks changes which test series is reported.
		/// </summary>
		public double? NormativeWaterShiftC
		{
			get
			{
				if (ValidCountKv > 0)
					return _ige?.Normatives[SoilProbeKvShiftC][Normative];
				// Example: ValidCountKv = 0, ValidCountKzv = 4 and ValidCountNv = 6 give the Kzv
				// cohesion. The larger Nv series is ignored because only position in the chain
				// matters, not series size.
				if (ValidCountKzv > 0)
					return _ige?.Normatives[SoilProbeKzvShiftC][Normative];
				if (ValidCountNv > 0)
					return _ige?.Normatives[SoilProbeNvShiftC][Normative];
				if (ValidCountNzv > 0)
					return _ige?.Normatives[SoilProbeNzvShiftC][Normative];
				// All four counts are zero or negative, so the result is null.
				return default;
			}
		}
		/// <summary>
		/// Friction angle for saturated tests, using the same Kv, Kzv, Nv, Nzv order as the
		/// cohesion getter. For the same ValidCount values, the reported C and Fi therefore come
		/// from one key set.
		/// </summary>
		public double? NormativeWaterShiftFi
		{
			get
			{
				if (ValidCountKv > 0)
					return _ige?.Normatives[SoilProbeKvShiftFi][Normative];
				if (ValidCountKzv > 0)
					return _ige?.Normatives[SoilProbeKzvShiftFi][Normative];
				if (ValidCountNv > 0)
					return _ige?.Normatives[SoilProbeNvShiftFi][Normative];
				if (ValidCountNzv > 0)
					return _ige?.Normatives[SoilProbeNzvShiftFi][Normative];
				return default;
			}
		}
		/// <summary>
		/// Tangent of the saturated friction angle. It keeps the Kv, Kzv, Nv, Nzv order, so it
		/// matches the set read by NormativeWaterShiftFi and NormativeWaterShiftC.
		/// </summary>
		public double? NormativeWaterShiftTanFi
		{
			get
			{
				if (ValidCountKv > 0)
					return _ige?.Normatives[SoilProbeKvShiftTangentFi][Normative];
				if (ValidCountKzv > 0)
					return _ige?.Normatives[SoilProbeKzvShiftTangentFi][Normative];
				if (ValidCountNv > 0)
					return _ige?.Normatives[SoilProbeNvShiftTangentFi][Normative];
				if (ValidCountNzv > 0)
					return _ige?.Normatives[SoilProbeNzvShiftTangentFi][Normative];
				return default;
			}
		}

		#endregion

		#region Calc085

		/// <summary>
		/// The Calc085 getters select their key exactly as the normatives do, but the second index
		/// is Calculated085 instead of Normative. Only the column read from each parameter's entry
		/// changes.
		/// </summary>
		public double? Calced085NaturShiftC
		{
			get
			{
				// Kp wins over Np, as in NormativeNaturShiftTanFi. If both counts are zero,
				// control falls through to the null default.
				if (ValidCountKp > 0)
					return _ige?.Normatives[SoilProbeKpShiftC][Calculated085];
				if (ValidCountNp > 0)
					return _ige?.Normatives[SoilProbeNpShiftC][Calculated085];
				return default;
			}
		}
		public double? Calced085NaturShiftFi
		{
			get
			{
				if (ValidCountKp > 0)
					return _ige?.Normatives[SoilProbeKpShiftFi][Calculated085];
				if (ValidCountNp > 0)
					return _ige?.Normatives[SoilProbeNpShiftFi][Calculated085];
				return default;
			}
		}
		/// <summary>
		/// Natural tangent of the friction angle at Calculated085, with the same two-step Kp then
		/// Np selection.
		/// </summary>
		public double? Calced085NaturShiftTanFi
		{
			get
			{
				if (ValidCountKp > 0)
					return _ige?.Normatives[SoilProbeKpShiftTangentFi][Calculated085];
				if (ValidCountNp > 0)
					return _ige?.Normatives[SoilProbeNpShiftTangentFi][Calculated085];
				return default;
			}
		}
		/// <summary>
		/// Saturated cohesion at Calculated085. The first of Kv, Kzv, Nv, Nzv whose valid count is
		/// above zero is returned.
		/// </summary>
		public double? Calced085WaterShiftC
		{
			get
			{
				if (ValidCountKv > 0)
					return _ige?.Normatives[SoilProbeKvShiftC][Calculated085];
				if (ValidCountKzv > 0)
					return _ige?.Normatives[SoilProbeKzvShiftC][Calculated085];
				if (ValidCountNv > 0)
					return _ige?.Normatives[SoilProbeNvShiftC][Calculated085];
				if (ValidCountNzv > 0)
					return _ige?.Normatives[SoilProbeNzvShiftC][Calculated085];
				return default;
			}
		}
		public double? Calced085WaterShiftFi
		{
			get
			{
				if (ValidCountKv > 0)
					return _ige?.Normatives[SoilProbeKvShiftFi][Calculated085];
				if (ValidCountKzv > 0)
					return _ige?.Normatives[SoilProbeKzvShiftFi][Calculated085];
				if (ValidCountNv > 0)
					return _ige?.Normatives[SoilProbeNvShiftFi][Calculated085];
				if (ValidCountNzv > 0)
					return _ige?.Normatives[SoilProbeNzvShiftFi][Calculated085];
				return default;
			}
		}
		public double? Calced085WaterShiftTanFi
		{
			get
			{
				if (ValidCountKv > 0)
					return _ige?.Normatives[SoilProbeKvShiftTangentFi][Calculated085];
				if (ValidCountKzv > 0)
					return _ige?.Normatives[SoilProbeKzvShiftTangentFi][Calculated085];
				if (ValidCountNv > 0)
					return _ige?.Normatives[SoilProbeNvShiftTangentFi][Calculated085];
				if (ValidCountNzv > 0)
					return _ige?.Normatives[SoilProbeNzvShiftTangentFi][Calculated085];
				return default;
			}
		}

		#endregion

		#region Calc090

		/// <summary>
		/// The Calc090 getters repeat the Calc085 ones with Calculated090 as the column index. A
		/// key set added to one priority chain has to be added to the matching chain in every
		/// region and in the normatives, or different columns of one report would come from
		/// different test series.
		/// </summary>
		public double? Calced090NaturShiftC
		{
			get
			{
				if (ValidCountKp > 0)
					return _ige?.Normatives[SoilProbeKpShiftC][Calculated090];
				if (ValidCountNp > 0)
					return _ige?.Normatives[SoilProbeNpShiftC][Calculated090];
				return default;
			}
		}
		/// <summary>
		/// Natural friction angle at Calculated090, chosen from Kp before Np.
		/// </summary>
		public double? Calced090NaturShiftFi
		{
			get
			{
				if (ValidCountKp > 0)
					return _ige?.Normatives[SoilProbeKpShiftFi][Calculated090];
				if (ValidCountNp > 0)
					return _ige?.Normatives[SoilProbeNpShiftFi][Calculated090];
				return default;
			}
		}
		public double? Calced090NaturShiftTanFi
		{
			get
			{
				if (ValidCountKp > 0)
					return _ige?.Normatives[SoilProbeKpShiftTangentFi][Calculated090];
				if (ValidCountNp > 0)
					return _ige?.Normatives[SoilProbeNpShiftTangentFi][Calculated090];
				return default;
			}
		}
		/// <summary>
		/// If _ige is null, the null-conditional skips both indexers and the result is null, even
		/// when one of the valid counts is positive.
		/// </summary>
		public double? Calced090WaterShiftC
		{
			get
			{
				if (ValidCountKv > 0)
					return _ige?.Normatives[SoilProbeKvShiftC][Calculated090];
				if (ValidCountKzv > 0)
					return _ige?.Normatives[SoilProbeKzvShiftC][Calculated090];
				if (ValidCountNv > 0)
					return _ige?.Normatives[SoilProbeNvShiftC][Calculated090];
				if (ValidCountNzv > 0)
					return _ige?.Normatives[SoilProbeNzvShiftC][Calculated090];
				return default;
			}
		}
		/// <summary>
		/// Saturated friction angle at Calculated090, with the four-step chain unchanged.
		/// </summary>
		public double? Calced090WaterShiftFi
		{
			get
			{
				if (ValidCountKv > 0)
					return _ige?.Normatives[SoilProbeKvShiftFi][Calculated090];
				if (ValidCountKzv > 0)
					return _ige?.Normatives[SoilProbeKzvShiftFi][Calculated090];
				if (ValidCountNv > 0)
					return _ige?.Normatives[SoilProbeNvShiftFi][Calculated090];
				if (ValidCountNzv > 0)
					return _ige?.Normatives[SoilProbeNzvShiftFi][Calculated090];
				return default;
			}
		}
		public double? Calced090WaterShiftTanFi
		{
			get
			{
				if (ValidCountKv > 0)
					return _ige?.Normatives[SoilProbeKvShiftTangentFi][Calculated090];
				if (ValidCountKzv > 0)
					return _ige?.Normatives[SoilProbeKzvShiftTangentFi][Calculated090];
				if (ValidCountNv > 0)
					return _ige?.Normatives[SoilProbeNvShiftTangentFi][Calculated090];
				if (ValidCountNzv > 0)
					return _ige?.Normatives[SoilProbeNzvShiftTangentFi][Calculated090];
				return default;
			}
		}

		#endregion

		#region Calc095

		/// <summary>
		/// The Calc095 getters read the Calculated095 column. Natural keys go Kp before Np, and
		/// saturated keys go Kv, Kzv, Nv, Nzv.
		/// </summary>
		public double? Calced095NaturShiftC
		{
			get
			{
				if (ValidCountKp > 0)
					return _ige?.Normatives[SoilProbeKpShiftC][Calculated095];
				if (ValidCountNp > 0)
					return _ige?.Normatives[SoilProbeNpShiftC][Calculated095];
				return default;
			}
		}
		public double? Calced095NaturShiftFi
		{
			get
			{
				if (ValidCountKp > 0)
					return _ige?.Normatives[SoilProbeKpShiftFi][Calculated095];
				if (ValidCountNp > 0)
					return _ige?.Normatives[SoilProbeNpShiftFi][Calculated095];
				return default;
			}
		}
		public double? Calced095NaturShiftTanFi
		{
			get
			{
				if (ValidCountKp > 0)
					return _ige?.Normatives[SoilProbeKpShiftTangentFi][Calculated095];
				if (ValidCountNp > 0)
					return _ige?.Normatives[SoilProbeNpShiftTangentFi][Calculated095];
				return default;
			}
		}
		/// <summary>
		/// Example: ValidCountKv = 0, ValidCountKzv = 0, ValidCountNv = 0 and ValidCountNzv = 5
		/// reach the last branch and return the Nzv cohesion at Calculated095.
		/// </summary>
		public double? Calced095WaterShiftC
		{
			get
			{
				if (ValidCountKv > 0)
					return _ige?.Normatives[SoilProbeKvShiftC][Calculated095];
				if (ValidCountKzv > 0)
					return _ige?.Normatives[SoilProbeKzvShiftC][Calculated095];
				if (ValidCountNv > 0)
					return _ige?.Normatives[SoilProbeNvShiftC][Calculated095];
				if (ValidCountNzv > 0)
					return _ige?.Normatives[SoilProbeNzvShiftC][Calculated095];
				return default;
			}
		}
		public double? Calced095WaterShiftFi
		{
			get
			{
				if (ValidCountKv > 0)
					return _ige?.Normatives[SoilProbeKvShiftFi][Calculated095];
				if (ValidCountKzv > 0)
					return _ige?.Normatives[SoilProbeKzvShiftFi][Calculated095];
				if (ValidCountNv > 0)
					return _ige?.Normatives[SoilProbeNvShiftFi][Calculated095];
				if (ValidCountNzv > 0)
					return _ige?.Normatives[SoilProbeNzvShiftFi][Calculated095];
				return default;
			}
		}
		/// <summary>
		/// Saturated tangent of the friction angle at Calculated095.
		/// </summary>
		public double? Calced095WaterShiftTanFi
		{
			get
			{
				if (ValidCountKv > 0)
					return _ige?.Normatives[SoilProbeKvShiftTangentFi][Calculated095];
				if (ValidCountKzv > 0)
					return _ige?.Normatives[SoilProbeKzvShiftTangentFi][Calculated095];
				if (ValidCountNv > 0)
					return _ige?.Normatives[SoilProbeNvShiftTangentFi][Calculated095];
				if (ValidCountNzv > 0)
					return _ige?.Normatives[SoilProbeNzvShiftTangentFi][Calculated095];
				return default;
			}
		}

		#endregion

		#region Calc0975

		/// <summary>
		/// The Calc0975 getters read the Calculated0975 column with the same priority chains. The
		/// natural getters check two counts, and the saturated getters check four.
		/// </summary>
		public double? Calced0975NaturShiftC
		{
			get
			{
				if (ValidCountKp > 0)
					return _ige?.Normatives[SoilProbeKpShiftC][Calculated0975];
				if (ValidCountNp > 0)
					return _ige?.Normatives[SoilProbeNpShiftC][Calculated0975];
				return default;
			}
		}
		public double? Calced0975NaturShiftFi
		{
			get
			{
				if (ValidCountKp > 0)
					return _ige?.Normatives[SoilProbeKpShiftFi][Calculated0975];
				if (ValidCountNp > 0)
					return _ige?.Normatives[SoilProbeNpShiftFi][Calculated0975];
				return default;
			}
		}
		public double? Calced0975NaturShiftTanFi
		{
			get
			{
				if (ValidCountKp > 0)
					return _ige?.Normatives[SoilProbeKpShiftTangentFi][Calculated0975];
				if (ValidCountNp > 0)
					return _ige?.Normatives[SoilProbeNpShiftTangentFi][Calculated0975];
				return default;
			}
		}
		/// <summary>
		/// Saturated cohesion at Calculated0975. Only the first set with valid tests is read, so a
		/// later set never overrides an earlier one.
		/// </summary>
		public double? Calced0975WaterShiftC
		{
			get
			{
				if (ValidCountKv > 0)
					return _ige?.Normatives[SoilProbeKvShiftC][Calculated0975];
				if (ValidCountKzv > 0)
					return _ige?.Normatives[SoilProbeKzvShiftC][Calculated0975];
				if (ValidCountNv > 0)
					return _ige?.Normatives[SoilProbeNvShiftC][Calculated0975];
				if (ValidCountNzv > 0)
					return _ige?.Normatives[SoilProbeNzvShiftC][Calculated0975];
				return default;
			}
		}
		public double? Calced0975WaterShiftFi
		{
			get
			{
				if (ValidCountKv > 0)
					return _ige?.Normatives[SoilProbeKvShiftFi][Calculated0975];
				if (ValidCountKzv > 0)
					return _ige?.Normatives[SoilProbeKzvShiftFi][Calculated0975];
				if (ValidCountNv > 0)
					return _ige?.Normatives[SoilProbeNvShiftFi][Calculated0975];
				if (ValidCountNzv > 0)
					return _ige?.Normatives[SoilProbeNzvShiftFi][Calculated0975];
				return default;
			}
		}
		public double? Calced0975WaterShiftTanFi
		{
			get
			{
				if (ValidCountKv > 0)
					return _ige?.Normatives[SoilProbeKvShiftTangentFi][Calculated0975];
				if (ValidCountKzv > 0)
					return _ige?.Normatives[SoilProbeKzvShiftTangentFi][Calculated0975];
				if (ValidCountNv > 0)
					return _ige?.Normatives[SoilProbeNvShiftTangentFi][Calculated0975];
				if (ValidCountNzv > 0)
					return _ige?.Normatives[SoilProbeNzvShiftTangentFi][Calculated0975];
				return default;
			}
		}

		#endregion

		#region Calc098

		/// <summary>
		/// The Calc098 getters read the Calculated098 column, with key selection identical to the
		/// other regions.
		/// </summary>
		public double? Calced098NaturShiftC
		{
			get
			{
				if (ValidCountKp > 0)
					return _ige?.Normatives[SoilProbeKpShiftC][Calculated098];
				if (ValidCountNp > 0)
					return _ige?.Normatives[SoilProbeNpShiftC][Calculated098];
				return default;
			}
		}
		public double? Calced098NaturShiftFi
		{
			get
			{
				if (ValidCountKp > 0)
					return _ige?.Normatives[SoilProbeKpShiftFi][Calculated098];
				if (ValidCountNp > 0)
					return _ige?.Normatives[SoilProbeNpShiftFi][Calculated098];
				return default;
			}
		}
		public double? Calced098NaturShiftTanFi
		{
			get
			{
				if (ValidCountKp > 0)
					return _ige?.Normatives[SoilProbeKpShiftTangentFi][Calculated098];
				if (ValidCountNp > 0)
					return _ige?.Normatives[SoilProbeNpShiftTangentFi][Calculated098];
				return default;
			}
		}
		/// <summary>
		/// Saturated cohesion at Calculated098, with Kv tried first and Nzv last.
		/// </summary>
		public double? Calced098WaterShiftC
		{
			get
			{
				if (ValidCountKv > 0)
					return _ige?.Normatives[SoilProbeKvShiftC][Calculated098];
				if (ValidCountKzv > 0)
					return _ige?.Normatives[SoilProbeKzvShiftC][Calculated098];
				if (ValidCountNv > 0)
					return _ige?.Normatives[SoilProbeNvShiftC][Calculated098];
				if (ValidCountNzv > 0)
					return _ige?.Normatives[SoilProbeNzvShiftC][Calculated098];
				return default;
			}
		}
		public double? Calced098WaterShiftFi
		{
			get
			{
				if (ValidCountKv > 0)
					return _ige?.Normatives[SoilProbeKvShiftFi][Calculated098];
				if (ValidCountKzv > 0)
					return _ige?.Normatives[SoilProbeKzvShiftFi][Calculated098];
				if (ValidCountNv > 0)
					return _ige?.Normatives[SoilProbeNvShiftFi][Calculated098];
				if (ValidCountNzv > 0)
					return _ige?.Normatives[SoilProbeNzvShiftFi][Calculated098];
				return default;
			}
		}
		public double? Calced098WaterShiftTanFi
		{
			get
			{
				if (ValidCountKv > 0)
					return _ige?.Normatives[SoilProbeKvShiftTangentFi][Calculated098];
				if (ValidCountKzv > 0)
					return _ige?.Normatives[SoilProbeKzvShiftTangentFi][Calculated098];
				if (ValidCountNv > 0)
					return _ige?.Normatives[SoilProbeNvShiftTangentFi][Calculated098];
				if (ValidCountNzv > 0)
					return _ige?.Normatives[SoilProbeNzvShiftTangentFi][Calculated098];
				return default;
			}
		}

		#endregion

		#region Calc099

		/// <summary>
		/// The Calc099 getters read the Calculated099 column, again with the natural and saturated
		/// priority chains.
		/// </summary>
		public double? Calced099NaturShiftC
		{
			get
			{
				if (ValidCountKp > 0)
					return _ige?.Normatives[SoilProbeKpShiftC][Calculated099];
				if (ValidCountNp > 0)
					return _ige?.Normatives[SoilProbeNpShiftC][Calculated099];
				return default;
			}
		}
		public double? Calced099NaturShiftFi
		{
			get
			{
				if (ValidCountKp > 0)
					return _ige?.Normatives[SoilProbeKpShiftFi][Calculated099];
				if (ValidCountNp > 0)
					return _ige?.Normatives[SoilProbeNpShiftFi][Calculated099];
				return default;
			}
		}
		public double? Calced099NaturShiftTanFi
		{
			get
			{
				if (ValidCountKp > 0)
					return _ige?.Normatives[SoilProbeKpShiftTangentFi][Calculated099];
				if (ValidCountNp > 0)
					return _ige?.Normatives[SoilProbeNpShiftTangentFi][Calculated099];
				return default;
			}
		}
		/// <summary>
		/// Saturated cohesion at Calculated099. It returns null when _ige is null or when all four
		/// valid counts are zero.
		/// </summary>
		public double? Calced099WaterShiftC
		{
			get
			{
				if (ValidCountKv > 0)
					return _ige?.Normatives[SoilProbeKvShiftC][Calculated099];
				if (ValidCountKzv > 0)
					return _ige?.Normatives[SoilProbeKzvShiftC][Calculated099];
				if (ValidCountNv > 0)
					return _ige?.Normatives[SoilProbeNvShiftC][Calculated099];
				if (ValidCountNzv > 0)
					return _ige?.Normatives[SoilProbeNzvShiftC][Calculated099];
				return default;
			}
		}
		public double? Calced099WaterShiftFi
		{
			get
			{
				if (ValidCountKv > 0)
					return _ige?.Normatives[SoilProbeKvShiftFi][Calculated099];
				if (ValidCountKzv > 0)
					return _ige?.Normatives[SoilProbeKzvShiftFi][Calculated099];
				if (ValidCountNv > 0)
					return _ige?.Normatives[SoilProbeNvShiftFi][Calculated099];
				if (ValidCountNzv > 0)
					return _ige?.Normatives[SoilProbeNzvShiftFi][Calculated099];
				return default;
			}
		}
		/// <summary>
		/// Last saturated getter, the tangent of the friction angle at Calculated099, following the
		/// same Kv, Kzv, Nv, Nzv order.
		/// </summary>
		public double? Calced099WaterShiftTanFi
		{
			get
			{
				if (ValidCountKv > 0)
					return _ige?.Normatives[SoilProbeKvShiftTangentFi][Calculated099];
				if (ValidCountKzv > 0)
					return _ige?.Normatives[SoilProbeKzvShiftTangentFi][Calculated099];
				if (ValidCountNv > 0)
					return _ige?.Normatives[SoilProbeNvShiftTangentFi][Calculated099];
				if (ValidCountNzv > 0)
					return _ige?.Normatives[SoilProbeNzvShiftTangentFi][Calculated099];
				return default;
			}
		}

		#endregion

		#region Stamp [Ek]

		/// <summary>
		/// Plate-load modulus Ek statistics. Each getter walks _ige, StampStatistics and EkResults
		/// with null-conditional access, so a null at any of these three steps yields null. The
		/// normative value reported here is the Mean of the results.
		/// </summary>
		public double? NormativeStampEk => _ige?.StampStatistics?.EkResults?.Mean;
		/// <summary>
		/// The count is exposed as double?, the same type as the other statistics in this group.
		/// </summary>
		public double? CountStampEk => _ige?.StampStatistics?.EkResults?.Count;
		public double? MaxStampEk => _ige?.StampStatistics?.EkResults?.Max;
		public double? MinStampEk => _ige?.StampStatistics?.EkResults?.Min;
		/// <summary>
		/// Returns the StandardDeviation of the Ek results. The mean is read by NormativeStampEk.
		/// </summary>
		public double? AverageStampEk => _ige?.StampStatistics?.EkResults?.StandardDeviation;
		/// <summary>
		/// Coefficient of variation, passed through from EkResults without further calculation
		/// here.
		/// </summary>
		public double? VariationStampEk => _ige?.StampStatistics?.EkResults?.VariationCoefficient;

		/// <summary>
		/// Calculated values and safety ratios come in pairs per column from 085 to 098. Each is
		/// read straight from the same EkResults object.
		/// </summary>
		public double? Calced085StampEk => _ige?.StampStatistics?.EkResults?.Calculated085;
		public double? SafetyK085StampEk => _ige?.StampStatistics?.EkResults?.SafetyRatio085;

		public double? Calced090StampEk => _ige?.StampStatistics?.EkResults?.Calculated090;
		public double? SafetyK090StampEk => _ige?.StampStatistics?.EkResults?.SafetyRatio090;

		public double? Calced095StampEk => _ige?.StampStatistics?.EkResults?.Calculated095;
		public double? SafetyK095StampEk => _ige?.StampStatistics?.EkResults?.SafetyRatio095;

		public double? Calced0975StampEk => _ige?.StampStatistics?.EkResults?.Calculated0975;
		public double? SafetyK0975StampEk => _ige?.StampStatistics?.EkResults?.SafetyRatio0975;

		public double? Calced098StampEk => _ige?.StampStatistics?.EkResults?.Calculated098;
		public double? SafetyK098StampEk => _ige?.StampStatistics?.EkResults?.SafetyRatio098;

		/// <summary>
		/// Calculated099 of the Ek results, read like the other columns.
		/// </summary>
		public double? Calced099StampEk => _ige?.StampStatistics?.EkResults?.Calculated099;



		#endregion

		#region Stamp [Ek(w)]

		/// <summary>
		/// The Ek(w) getters mirror the Ek getters one for one but read EkWResults. A null
		/// EkWResults empties only this group, while the Ek values can still be present.
		/// </summary>
		public double? NormativeStampEkW => _ige?.StampStatistics?.EkWResults?.Mean;
		public double? CountStampEkW => _ige?.StampStatistics?.EkWResults?.Count;
		public double? MaxStampEkW => _ige?.StampStatistics?.EkWResults?.Max;
		public double? MinStampEkW => _ige?.StampStatistics?.EkWResults?.Min;
		/// <summary>
		/// StandardDeviation of the Ek(w) results, exposed under the Average name like
		/// AverageStampEk.
		/// </summary>
		public double? AverageStampEkW => _ige?.StampStatistics?.EkWResults?.StandardDeviation;
		public double? VariationStampEkW => _ige?.StampStatistics?.EkWResults?.VariationCoefficient;

		/// <summary>
		/// Pairs of calculated value and safety ratio per column, taken from EkWResults.
		/// </summary>
		public double? Calced085StampEkW => _ige?.StampStatistics?.EkWResults?.Calculated085;
		public double? SafetyK085StampEkW => _ige?.StampStatistics?.EkWResults?.SafetyRatio085;

		public double? Calced090StampEkW => _ige?.StampStatistics?.EkWResults?.Calculated090;
		public double? SafetyK090StampEkW => _ige?.StampStatistics?.EkWResults?.SafetyRatio090;

		public double? Calced095StampEkW => _ige?.StampStatistics?.EkWResults?.Calculated095;
		public double? SafetyK095StampEkW => _ige?.StampStatistics?.EkWResults?.SafetyRatio095;

		public double? Calced0975StampEkW => _ige?.StampStatistics?.EkWResults?.Calculated0975;
		public double? SafetyK0975StampEkW => _ige?.StampStatistics?.EkWResults?.SafetyRatio0975;

		public double? Calced098StampEkW => _ige?.StampStatistics?.EkWResults?.Calculated098;
		public double? SafetyK098StampEkW => _ige?.StampStatistics?.EkWResults?.SafetyRatio098;

		/// <summary>
		/// Calculated099 of the Ek(w) results.
		/// </summary>
		public double? Calced099StampEkW => _ige?.StampStatistics?.EkWResults?.Calculated099;

		#endregion

		#region StatZnd [E]

		/// <summary>
		/// Module E statistics from the StatZnd calculation, indexed by ModuleResultValues.E. Only
		/// _ige is null-checked. When _ige is present, the entry returned by ModuleStatistics[E] is
		/// dereferenced directly, so these getters expect that indexer to return an object.
		/// </summary>
		public double? NormativeStatZndE => _ige?.ModuleStatistics[ModuleResultValues.E].Mean;
		public double? CountStatZndE => _ige?.ModuleStatistics[ModuleResultValues.E].Count;
		public double? MaxStatZndE => _ige?.ModuleStatistics[ModuleResultValues.E].Max;
		public double? MinStatZndE => _ige?.ModuleStatistics[ModuleResultValues.E].Min;
		/// <summary>
		/// Returns the StandardDeviation of the E statistics, under the Average name.
		/// </summary>
		public double? AverageStatZndE => _ige?.ModuleStatistics[ModuleResultValues.E].StandardDeviation;
		public double? VariationStatZndE => _ige?.ModuleStatistics[ModuleResultValues.E].VariationCoefficient;



		/// <summary>
		/// Calculated value and safety ratio for columns 085 and 090, then Calculated095 on its
		/// own, all read from the same E entry.
		/// </summary>
		public double? Calced085StatZndE => _ige?.ModuleStatistics[ModuleResultValues.E].Calculated085;
		public double? SafetyK085StatZndE => _ige?.ModuleStatistics[ModuleResultValues.E].SafetyRatio085;

		public double? Calced090StatZndE => _ige?.ModuleStatistics[ModuleResultValues.E].Calculated090;
		public double? SafetyK090StatZndE => _ige?.ModuleStatistics[ModuleResultValues.E].SafetyRatio090;

		public double? Calced095StatZndE => _ige?.ModuleStatistics[ModuleResultValues.E].Calculated095;

		#endregion
	}
}
