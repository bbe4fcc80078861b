/*
 * Sorts values of the SoilProbeParams enumeration into groups of soil test parameters and answers
 * whether a value belongs to a group. The groups are shear values split by test scheme and surface
 * state, triaxial compression values, grain-size fractions, chemical ions and a separate
 * four-value shear set. Shear lists are lazy iterators filtered by ShiftSchemes and ShiftType
 * flags, and the shear predicates test membership by running those iterators with AllSchemes and
 * AllTypes until the first match. GetShiftParams chains the same iterators, for one scheme bit and
 * one type bit at a time, into one deferred sequence. The other predicates either scan a matching
 * list or compare against a fixed set of values, so a list and its predicate must be edited
 * together; the only shared state is a lazily filled count of enum values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Data
{
	/// <summary>
	/// Every member is static, and the lists are rebuilt on each enumeration because they are
	/// iterators rather than stored collections.
	/// </summary>
	public static class SoilProbeUtils
	{
		/// <summary>
		/// Stays null until ParamsCount is first read, then holds the count for every later read.
		/// </summary>
		static int? _paramsCount;

		#region Параметры сдвига

		/// <summary>
		/// Получить список параметров сдвига t
		/// </summary>
		/// <param name="scheme">Схема испытаний</param>
		/// <param name="type">Состояние поверхности среза</param>
		/// <returns>Список параметров</returns>
		static IEnumerable<SoilProbeParams> GetShiftTParams(ShiftSchemes scheme, ShiftType type)
		{
			// Yields the t shear values that pass both filters: a block of nine values for every
			// scheme flag set in scheme and, inside it, for every surface flag set in type. Output
			// order is fixed by the code, not by the arguments: schemes Kp, Kv, Kzv, Np, Nv, Nzv,
			// and within each scheme surface states 1, 2, 3. For example scheme Kp|Nv with type
			// PreparedSurface yields the nine Kp2 values and then the nine Nv2 values, 18 in all.
			// If no tested flag matches, the sequence is empty. Private, and reached through
			// IsShiftTParam and GetShiftParams.
			if (scheme.HasFlag(ShiftSchemes.Kp))
			{
				// Surface flags are tested independently, so type
				// PreparedSurface|PreparedAndWettedSurface yields both the 2 and the 3 block for
				// this scheme, 18 values.
				if (type.HasFlag(ShiftType.NormalSurface))
				{
					// The nine values go in the same order in every block, from the 0025 suffix up
					// to 05, so a position within a block marks the same t step for every scheme
					// and surface.
					yield return SoilProbeParams.ShiftT0025Kp1;
					yield return SoilProbeParams.ShiftT005Kp1;
					yield return SoilProbeParams.ShiftT0075Kp1;
					yield return SoilProbeParams.ShiftT01Kp1;
					yield return SoilProbeParams.ShiftT0125Kp1;
					yield return SoilProbeParams.ShiftT015Kp1;
					yield return SoilProbeParams.ShiftT02Kp1;
					yield return SoilProbeParams.ShiftT03Kp1;
					yield return SoilProbeParams.ShiftT05Kp1;
				}
				if (type.HasFlag(ShiftType.PreparedSurface))
				{
					yield return SoilProbeParams.ShiftT0025Kp2;
					yield return SoilProbeParams.ShiftT005Kp2;
					yield return SoilProbeParams.ShiftT0075Kp2;
					yield return SoilProbeParams.ShiftT01Kp2;
					yield return SoilProbeParams.ShiftT0125Kp2;
					yield return SoilProbeParams.ShiftT015Kp2;
					yield return SoilProbeParams.ShiftT02Kp2;
					yield return SoilProbeParams.ShiftT03Kp2;
					yield return SoilProbeParams.ShiftT05Kp2;
				}
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface))
				{
					yield return SoilProbeParams.ShiftT0025Kp3;
					yield return SoilProbeParams.ShiftT005Kp3;
					yield return SoilProbeParams.ShiftT0075Kp3;
					yield return SoilProbeParams.ShiftT01Kp3;
					yield return SoilProbeParams.ShiftT0125Kp3;
					yield return SoilProbeParams.ShiftT015Kp3;
					yield return SoilProbeParams.ShiftT02Kp3;
					yield return SoilProbeParams.ShiftT03Kp3;
					yield return SoilProbeParams.ShiftT05Kp3;
				}
			}

			// Each scheme is checked with its own if rather than else-if, so a combined scheme
			// value concatenates the blocks of all its flags.
			if (scheme.HasFlag(ShiftSchemes.Kv))
			{
				if (type.HasFlag(ShiftType.NormalSurface))
				{
					yield return SoilProbeParams.ShiftT0025Kv1;
					yield return SoilProbeParams.ShiftT005Kv1;
					yield return SoilProbeParams.ShiftT0075Kv1;
					yield return SoilProbeParams.ShiftT01Kv1;
					yield return SoilProbeParams.ShiftT0125Kv1;
					yield return SoilProbeParams.ShiftT015Kv1;
					yield return SoilProbeParams.ShiftT02Kv1;
					yield return SoilProbeParams.ShiftT03Kv1;
					yield return SoilProbeParams.ShiftT05Kv1;
				}
				if (type.HasFlag(ShiftType.PreparedSurface))
				{
					yield return SoilProbeParams.ShiftT0025Kv2;
					yield return SoilProbeParams.ShiftT005Kv2;
					yield return SoilProbeParams.ShiftT0075Kv2;
					yield return SoilProbeParams.ShiftT01Kv2;
					yield return SoilProbeParams.ShiftT0125Kv2;
					yield return SoilProbeParams.ShiftT015Kv2;
					yield return SoilProbeParams.ShiftT02Kv2;
					yield return SoilProbeParams.ShiftT03Kv2;
					yield return SoilProbeParams.ShiftT05Kv2;
				}
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface))
				{
					yield return SoilProbeParams.ShiftT0025Kv3;
					yield return SoilProbeParams.ShiftT005Kv3;
					yield return SoilProbeParams.ShiftT0075Kv3;
					yield return SoilProbeParams.ShiftT01Kv3;
					yield return SoilProbeParams.ShiftT0125Kv3;
					yield return SoilProbeParams.ShiftT015Kv3;
					yield return SoilProbeParams.ShiftT02Kv3;
					yield return SoilProbeParams.ShiftT03Kv3;
					yield return SoilProbeParams.ShiftT05Kv3;
				}
			}

			if (scheme.HasFlag(ShiftSchemes.Kzv))
			{
				if (type.HasFlag(ShiftType.NormalSurface))
				{
					yield return SoilProbeParams.ShiftT0025Kzv1;
					yield return SoilProbeParams.ShiftT005Kzv1;
					yield return SoilProbeParams.ShiftT0075Kzv1;
					yield return SoilProbeParams.ShiftT01Kzv1;
					yield return SoilProbeParams.ShiftT0125Kzv1;
					yield return SoilProbeParams.ShiftT015Kzv1;
					yield return SoilProbeParams.ShiftT02Kzv1;
					yield return SoilProbeParams.ShiftT03Kzv1;
					yield return SoilProbeParams.ShiftT05Kzv1;
				}
				if (type.HasFlag(ShiftType.PreparedSurface))
				{
					yield return SoilProbeParams.ShiftT0025Kzv2;
					yield return SoilProbeParams.ShiftT005Kzv2;
					yield return SoilProbeParams.ShiftT0075Kzv2;
					yield return SoilProbeParams.ShiftT01Kzv2;
					yield return SoilProbeParams.ShiftT0125Kzv2;
					yield return SoilProbeParams.ShiftT015Kzv2;
					yield return SoilProbeParams.ShiftT02Kzv2;
					yield return SoilProbeParams.ShiftT03Kzv2;
					yield return SoilProbeParams.ShiftT05Kzv2;
				}
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface))
				{
					yield return SoilProbeParams.ShiftT0025Kzv3;
					yield return SoilProbeParams.ShiftT005Kzv3;
					yield return SoilProbeParams.ShiftT0075Kzv3;
					yield return SoilProbeParams.ShiftT01Kzv3;
					yield return SoilProbeParams.ShiftT0125Kzv3;
					yield return SoilProbeParams.ShiftT015Kzv3;
					yield return SoilProbeParams.ShiftT02Kzv3;
					yield return SoilProbeParams.ShiftT03Kzv3;
					yield return SoilProbeParams.ShiftT05Kzv3;
				}
			}

			if (scheme.HasFlag(ShiftSchemes.Np))
			{
				if (type.HasFlag(ShiftType.NormalSurface))
				{
					yield return SoilProbeParams.ShiftT0025Np1;
					yield return SoilProbeParams.ShiftT005Np1;
					yield return SoilProbeParams.ShiftT0075Np1;
					yield return SoilProbeParams.ShiftT01Np1;
					yield return SoilProbeParams.ShiftT0125Np1;
					yield return SoilProbeParams.ShiftT015Np1;
					yield return SoilProbeParams.ShiftT02Np1;
					yield return SoilProbeParams.ShiftT03Np1;
					yield return SoilProbeParams.ShiftT05Np1;
				}
				if (type.HasFlag(ShiftType.PreparedSurface))
				{
					yield return SoilProbeParams.ShiftT0025Np2;
					yield return SoilProbeParams.ShiftT005Np2;
					yield return SoilProbeParams.ShiftT0075Np2;
					yield return SoilProbeParams.ShiftT01Np2;
					yield return SoilProbeParams.ShiftT0125Np2;
					yield return SoilProbeParams.ShiftT015Np2;
					yield return SoilProbeParams.ShiftT02Np2;
					yield return SoilProbeParams.ShiftT03Np2;
					yield return SoilProbeParams.ShiftT05Np2;
				}
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface))
				{
					yield return SoilProbeParams.ShiftT0025Np3;
					yield return SoilProbeParams.ShiftT005Np3;
					yield return SoilProbeParams.ShiftT0075Np3;
					yield return SoilProbeParams.ShiftT01Np3;
					yield return SoilProbeParams.ShiftT0125Np3;
					yield return SoilProbeParams.ShiftT015Np3;
					yield return SoilProbeParams.ShiftT02Np3;
					yield return SoilProbeParams.ShiftT03Np3;
					yield return SoilProbeParams.ShiftT05Np3;
				}
			}

			if (scheme.HasFlag(ShiftSchemes.Nv))
			{
				if (type.HasFlag(ShiftType.NormalSurface))
				{
					yield return SoilProbeParams.ShiftT0025Nv1;
					yield return SoilProbeParams.ShiftT005Nv1;
					yield return SoilProbeParams.ShiftT0075Nv1;
					yield return SoilProbeParams.ShiftT01Nv1;
					yield return SoilProbeParams.ShiftT0125Nv1;
					yield return SoilProbeParams.ShiftT015Nv1;
					yield return SoilProbeParams.ShiftT02Nv1;
					yield return SoilProbeParams.ShiftT03Nv1;
					yield return SoilProbeParams.ShiftT05Nv1;
				}
				if (type.HasFlag(ShiftType.PreparedSurface))
				{
					yield return SoilProbeParams.ShiftT0025Nv2;
					yield return SoilProbeParams.ShiftT005Nv2;
					yield return SoilProbeParams.ShiftT0075Nv2;
					yield return SoilProbeParams.ShiftT01Nv2;
					yield return SoilProbeParams.ShiftT0125Nv2;
					yield return SoilProbeParams.ShiftT015Nv2;
					yield return SoilProbeParams.ShiftT02Nv2;
					yield return SoilProbeParams.ShiftT03Nv2;
					yield return SoilProbeParams.ShiftT05Nv2;
				}
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface))
				{
					yield return SoilProbeParams.ShiftT0025Nv3;
					yield return SoilProbeParams.ShiftT005Nv3;
					yield return SoilProbeParams.ShiftT0075Nv3;
					yield return SoilProbeParams.ShiftT01Nv3;
					yield return SoilProbeParams.ShiftT0125Nv3;
					yield return SoilProbeParams.ShiftT015Nv3;
					yield return SoilProbeParams.ShiftT02Nv3;
					yield return SoilProbeParams.ShiftT03Nv3;
					yield return SoilProbeParams.ShiftT05Nv3;
				}
			}

			if (scheme.HasFlag(ShiftSchemes.Nzv))
			{
				if (type.HasFlag(ShiftType.NormalSurface))
				{
					yield return SoilProbeParams.ShiftT0025Nzv1;
					yield return SoilProbeParams.ShiftT005Nzv1;
					yield return SoilProbeParams.ShiftT0075Nzv1;
					yield return SoilProbeParams.ShiftT01Nzv1;
					yield return SoilProbeParams.ShiftT0125Nzv1;
					yield return SoilProbeParams.ShiftT015Nzv1;
					yield return SoilProbeParams.ShiftT02Nzv1;
					yield return SoilProbeParams.ShiftT03Nzv1;
					yield return SoilProbeParams.ShiftT05Nzv1;
				}
				if (type.HasFlag(ShiftType.PreparedSurface))
				{
					yield return SoilProbeParams.ShiftT0025Nzv2;
					yield return SoilProbeParams.ShiftT005Nzv2;
					yield return SoilProbeParams.ShiftT0075Nzv2;
					yield return SoilProbeParams.ShiftT01Nzv2;
					yield return SoilProbeParams.ShiftT0125Nzv2;
					yield return SoilProbeParams.ShiftT015Nzv2;
					yield return SoilProbeParams.ShiftT02Nzv2;
					yield return SoilProbeParams.ShiftT03Nzv2;
					yield return SoilProbeParams.ShiftT05Nzv2;
				}
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface))
				{
					yield return SoilProbeParams.ShiftT0025Nzv3;
					yield return SoilProbeParams.ShiftT005Nzv3;
					yield return SoilProbeParams.ShiftT0075Nzv3;
					yield return SoilProbeParams.ShiftT01Nzv3;
					yield return SoilProbeParams.ShiftT0125Nzv3;
					yield return SoilProbeParams.ShiftT015Nzv3;
					yield return SoilProbeParams.ShiftT02Nzv3;
					yield return SoilProbeParams.ShiftT03Nzv3;
					yield return SoilProbeParams.ShiftT05Nzv3;
				}
			}
		}

		#endregion

		/// <summary>
		/// Получить параметры обязательные для опытного проектирования
		/// Соответствует SoilProbeParams;
		/// </summary>
		public static Boolean IsProbeParamExperimental(SoilProbeParams p)
		{
			// The result depends only on the number behind the enum member, so it follows how
			// SoilProbeParams is numbered: a member whose underlying value is 13 gives false and
			// one with 14 gives true. Inserting, removing or renumbering members at or below that
			// point changes which parameters count as experimental.
			return (int)p > 13;
		}

		/// <summary>
		/// Получить параметры гранулометрических фракций грунта
		/// </summary>
		/// <returns>Список параметров</returns>
		public static IEnumerable<SoilProbeParams> GetGaFractionsParams()
		{
			// Fractions run from the coarsest named range to the finest, and the aggregate GaSum
			// comes last, so anyone reading the sequence in order meets the sum after all its
			// parts. IsGaFractionsParam scans this same list, so GaSum also counts as a fraction
			// parameter.
			yield return SoilProbeParams.GaMore200;
			yield return SoilProbeParams.Ga100To200;
			yield return SoilProbeParams.Ga60To100;
			yield return SoilProbeParams.Ga40To60;
			yield return SoilProbeParams.Ga20To40;
			yield return SoilProbeParams.Ga10To20;
			yield return SoilProbeParams.Ga5To10;
			yield return SoilProbeParams.Ga2To5;
			yield return SoilProbeParams.Ga1To2;
			yield return SoilProbeParams.Ga05To1;
			yield return SoilProbeParams.Ga025To05;
			yield return SoilProbeParams.Ga01To025;
			yield return SoilProbeParams.Ga005To01;
			yield return SoilProbeParams.Ga001To005;
			yield return SoilProbeParams.Ga0005To001;
			yield return SoilProbeParams.Ga0002To0005;
			yield return SoilProbeParams.Ga0001To0002;
			yield return SoilProbeParams.GaLess0001;
			yield return SoilProbeParams.GaSum;
		}

		/// <summary>
		/// Получить параметры химических ионов грунта
		/// </summary>
		/// <returns>Список параметров</returns>
		public static IEnumerable<SoilProbeParams> GetChemicalIonParams()
		{
			// The sum values are interleaved with the ions: NaKSum follows Na and K, KatSum
			// follows Fe, AnSum follows No3 and IonSum closes the list. IsChemicalIonParam scans
			// this list, so all four sums count as ion parameters too.
			yield return SoilProbeParams.Na;
			yield return SoilProbeParams.K;
			yield return SoilProbeParams.NaKSum;
			yield return SoilProbeParams.Ca2;
			yield return SoilProbeParams.Mg2;
			yield return SoilProbeParams.Fe;
			yield return SoilProbeParams.KatSum;
			yield return SoilProbeParams.Hco3;
			yield return SoilProbeParams.Co32;
			yield return SoilProbeParams.Cl;
			yield return SoilProbeParams.So42;
			yield return SoilProbeParams.No3;
			yield return SoilProbeParams.AnSum;
			yield return SoilProbeParams.IonSum;
		}

		#region Вспомогательные функции для параметров

		/// <summary>
		/// Параметр-сдвиг?
		/// </summary>
		public static Boolean IsShiftParam(SoilProbeParams param)
		{
			// The four checks run left to right and stop at the first true result. The t check
			// comes last and scans the longest list, nine values per scheme and surface pair
			// against one for each of the others. The aggregate values ShiftCandFi and ShiftT are
			// in none of the four lists, so this returns false for them; IsShiftGroupParam covers
			// those.
			return IsShiftCParam(param) || IsShiftFiParam(param) || IsShiftTanFiParam(param) || IsShiftTParam(param);
		}

		/// <summary>
		/// Параметр-сдвиг с
		/// </summary>
		public static Boolean IsShiftCParam(SoilProbeParams param)
		{
			// Membership comes from enumerating the C list with AllSchemes and AllTypes, so a new
			// C shear value is recognised only once GetShiftCParams yields it. Any stops at the
			// first equal item.
			return GetShiftCParams(ShiftSchemes.AllSchemes, ShiftType.AllTypes).Any(item => item == param);
		}

		/// <summary>
		/// Параметр-сдвиг фи
		/// </summary>
		public static Boolean IsShiftFiParam(SoilProbeParams param)
		{
			// Same scan as IsShiftCParam, over the fi list.
			return GetShiftFiParams(ShiftSchemes.AllSchemes, ShiftType.AllTypes).Any(item => item == param);
		}

		/// <summary>
		/// Параметр-сдвиг tan фи
		/// </summary>
		public static Boolean IsShiftTanFiParam(SoilProbeParams param)
		{
			// Same scan over the tan fi list, which is reachable only here and through
			// GetShiftParams because GetShiftTanFiParams is private.
			return GetShiftTanFiParams(ShiftSchemes.AllSchemes, ShiftType.AllTypes).Any(item => item == param);
		}

		/// <summary>
		/// Параметр-сдвиг t
		/// </summary>
		public static Boolean IsShiftTParam(SoilProbeParams param)
		{
			// Scans the t list, nine times longer than the other shear lists, so a value that
			// matches nothing costs the most here.
			return GetShiftTParams(ShiftSchemes.AllSchemes, ShiftType.AllTypes).Any(item => item == param);
		}

		/// <summary>
		/// Параметр сигма для сжатия
		/// </summary>
		public static Boolean IsTriaxSigmaParam(SoilProbeParams param)
		{
			// Fifteen values: sigma steps 11 to 15 for each of the Nn, Kn and Kd sets. The same
			// values appear again in GetTriaxCompressParams and IsTriaxCFiSigmaParam, separate
			// lists that must stay in step with this one.
			return param == SoilProbeParams.TriaxSigma11Nn ||
						 param == SoilProbeParams.TriaxSigma12Nn ||
						 param == SoilProbeParams.TriaxSigma13Nn ||
						 param == SoilProbeParams.TriaxSigma14Nn ||
						 param == SoilProbeParams.TriaxSigma15Nn ||
						 param == SoilProbeParams.TriaxSigma11Kn ||
						 param == SoilProbeParams.TriaxSigma12Kn ||
						 param == SoilProbeParams.TriaxSigma13Kn ||
						 param == SoilProbeParams.TriaxSigma14Kn ||
						 param == SoilProbeParams.TriaxSigma15Kn ||
						 param == SoilProbeParams.TriaxSigma11Kd ||
						 param == SoilProbeParams.TriaxSigma12Kd ||
						 param == SoilProbeParams.TriaxSigma13Kd ||
						 param == SoilProbeParams.TriaxSigma14Kd ||
						 param == SoilProbeParams.TriaxSigma15Kd;
		}

		/// <summary>
		/// Параметр фи для сжатия
		/// </summary>
		public static Boolean IsTriaxFiParam(SoilProbeParams param)
		{
			// Covers both the plain and the Effect fi value of each of the Nn, Kn and Kd sets, six
			// in all.
			return param == SoilProbeParams.TriaxFiNn ||
						 param == SoilProbeParams.TriaxFiKn ||
						 param == SoilProbeParams.TriaxFiKd ||
						 param == SoilProbeParams.TriaxEffectFiNn ||
						 param == SoilProbeParams.TriaxEffectFiKn ||
						 param == SoilProbeParams.TriaxEffectFiKd;
		}

		/// <summary>
		/// Параметр сцепления для сжатия
		/// </summary>
		public static Boolean IsTriaxCParam(SoilProbeParams param)
		{
			// Six values, the plain and Effect cohesion of each set, in the same layout as
			// IsTriaxFiParam.
			return param == SoilProbeParams.TriaxCNn ||
						 param == SoilProbeParams.TriaxCKn ||
						 param == SoilProbeParams.TriaxCKd ||
						 param == SoilProbeParams.TriaxEffectCNn ||
						 param == SoilProbeParams.TriaxEffectCKn ||
						 param == SoilProbeParams.TriaxEffectCKd;
		}

		/// <summary>
		/// Групповой параметр сдвига
		/// </summary>
		public static Boolean IsShiftGroupParam(SoilProbeParams param)
		{
			// True only for the two aggregate shear values, which none of the per-scheme lists
			// contain. This check is what tells a group value apart from an individual shear
			// parameter.
			return param == SoilProbeParams.ShiftCandFi || param == SoilProbeParams.ShiftT;
		}

		/// <summary>
		/// Получить параметры сдвига
		/// </summary>
		public static IEnumerable<SoilProbeParams> GetShiftParams(Boolean getCandFi, Boolean getT)
		{
			// Starts from an empty sequence and builds a chain of deferred Concat calls, so
			// nothing is enumerated until the caller iterates, and each new enumeration runs every
			// iterator again. With both flags false the loops still run, but the result stays
			// empty.
			IEnumerable<SoilProbeParams> collection = Enumerable.Empty<SoilProbeParams>();
			// s takes the single-bit values 1, 2, 4, 8, 16 and 32, and the next shift gives 64,
			// which fails the bound. So six scheme bits are visited, each cast to ShiftSchemes on
			// its own.
			for (int s = 1; s < 63; s <<= 1)
			{
				ShiftSchemes scheme = (ShiftSchemes)s;
				// t takes 1, 2 and 4 and stops at 8, so three surface bits are visited. Each inner
				// call therefore sees only one scheme bit and one type bit.
				for (int t = 1; t < 7; t <<= 1)
				{
					ShiftType type = (ShiftType)t;
					// For every pair the t values come first, then C, fi and tan fi, so the result
					// is grouped by scheme bit, then by surface bit, then by kind. With both flags
					// true, the pair (1, 1) adds its t block and then its C, fi and tan fi values
					// before the pair (1, 2) begins.
					if (getT) collection = collection.Concat(GetShiftTParams(scheme, type));
					if (getCandFi)
					{
						collection = collection.Concat(GetShiftCParams(scheme, type)).
																		Concat(GetShiftFiParams(scheme, type)).
																		Concat(GetShiftTanFiParams(scheme, type));
					}
				}
			}
			// The returned sequence is lazy. A caller that needs it more than once can materialise
			// it with ToList so that the iterators for all 18 pairs do not run again.
			return collection;
		}

		/// <summary>
		/// Получить параметры для сжатия
		/// </summary>
		/// <returns>Список параметров</returns>
		public static IEnumerable<SoilProbeParams> GetTriaxCompressParams()
		{
			// Three blocks of nine share one layout for the Nn, Kn and Kd sets: five sigma steps,
			// fi, c, effective fi and effective c. Five standalone values follow, 32 in all.
			// IsTriaxCompressParam tests the same 32 by direct comparison rather than by scanning
			// this list, so a value added here must also be added there.
			yield return SoilProbeParams.TriaxSigma11Nn;
			yield return SoilProbeParams.TriaxSigma12Nn;
			yield return SoilProbeParams.TriaxSigma13Nn;
			yield return SoilProbeParams.TriaxSigma14Nn;
			yield return SoilProbeParams.TriaxSigma15Nn;
			yield return SoilProbeParams.TriaxFiNn;
			yield return SoilProbeParams.TriaxCNn;
			yield return SoilProbeParams.TriaxEffectFiNn;
			yield return SoilProbeParams.TriaxEffectCNn;

			yield return SoilProbeParams.TriaxSigma11Kn;
			yield return SoilProbeParams.TriaxSigma12Kn;
			yield return SoilProbeParams.TriaxSigma13Kn;
			yield return SoilProbeParams.TriaxSigma14Kn;
			yield return SoilProbeParams.TriaxSigma15Kn;
			yield return SoilProbeParams.TriaxFiKn;
			yield return SoilProbeParams.TriaxCKn;
			yield return SoilProbeParams.TriaxEffectFiKn;
			yield return SoilProbeParams.TriaxEffectCKn;

			yield return SoilProbeParams.TriaxSigma11Kd;
			yield return SoilProbeParams.TriaxSigma12Kd;
			yield return SoilProbeParams.TriaxSigma13Kd;
			yield return SoilProbeParams.TriaxSigma14Kd;
			yield return SoilProbeParams.TriaxSigma15Kd;
			yield return SoilProbeParams.TriaxFiKd;
			yield return SoilProbeParams.TriaxCKd;
			yield return SoilProbeParams.TriaxEffectFiKd;
			yield return SoilProbeParams.TriaxEffectCKd;

			yield return SoilProbeParams.TriaxCu;
			yield return SoilProbeParams.TriaxModule;
			yield return SoilProbeParams.TriaxV;
			yield return SoilProbeParams.TriaxG;
			yield return SoilProbeParams.TriaxK;
		}

		/// <summary>
		/// Получить параметры Дальнего НИИТС сдвига
		/// </summary>
		/// <returns>Список параметров</returns>
		public static IEnumerable<SoilProbeParams> GetShiftDalniisParams()
		{
			// Four values: fi and c for the kd and nn sets. IsDalniisShiftParam compares against
			// the same four directly, and the aggregate ShiftAllDalniis is not in this list.
			yield return SoilProbeParams.FikdDniis;
			yield return SoilProbeParams.CkdDniis;
			yield return SoilProbeParams.FinnDniis;
			yield return SoilProbeParams.CnnDniis;
		}

		/// <summary>
		/// Параметр-сдвиг с Дальнего НИИТС
		/// </summary>
		public static Boolean IsShiftDalniisParam(SoilProbeParams param)
		{
			// Matches only the aggregate ShiftAllDalniis, not the four values from
			// GetShiftDalniisParams; IsDalniisShiftParam tests those.
			return param == SoilProbeParams.ShiftAllDalniis;
		}

		/// <summary>
		/// Групповой параметр сжатия
		/// </summary>
		public static Boolean IsTriaxCompressGroupParam(SoilProbeParams param)
		{
			// Matches only the aggregate TriaxCompressAll, which GetTriaxCompressParams does not
			// yield.
			return param == SoilProbeParams.TriaxCompressAll;
		}

		/// <summary>
		/// True for the 27 values of the three nine-value blocks in GetTriaxCompressParams. This
		/// equals IsTriaxSigmaParam, IsTriaxFiParam and IsTriaxCParam combined (15 + 6 + 6), and
		/// the five standalone values are excluded.
		/// </summary>
		public static Boolean IsTriaxCFiSigmaParam(SoilProbeParams param)
		{
			return (param == SoilProbeParams.TriaxSigma11Kd ||
						 param == SoilProbeParams.TriaxSigma12Kd ||
						 param == SoilProbeParams.TriaxSigma13Kd ||
						 param == SoilProbeParams.TriaxSigma14Kd ||
						 param == SoilProbeParams.TriaxSigma15Kd ||
						 param == SoilProbeParams.TriaxFiKd ||
						 param == SoilProbeParams.TriaxCKd ||
						 param == SoilProbeParams.TriaxEffectFiKd ||
						 param == SoilProbeParams.TriaxEffectCKd ||
						 param == SoilProbeParams.TriaxSigma11Kn ||
						 param == SoilProbeParams.TriaxSigma12Kn ||
						 param == SoilProbeParams.TriaxSigma13Kn ||
						 param == SoilProbeParams.TriaxSigma14Kn ||
						 param == SoilProbeParams.TriaxSigma15Kn ||
						 param == SoilProbeParams.TriaxFiKn ||
						 param == SoilProbeParams.TriaxCKn ||
						 param == SoilProbeParams.TriaxEffectFiKn ||
						 param == SoilProbeParams.TriaxEffectCKn ||
						 param == SoilProbeParams.TriaxSigma11Nn ||
						 param == SoilProbeParams.TriaxSigma12Nn ||
						 param == SoilProbeParams.TriaxSigma13Nn ||
						 param == SoilProbeParams.TriaxSigma14Nn ||
						 param == SoilProbeParams.TriaxSigma15Nn ||
						 param == SoilProbeParams.TriaxFiNn ||
						 param == SoilProbeParams.TriaxCNn ||
						 param == SoilProbeParams.TriaxEffectFiNn ||
						 param == SoilProbeParams.TriaxEffectCNn);
		}

		public static Boolean IsTriaxCompressParam(SoilProbeParams param)
		{
			// Adds the five standalone values to the 27 of IsTriaxCFiSigmaParam, giving exactly
			// the 32 values that GetTriaxCompressParams yields.
			return IsTriaxCFiSigmaParam(param) || param == SoilProbeParams.TriaxCu ||
						 param == SoilProbeParams.TriaxModule || param == SoilProbeParams.TriaxV
						 || param == SoilProbeParams.TriaxG || param == SoilProbeParams.TriaxK;
		}

		public static Boolean IsDalniisShiftParam(SoilProbeParams param)
		{
			// Tests, by direct comparison, the same four values that GetShiftDalniisParams yields.
			return param == SoilProbeParams.FinnDniis || param == SoilProbeParams.FikdDniis ||
						 param == SoilProbeParams.CnnDniis || param == SoilProbeParams.CkdDniis;
		}

		/// <summary>
		/// Параметр-сдвиг с Дальнего НИИТС
		/// </summary>
		public static Boolean IsShiftDalniisCParam(SoilProbeParams param)
		{
			// The cohesion half of those four values: the nn and kd c values.
			return param == SoilProbeParams.CnnDniis || param == SoilProbeParams.CkdDniis;
		}

		/// <summary>
		/// Параметр-сдвиг фи Дальнего НИИТС
		/// </summary>
		public static Boolean IsShiftDalniisFiParam(SoilProbeParams param)
		{
			// The fi half of those four values: the kd and nn fi values.
			return param == SoilProbeParams.FikdDniis || param == SoilProbeParams.FinnDniis;
		}

		/// <summary>
		/// Получить параметры сдвига с
		/// </summary>
		/// <returns>Список параметров</returns>
		public static IEnumerable<SoilProbeParams> GetShiftCParams(ShiftSchemes scheme, ShiftType type)
		{
			// Yields one C value for each scheme flag and surface flag set, in the same
			// scheme-then-surface order as GetShiftTParams. For example scheme Kp|Np with type
			// NormalSurface|PreparedAndWettedSurface yields ShiftCKp1, ShiftCKp3, ShiftCNp1 and
			// ShiftCNp3. This one is public, unlike the t and tan fi iterators.
			if (scheme.HasFlag(ShiftSchemes.Kp))
			{
				if (type.HasFlag(ShiftType.NormalSurface)) yield return SoilProbeParams.ShiftCKp1;
				if (type.HasFlag(ShiftType.PreparedSurface)) yield return SoilProbeParams.ShiftCKp2;
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface)) yield return SoilProbeParams.ShiftCKp3;
			}

			if (scheme.HasFlag(ShiftSchemes.Kv))
			{
				if (type.HasFlag(ShiftType.NormalSurface)) yield return SoilProbeParams.ShiftCKv1;
				if (type.HasFlag(ShiftType.PreparedSurface)) yield return SoilProbeParams.ShiftCKv2;
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface)) yield return SoilProbeParams.ShiftCKv3;
			}

			if (scheme.HasFlag(ShiftSchemes.Kzv))
			{
				if (type.HasFlag(ShiftType.NormalSurface)) yield return SoilProbeParams.ShiftCKzv1;
				if (type.HasFlag(ShiftType.PreparedSurface)) yield return SoilProbeParams.ShiftCKzv2;
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface)) yield return SoilProbeParams.ShiftCKzv3;
			}

			if (scheme.HasFlag(ShiftSchemes.Np))
			{
				if (type.HasFlag(ShiftType.NormalSurface)) yield return SoilProbeParams.ShiftCNp1;
				if (type.HasFlag(ShiftType.PreparedSurface)) yield return SoilProbeParams.ShiftCNp2;
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface)) yield return SoilProbeParams.ShiftCNp3;
			}

			if (scheme.HasFlag(ShiftSchemes.Nv))
			{
				if (type.HasFlag(ShiftType.NormalSurface)) yield return SoilProbeParams.ShiftCNv1;
				if (type.HasFlag(ShiftType.PreparedSurface)) yield return SoilProbeParams.ShiftCNv2;
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface)) yield return SoilProbeParams.ShiftCNv3;
			}

			if (scheme.HasFlag(ShiftSchemes.Nzv))
			{
				if (type.HasFlag(ShiftType.NormalSurface)) yield return SoilProbeParams.ShiftCNzv1;
				if (type.HasFlag(ShiftType.PreparedSurface)) yield return SoilProbeParams.ShiftCNzv2;
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface)) yield return SoilProbeParams.ShiftCNzv3;
			}
		}

		/// <summary>
		/// Получить параметры сдвига фи
		/// </summary>
		/// <returns>Список параметров</returns>
		public static IEnumerable<SoilProbeParams> GetShiftFiParams(ShiftSchemes scheme, ShiftType type)
		{
			// Same layout and order as GetShiftCParams, yielding fi values. A scheme or surface
			// state added to the flag enums needs its own block in all four shear iterators.
			if (scheme.HasFlag(ShiftSchemes.Kp))
			{
				if (type.HasFlag(ShiftType.NormalSurface)) yield return SoilProbeParams.ShiftFiKp1;
				if (type.HasFlag(ShiftType.PreparedSurface)) yield return SoilProbeParams.ShiftFiKp2;
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface)) yield return SoilProbeParams.ShiftFiKp3;
			}

			if (scheme.HasFlag(ShiftSchemes.Kv))
			{
				if (type.HasFlag(ShiftType.NormalSurface)) yield return SoilProbeParams.ShiftFiKv1;
				if (type.HasFlag(ShiftType.PreparedSurface)) yield return SoilProbeParams.ShiftFiKv2;
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface)) yield return SoilProbeParams.ShiftFiKv3;
			}

			if (scheme.HasFlag(ShiftSchemes.Kzv))
			{
				if (type.HasFlag(ShiftType.NormalSurface)) yield return SoilProbeParams.ShiftFiKzv1;
				if (type.HasFlag(ShiftType.PreparedSurface)) yield return SoilProbeParams.ShiftFiKzv2;
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface)) yield return SoilProbeParams.ShiftFiKzv3;
			}

			if (scheme.HasFlag(ShiftSchemes.Np))
			{
				if (type.HasFlag(ShiftType.NormalSurface)) yield return SoilProbeParams.ShiftFiNp1;
				if (type.HasFlag(ShiftType.PreparedSurface)) yield return SoilProbeParams.ShiftFiNp2;
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface)) yield return SoilProbeParams.ShiftFiNp3;
			}

			if (scheme.HasFlag(ShiftSchemes.Nv))
			{
				if (type.HasFlag(ShiftType.NormalSurface)) yield return SoilProbeParams.ShiftFiNv1;
				if (type.HasFlag(ShiftType.PreparedSurface)) yield return SoilProbeParams.ShiftFiNv2;
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface)) yield return SoilProbeParams.ShiftFiNv3;
			}

			if (scheme.HasFlag(ShiftSchemes.Nzv))
			{
				if (type.HasFlag(ShiftType.NormalSurface)) yield return SoilProbeParams.ShiftFiNzv1;
				if (type.HasFlag(ShiftType.PreparedSurface)) yield return SoilProbeParams.ShiftFiNzv2;
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface)) yield return SoilProbeParams.ShiftFiNzv3;
			}
		}

		/// <summary>
		/// Получить параметры сдвига tan fi
		/// </summary>
		/// <returns>Список параметров</returns>
		static IEnumerable<SoilProbeParams> GetShiftTanFiParams(ShiftSchemes scheme, ShiftType type)
		{
			// Private iterator with the same layout as GetShiftCParams, yielding tan fi values; it
			// is used by IsShiftTanFiParam and GetShiftParams.
			if (scheme.HasFlag(ShiftSchemes.Kp))
			{
				if (type.HasFlag(ShiftType.NormalSurface)) yield return SoilProbeParams.ShiftTanFiKp1;
				if (type.HasFlag(ShiftType.PreparedSurface)) yield return SoilProbeParams.ShiftTanFiKp2;
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface)) yield return SoilProbeParams.ShiftTanFiKp3;
			}

			if (scheme.HasFlag(ShiftSchemes.Kv))
			{
				if (type.HasFlag(ShiftType.NormalSurface)) yield return SoilProbeParams.ShiftTanFiKv1;
				if (type.HasFlag(ShiftType.PreparedSurface)) yield return SoilProbeParams.ShiftTanFiKv2;
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface)) yield return SoilProbeParams.ShiftTanFiKv3;
			}

			if (scheme.HasFlag(ShiftSchemes.Kzv))
			{
				if (type.HasFlag(ShiftType.NormalSurface)) yield return SoilProbeParams.ShiftTanFiKzv1;
				if (type.HasFlag(ShiftType.PreparedSurface)) yield return SoilProbeParams.ShiftTanFiKzv2;
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface)) yield return SoilProbeParams.ShiftTanFiKzv3;
			}

			if (scheme.HasFlag(ShiftSchemes.Np))
			{
				if (type.HasFlag(ShiftType.NormalSurface)) yield return SoilProbeParams.ShiftTanFiNp1;
				if (type.HasFlag(ShiftType.PreparedSurface)) yield return SoilProbeParams.ShiftTanFiNp2;
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface)) yield return SoilProbeParams.ShiftTanFiNp3;
			}

			if (scheme.HasFlag(ShiftSchemes.Nv))
			{
				if (type.HasFlag(ShiftType.NormalSurface)) yield return SoilProbeParams.ShiftTanFiNv1;
				if (type.HasFlag(ShiftType.PreparedSurface)) yield return SoilProbeParams.ShiftTanFiNv2;
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface)) yield return SoilProbeParams.ShiftTanFiNv3;
			}

			if (scheme.HasFlag(ShiftSchemes.Nzv))
			{
				if (type.HasFlag(ShiftType.NormalSurface)) yield return SoilProbeParams.ShiftTanFiNzv1;
				if (type.HasFlag(ShiftType.PreparedSurface)) yield return SoilProbeParams.ShiftTanFiNzv2;
				if (type.HasFlag(ShiftType.PreparedAndWettedSurface)) yield return SoilProbeParams.ShiftTanFiNzv3;
			}
		}

		/// <summary>
		/// Параметр фракций грунта
		/// </summary>
		public static Boolean IsGaFractionsParam(SoilProbeParams param)
		{
			// Linear scan of the 19-value fraction list, GaSum included.
			return GetGaFractionsParams().Any(p => p == param);
		}

		/// <summary>
		/// Параметр ионов грунта
		/// </summary>
		public static Boolean IsChemicalIonParam(SoilProbeParams param)
		{
			// Linear scan of the 14-value ion list, including the four sum values.
			return GetChemicalIonParams().Any(p => p == param);
		}

		#endregion

		/// <summary>
		/// Number of entries that Enum.GetValues returns for SoilProbeParams. It is found by
		/// reflection on the first read and then served from _paramsCount.
		/// </summary>
		public static Int32 ParamsCount
		{
			get
			{
				// The HasValue check lets the reflection call run only while the cache is empty;
				// later reads return the stored number.
				if (!_paramsCount.HasValue) _paramsCount = Enum.GetValues(typeof(SoilProbeParams)).Length;
				return _paramsCount.Value;
			}
		}
	}
}
