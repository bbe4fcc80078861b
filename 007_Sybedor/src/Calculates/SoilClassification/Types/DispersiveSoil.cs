/*
 * Classifies a dispersive soil from measured SoilParams and lists the property models that apply
 * to each resulting type. Create follows a fixed decision order (peat, coarse fraction,
 * plasticity, then a sand fallback) through the Calculate* helpers, and wraps the chosen type or
 * returns null when nothing fits. GetProperties and GetFrozenProperties then yield fresh property
 * instances for that type, for unfrozen and frozen soil, with the T7 mix model first for four
 * coarse types. CalculateSubtype picks a coarse-aggregate or inclusions subtype, and
 * IsFrozenSoilSalted runs two salinity models on the given parameters without using any instance
 * state.
 */
namespace Sybedor.Calculates.SoilClassification.Types
{
	using System.Collections.Generic;
	using Sybedor.Experiments.GranAnalysis.Ga;
	using Sybedor.Experiments.Organical.Ir;
	using global::Common.EnumExtensions;
	using Properties.DispersiveSoils;
	using global::Common.Utils;
	using Sybedor.Calculates.SoilClassification;
	using Sybedor.Calculates.SoilClassification.Properties.FrozenSoils;
	using System.Xml.Serialization;

	public sealed class DispersiveSoil : BaseSoilType<DispersiveSoil.Types>
	{
		/// <summary>
		/// Gives the nested enum its own XML type name, so it is not serialized under the bare name
		/// Types.
		/// </summary>
		[XmlType("DispersiveSoilTypes")]
		public enum Types : byte
		{
			/// <summary>
			/// None is the result when no rule matches, and Create turns it into a null soil; the
			/// members after it take implicit values counting up from 1, so inserting a member in
			/// the middle renumbers every member after it.
			/// </summary>
			[EnumDescriptionPair(null)]None = 0,
			[EnumDescriptionPair("супесь")]SandyLoam,
			[EnumDescriptionPair("суглинок")]Loam,
			[EnumDescriptionPair("глина")]Clay,
			[EnumDescriptionPair("торф")]Peat,
			[EnumDescriptionPair("песок")]Sand,
			[EnumDescriptionPair("ил")]Sludge,
			[EnumDescriptionPair("сапропель")]Sapropel,
			[EnumDescriptionPair("ракушечный грунт")]Shelly,
			[EnumDescriptionPair("валунный грунт")]Boulder,
			[EnumDescriptionPair("галечниковый грунт")]Pebble,
			[EnumDescriptionPair("гравийный грунт")]Gravel,
			[EnumDescriptionPair("глыбовый грунт")]Blocky,
			[EnumDescriptionPair("щебенистый грунт")]Detrital,
			[EnumDescriptionPair("дресвяный грунт")]Grussy
		}

		/// <summary>
		/// These are the three types that CalculateLoamySoil can return, and the same three for
		/// which CalculateSubtype builds inclusions.
		/// </summary>
		public bool IsLoamySoil => Type == Types.SandyLoam || Type == Types.Loam || Type == Types.Clay;

		public bool IsLargeSoil => Type.IsLargeSoil();

		public bool IsLargeSoilForMixDiffT7 => Type.IsLargeSoilForMixDiffT7();

		/// <summary>
		/// Repeats the four-type set of IsLargeSoilForMixDiffT7; both property lists yield the
		/// result first whenever it is not null.
		/// </summary>
		private LargeSoilMixDiffT7 GetLargeSoilMixDiffT7()
		{
			if (Type == Types.Pebble || Type == Types.Gravel || Type == Types.Detrital || Type == Types.Grussy)
			{
				return new LargeSoilMixDiffT7(Type);
			}

			return null;
		}

		/// <summary>
		/// A lazy iterator, so every enumeration builds new model instances, in the order they are
		/// yielded. The switch has no default, so None yields nothing. Feminine is set on most
		/// models for SandyLoam, Clay and Sapropel, but LoamySoilByTriaxCu never gets it. SandyLoam
		/// uses SandyLoamByIl where Loam and Clay use SoilByIl.
		/// </summary>
		public override IEnumerable<BaseSoil> GetProperties()
		{
			var mixDiffT7 = GetLargeSoilMixDiffT7();
			if (mixDiffT7 != null)
			{
				yield return mixDiffT7;
			}

			switch (Type)
			{
				case Types.SandyLoam:
					yield return new SandyLoamByT17();
					yield return new SandyLoamByIl();
					yield return new LoamySoilByEsw { Feminine = true };
					yield return new LoamySoilByEsl { Feminine = true };
					yield return new SoilByIr { Feminine = true };
					yield return new SoilByDsal { Feminine = true };
					yield return new SoilByDgyp { Feminine = true };
					yield return new SoilByEfn { Feminine = true };
					yield return new SoilByKf { Feminine = true };
					yield return new DispersiveByEmk { Feminine = true };
					yield return new LoamySoilByTriaxCu();
					yield return new LoamySoilBySt { Feminine = true };
					yield return new LoamySoilByL { Feminine = true };
					yield return new DispersiveByFl { Feminine = true };
					yield return new LoamySoilByOcr { Feminine = true };
					break;

				case Types.Loam:
					yield return new LoamByT17();
					yield return new SoilByIl();
					yield return new LoamySoilByEsw();
					yield return new LoamySoilByEsl();
					yield return new SoilByIr();
					yield return new SoilByDsal();
					yield return new SoilByDgyp();
					yield return new SoilByEfn();
					yield return new SoilByKf();
					yield return new DispersiveByEmk();
					yield return new LoamySoilByTriaxCu();
					yield return new LoamySoilBySt();
					yield return new LoamySoilByL();
					yield return new DispersiveByFl();
					yield return new LoamySoilByOcr();
					break;

				case Types.Clay:
					yield return new ClayByT17();
					yield return new SoilByIl { Feminine = true };
					yield return new LoamySoilByEsw { Feminine = true };
					yield return new LoamySoilByEsl { Feminine = true };
					yield return new SoilByIr { Feminine = true };
					yield return new SoilByDsal { Feminine = true };
					yield return new SoilByDgyp { Feminine = true };
					yield return new SoilByEfn { Feminine = true };
					yield return new SoilByKf { Feminine = true };
					yield return new DispersiveByEmk { Feminine = true };
					yield return new LoamySoilByTriaxCu();
					yield return new LoamySoilBySt { Feminine = true };
					yield return new LoamySoilByL { Feminine = true };
					yield return new DispersiveByFl { Feminine = true };
					yield return new LoamySoilByOcr { Feminine = true };
					break;

				case Types.Peat:
					yield return new PeatByDdp();
					yield return new SoilByEfn();
					yield return new DispersiveByEmk();
					break;

				case Types.Sand:
					yield return new SandByGrade();
					yield return new SoilByCu();
					yield return new SoilBySr();
					yield return new SandByE();
					yield return new SoilByIr();
					yield return new SoilByDsal();
					yield return new SoilByDgyp();
					yield return new SoilByEfn();
					yield return new SoilByKf();
					yield return new DispersiveByEmk();
					yield return new SandById();
					yield return new DispersiveByFl();
					break;

				case Types.Sludge:
					yield return new SoilByIp();
					break;

				case Types.Sapropel:
					yield return new SoilByIp { Feminine = true };
					break;

				case Types.Shelly:
				case Types.Boulder:
				case Types.Pebble:
				case Types.Gravel:
				case Types.Blocky:
				case Types.Detrital:
				case Types.Grussy:
					// Shelly soil gets every coarse-soil model except LargeSoilByShell.
					if (Type != Types.Shelly)
					{
						yield return new LargeSoilByShell();
					}
					yield return new SoilByCu();
					yield return new SoilBySr();
					yield return new SoilByEfn();
					yield return new SoilByKf();
					yield return new DispersiveByEmk();
					yield return new DispersiveByFl();
					yield return new LargeSoilByKwrt();
					yield return new LargeSoilByKfr();
					yield return new LargeSoilByRcw();
					break;
			}
		}

		/// <summary>
		/// Same shape as GetProperties, but with frozen-state models. The sets differ: coarse soils
		/// and Sand get FrozenSandByItot instead of SoilBySr or beside it, and loamy types get the
		/// Il model last instead of second. None again yields nothing.
		/// </summary>
		public override IEnumerable<BaseSoil> GetFrozenProperties()
		{
			var mixDiffT7 = GetLargeSoilMixDiffT7();
			if (mixDiffT7 != null)
			{
				yield return mixDiffT7;
			}

			switch (Type)
			{
				case Types.SandyLoam:
					yield return new SandyLoamByT17();
					yield return new FrozenDispersiveSoilByIi { Feminine = true };
					yield return new FrozenContinentalSaltedSoilByDsal { Feminine = true };
					yield return new FrozenMarineSaltedSoilByDsal { Feminine = true };
					yield return new SoilByIr { Feminine = true };
					yield return new SoilByEfn { Feminine = true };
					yield return new FrozenSoilByT { Feminine = true };
					yield return new FrozenNotSaltedLoamySoilByT { Feminine = true };
					yield return new FrozenSoilByCryogenicTexture();
					yield return new SandyLoamByIl();
					break;

				case Types.Loam:
					yield return new LoamByT17();
					yield return new FrozenDispersiveSoilByIi();
					yield return new FrozenContinentalSaltedSoilByDsal();
					yield return new FrozenMarineSaltedSoilByDsal();
					yield return new SoilByIr();
					yield return new SoilByEfn();
					yield return new FrozenSoilByT();
					yield return new FrozenNotSaltedLoamySoilByT();
					yield return new FrozenSoilByCryogenicTexture();
					yield return new SoilByIl();
					break;

				case Types.Clay:
					yield return new ClayByT17();
					yield return new FrozenDispersiveSoilByIi { Feminine = true };
					yield return new FrozenContinentalSaltedSoilByDsal { Feminine = true };
					yield return new FrozenMarineSaltedSoilByDsal { Feminine = true };
					yield return new SoilByIr { Feminine = true };
					yield return new SoilByEfn { Feminine = true };
					yield return new FrozenSoilByT { Feminine = true };
					yield return new FrozenNotSaltedLoamySoilByT { Feminine = true };
					yield return new FrozenSoilByCryogenicTexture();
					yield return new SoilByIl { Feminine = true };
					break;

				case Types.Peat:
					yield return new FrozenDispersiveSoilByIi();
					yield return new PeatByDdp();
					yield return new SoilByEfn();
					yield return new FrozenSoilByT();
					yield return new FrozenSoilByCryogenicTexture();
					break;

				case Types.Sand:
					yield return new SandByGrade();
					yield return new SoilByCu();
					yield return new FrozenSandByItot();
					yield return new FrozenContinentalSaltedSoilByDsal();
					yield return new FrozenMarineSaltedSoilByDsal();
					yield return new SoilByIr();
					yield return new SoilByEfn();
					yield return new FrozenSoilByT();
					yield return new FrozenNotSaltedSoilByT();
					yield return new FrozenSoilByCryogenicTexture();
					yield return new SoilBySr();
					yield return new SandByE();
					yield return new SandById();
					break;

				case Types.Sludge:
					yield return new SoilByIp();
					yield return new FrozenDispersiveSoilByIi();
					yield return new FrozenSoilByT();
					break;

				case Types.Sapropel:
					yield return new SoilByIp { Feminine = true };
					yield return new FrozenDispersiveSoilByIi { Feminine = true };
					yield return new FrozenSoilByT { Feminine = true };
					break;

				case Types.Shelly:
				case Types.Boulder:
				case Types.Pebble:
				case Types.Gravel:
				case Types.Blocky:
				case Types.Detrital:
				case Types.Grussy:
					// As in the unfrozen list, only Shelly skips LargeSoilByShell.
					if (Type != Types.Shelly)
					{
						yield return new LargeSoilByShell();
					}
					yield return new SoilByCu();
					yield return new FrozenSandByItot();
					yield return new SoilByEfn();
					yield return new FrozenSoilByT();
					yield return new FrozenNotSaltedSoilByT();
					yield return new FrozenSoilByCryogenicTexture();
					yield return new LargeSoilByKwrt();
					yield return new LargeSoilByKfr();
					yield return new LargeSoilByRcw();
					break;
			}
		}

		/// <summary>
		/// The coarse check runs first, so all seven coarse types get an aggregate subtype.
		/// SandyLoam and Clay pass true and Loam passes false. Peat, Sand, Sludge, Sapropel and
		/// None fall through to null.
		/// </summary>
		public override BaseSoil CalculateSubtype(SoilParams soilParams)
		{
			if (IsLargeSoil)
			{
				return LargeSoilAggregate.Create(soilParams);
			}

			switch (Type)
			{
				case Types.SandyLoam:
				case Types.Clay:
					return LargeSoilInclusions.Create(soilParams, true);

				case Types.Loam:
					return LargeSoilInclusions.Create(soilParams, false);
			}

			return null;
		}

		/// <summary>
		/// The order of checks decides the type; the intervals below follow the helper names.
		/// Example: IrOrganicSubstance Peat with Ir 60 gives Peat before any fraction is looked at.
		/// DiameterMore2 70 takes the coarse route whatever Ip is. DiameterMore2 30 with Ip 0.1
		/// reaches the coherent route and gives Loam. DiameterMore2 30 with no Ip falls to the last
		/// branch and gives Sand.
		/// </summary>
		public static DispersiveSoil Create(SoilParams soilParams)
		{
			Types type;

			if (soilParams.IrOrganicSubstance == IrOrganicSubstance.Peat &&
					soilParams.Ir.HasValue && MathUtils.RangeLeftClosedRightClosed(soilParams.Ir.Value, 50, 100))
			{
				type = Types.Peat;
			}
			else if (soilParams.DiameterMore2.HasValue &&
					MathUtils.RangeLeftOpenedRightClosed(soilParams.DiameterMore2.Value, 50, 100))
			{
				// Here DiameterMore2 is already in (50, 100], so this call always goes on to
				// CalculateLargeSoil. If that helper finds no match, the result is None and the
				// coherent check is never tried.
				type = CalculateIncoherentSoil(soilParams);
			}
			else if (soilParams.Ip.HasValue && MathUtils.RangeLeftClosedRightClosed(soilParams.Ip.Value, 0.01, 1))
			{
				type = CalculateCoherentSoil(soilParams);
			}
			else
			{
				type = CalculateIncoherentSoil(soilParams);
			}

			// Callers get null rather than a soil whose type is None.
			return type == Types.None ? null : new DispersiveSoil { Type = type };
		}

		/// <summary>
		/// DiameterMore2 at exactly 50 is outside (50, 100] but inside [0, 50], so it counts as
		/// Sand. A missing value, or one outside 0–100, gives None.
		/// </summary>
		public static Types CalculateIncoherentSoil(SoilParams soilParams)
		{
			var type = Types.None;

			if (soilParams.DiameterMore2.HasValue)
			{
				if (MathUtils.RangeLeftOpenedRightClosed(soilParams.DiameterMore2.Value, 50, 100))
				{
					type = CalculateLargeSoil(soilParams);
				}
				else if (MathUtils.RangeLeftClosedRightClosed(soilParams.DiameterMore2.Value, 0, 50))
				{
					type = Types.Sand;
				}
			}

			return type;
		}

		private static Types CalculateCoherentSoil(SoilParams soilParams)
		{
			var type = Types.None;

			// With no Ir, or with substance None, plasticity alone decides the type. Any substance
			// not listed in the switch leaves the type as None.
			if (soilParams.Ir.HasValue && soilParams.IrOrganicSubstance != IrOrganicSubstance.None)
			{
				switch (soilParams.IrOrganicSubstance)
				{
					case IrOrganicSubstance.SludgeAndSapropel:
						// Example: Ir 8 gives Sludge, and Ir 25 gives Sapropel.
						type = MathUtils.RangeLeftClosedRightClosed(soilParams.Ir.Value, 0, 10) ? Types.Sludge : Types.Sapropel;
						break;

					case IrOrganicSubstance.OrganicMaterial:
						type = MathUtils.RangeLeftClosedRightClosed(soilParams.Ir.Value, 50, 100) ? Types.Sapropel : CalculateLoamySoil(soilParams);
						break;

					case IrOrganicSubstance.Peat:
						// Peat with Ir in [50, 100] was already taken by Create, so this case only
						// sees lower Ir and classifies by plasticity.
						type = CalculateLoamySoil(soilParams);
						break;
				}
			}
			else
			{
				type = CalculateLoamySoil(soilParams);
			}

			return type;
		}

		/// <summary>
		/// Boundaries: Ip 0.07 is SandyLoam, 0.17 is Loam and 0.18 is Clay. Below 0.01, above 1, or
		/// missing gives None. Create only calls this path with Ip in [0.01, 1], so a type is
		/// always found there, but the public entry point can still return None.
		/// </summary>
		public static Types CalculateLoamySoil(SoilParams soilParams)
		{
			var type = Types.None;

			if (soilParams.Ip.HasValue)
			{
				if (MathUtils.RangeLeftClosedRightClosed(soilParams.Ip.Value, 0.01, 0.07))
				{
					type = Types.SandyLoam;
				}
				else if (MathUtils.RangeLeftOpenedRightClosed(soilParams.Ip.Value, 0.07, 0.17))
				{
					type = Types.Loam;
				}
				else if (MathUtils.RangeLeftOpenedRightClosed(soilParams.Ip.Value, 0.17, 1))
				{
					type = Types.Clay;
				}
			}

			return type;
		}

		/// <summary>
		/// IsSoilShell overrides everything. After that the coarsest fraction above 50% wins: over
		/// 200, then over 10, then over 2. A Round particle type picks Boulder, Pebble or Gravel,
		/// and any other particle type picks Blocky, Detrital or Grussy. Example: DiameterMore200
		/// 30 and DiameterMore10 60, not Round, gives Detrital. A null particle type gives None.
		/// </summary>
		private static Types CalculateLargeSoil(SoilParams soilParams)
		{
			var type = Types.None;

			if (soilParams.IsSoilShell)
			{
				type = Types.Shelly;
			}
			else if (soilParams.LargeSoilParticlesType != null)
			{
				if (soilParams.DiameterMore200.HasValue &&
						MathUtils.RangeLeftOpenedRightClosed(soilParams.DiameterMore200.Value, 50, 100))
				{
					type = soilParams.LargeSoilParticlesType == LargeSoilParticlesTypes.Round
						? Types.Boulder
						: Types.Blocky;
				}
				else if (soilParams.DiameterMore10.HasValue &&
						MathUtils.RangeLeftOpenedRightClosed(soilParams.DiameterMore10.Value, 50, 100))
				{
					type = soilParams.LargeSoilParticlesType == LargeSoilParticlesTypes.Round
						? Types.Pebble
						: Types.Detrital;
				}
				else if (soilParams.DiameterMore2.HasValue &&
						MathUtils.RangeLeftOpenedRightClosed(soilParams.DiameterMore2.Value, 50, 100))
				{
					type = soilParams.LargeSoilParticlesType == LargeSoilParticlesTypes.Round
						? Types.Gravel
						: Types.Grussy;
				}
			}

			return type;
		}

		/// <summary>
		/// Both models always run on the same parameters. The result is true if the continental
		/// model rates the soil Salted, or the marine model rates it at any of its three salted
		/// grades.
		/// </summary>
		public static bool IsFrozenSoilSalted(SoilParams soilParams)
		{
			var continentalDsalModel = new FrozenContinentalSaltedSoilByDsal();
			continentalDsalModel.Calculate(soilParams);

			var marineDsalModel = new FrozenMarineSaltedSoilByDsal();
			marineDsalModel.Calculate(soilParams);

			return continentalDsalModel.Type == FrozenContinentalSaltedSoilByDsal.Properties.Salted ||
					marineDsalModel.Type == FrozenMarineSaltedSoilByDsal.Properties.SlightlySalted ||
					marineDsalModel.Type == FrozenMarineSaltedSoilByDsal.Properties.MiddleSalted ||
					marineDsalModel.Type == FrozenMarineSaltedSoilByDsal.Properties.HeavilySalted;
		}
	}
}
