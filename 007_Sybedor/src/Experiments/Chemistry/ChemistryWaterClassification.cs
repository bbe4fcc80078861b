/*
 * Builds a Russian verbal classification of water from an IChemistryWaterFormula source. Anions
 * and cations whose values exceed 20 become two compound adjectives, M is mapped to a salinity
 * class, and the larger of temporary and permanent hardness is mapped to a hardness class.
 * ToString runs these four in turn and joins the non-empty results with
 * ChemistryWaterFormula.UseParamsComma. Every method reads the parent anew, so the class holds no
 * state beyond that reference.
 */
using Common.Utils;
using System;
using System.Collections.Generic;

namespace Sybedor.Experiments.Chemistry
{
	public sealed class ChemistryWaterClassification
	{
		public enum Anion
		{
			HCO3,
			CO3,
			Cl,
			SO4
		}

		public enum Kation
		{
			Ca,
			Mg,
			Na,
			K
		}

		private readonly IChemistryWaterFormula _parent;

		public ChemistryWaterClassification(IChemistryWaterFormula parent)
		{
			_parent = parent;
		}

		private string Description(Anion type, bool isPrefix = false)
		{
			switch (type)
			{
				case Anion.HCO3:
					return !isPrefix ? "гидрокарбонатная" : "гидрокарбонатно-";
				case Anion.CO3:
					return !isPrefix ? "карбонатная" : "карбонатно-";
				case Anion.Cl:
					return !isPrefix ? "хлоридная" : "хлоридно-";
				case Anion.SO4:
					return !isPrefix ? "сульфатная" : "сульфатно-";
				default:
					return null;
			}
		}

		private string CollectAnions()
		{
			List<Tuple<Anion, double?>> list = new List<Tuple<Anion, double?>>();
			// Only values strictly above 20 count, and a null value fails the lifted comparison
			// and is skipped, so an HCO3 of exactly 20 is left out.
			if (_parent.HCO3 > 20)
				list.Add(Tuple.Create<Anion, double?>(Anion.HCO3, _parent.HCO3));
			if (_parent.CO3 > 20)
				list.Add(Tuple.Create<Anion, double?>(Anion.CO3, _parent.CO3));
			if (_parent.Cl > 20)
				list.Add(Tuple.Create<Anion, double?>(Anion.Cl, _parent.Cl));
			if (_parent.SO4 > 20)
				list.Add(Tuple.Create<Anion, double?>(Anion.SO4, _parent.SO4));
			// The list is sorted in ascending order, so the ion with the largest share comes last
			// and gets the full adjective. The ions before it get hyphenated prefixes. For
			// example, Cl 60 and HCO3 30 give "гидрокарбонатно-хлоридная".
			list.Sort((x, y) => Nullable.Compare(x.Item2, y.Item2));
			// With no qualifying ions the loop does not run and an empty string is returned, which
			// the joiner in ToString drops.
			int count = list.Count;
			string description = string.Empty;
			for (int i = 0; i < count; i++)
				description += Description(list[i].Item1, !(i == count - 1));

			return description;
		}

		private string Hardness()
		{
			double? t = _parent.HardnessTemporary;
			double? p = _parent.HardnessPermanent;
			// A lifted comparison with a null operand is false, so when either value is missing,
			// or the two are equal, p and the permanent label are chosen; a temporary value with
			// no permanent one therefore yields null.
			double? res = (t > p) ? t : p;
			string typeDescr = (t > p) ? "(жесткость карбонатная)" : "(жесткость постоянная)";
			if (res == null)
				return null;
			string value = null;
			// The bands are below 1.5, 1.5–3, 3–6, 6–9, and 9 or more, with boundary handling left
			// to MathUtils at a 1e-7 tolerance; for example 4.2 gives "умеренно жесткая" plus the
			// type label.
			if (res < 1.5)
			{
				value = "очень мягкая";
			}
			else if (MathUtils.RangeLeftClosedRightOpened(res, 1.5, 3, 0.0000001))
			{
				value = "мягкая";
			}
			else if (MathUtils.RangeLeftClosedRightOpened(res, 3, 6, 0.0000001))
			{
				value = "умеренно жесткая";
			}
			else if (MathUtils.RangeLeftClosedRightOpened(res, 6, 9, 0.0000001))
			{
				value = "жесткая";
			}
			else if (MathUtils.GreaterEqual(res, 9, 0.0000001))
			{
				value = "очень жесткая";
			}
			return value == null ? null : value + " " + typeDescr;
		}

		/// <summary>
		/// Maps M onto salinity bands with edges at 0.5, 1, 1.5, 3, 5, 10, 25, 35, 50, 150 and 350;
		/// for example 1.2 falls in the 1–1.5 band, "весьма слабосолоноватая". A null M, or a value
		/// that matches no band, returns null.
		/// </summary>
		private string M()
		{
			double? m = _parent.M;
			if (m == null)
				return null;
			if (MathUtils.LessEqual(m, 0.5, 0.0000001))
			{
				return "весьма пресная";
			}
			if (MathUtils.RangeLeftOpenedRightClosed(m, 0.5, 1, 0.0000001))
			{
				return "пресная";
			}
			if (MathUtils.RangeLeftOpenedRightClosed(m, 1, 1.5, 0.0000001))
			{
				return "весьма слабосолоноватая";
			}
			if (MathUtils.RangeLeftOpenedRightClosed(m, 1.5, 3, 0.0000001))
			{
				return "слабосолоноватая";
			}
			if (MathUtils.RangeLeftOpenedRightClosed(m, 3, 5, 0.0000001))
			{
				return "умеренносолоноватая";
			}
			if (MathUtils.RangeLeftOpenedRightClosed(m, 5, 10, 0.0000001))
			{
				return "солоноватая";
			}
			if (MathUtils.RangeLeftOpenedRightClosed(m, 10, 25, 0.0000001))
			{
				return "сильносолоноватая";
			}
			if (MathUtils.RangeLeftOpenedRightClosed(m, 25, 35, 0.0000001))
			{
				return "слабосоленая";
			}
			if (MathUtils.RangeLeftOpenedRightClosed(m, 35, 50, 0.0000001))
			{
				return "сильносоленая";
			}
			if (MathUtils.RangeLeftOpenedRightClosed(m, 50, 150, 0.0000001))
			{
				return "рассол слабый";
			}
			if (MathUtils.RangeLeftOpenedRightClosed(m, 150, 350, 0.0000001))
			{
				return "рассол крепкий";
			}
			if (m > 350)
			{
				return "рассол весьма крепкий (рапа)";
			}
			return null;
		}

		private string CollectKations()
		{
			List<Tuple<Kation, double?>> list = new List<Tuple<Kation, double?>>();
			if (_parent.Ca > 20)
				list.Add(Tuple.Create<Kation, double?>(Kation.Ca, _parent.Ca));
			if (_parent.Mg > 20)
				list.Add(Tuple.Create<Kation, double?>(Kation.Mg, _parent.Mg));
			// contain and k record whether Na and K have values at all, not whether they pass 20,
			// so a present Na of 5 still blocks the NaKSum fallback below.
			bool contain = _parent.Na.HasValue;
			if (_parent.Na > 20)
				list.Add(Tuple.Create<Kation, double?>(Kation.Na, _parent.Na));
			bool k = _parent.K.HasValue;
			if (_parent.K > 20)
				list.Add(Tuple.Create<Kation, double?>(Kation.K, _parent.K));
			// NaKSum stands in, tagged as Na, only when both Na and K are missing; for example
			// NaKSum 45 with Ca 30 sorts to Ca, Na and gives "кальциево-натриевая".
			if (!contain && !k)
			{
				if (_parent.NaKSum > 20)
					list.Add(Tuple.Create<Kation, double?>(Kation.Na, _parent.NaKSum));
			}
			list.Sort((x, y) => Nullable.Compare(x.Item2, y.Item2));
			int count = list.Count;
			string description = string.Empty;
			for (int i = 0; i < count; i++)
				description += Description(list[i].Item1, !(i == count - 1));

			return description;
		}

		private string Description(Kation type, bool isPrefix = false)
		{
			switch (type)
			{
				case Kation.Ca:
					return !isPrefix ? "кальциевая" : "кальциево-";
				case Kation.K:
					return !isPrefix ? "калиевая" : "калиево-";
				case Kation.Na:
					return !isPrefix ? "натриевая" : "натриево-";
				case Kation.Mg:
					return !isPrefix ? "магниевая" : "магниево-";
				default:
					return null;
			}
		}

		public override string ToString()
		{
			string result = ChemistryWaterFormula.UseParamsComma(CollectAnions(), CollectKations(), M(), Hardness());
			// Parts are joined in the order anions, cations, salinity, hardness, and if all are
			// empty the result is an empty string with no "Вода" prefix.
			return (result != null && result != string.Empty) ? "Вода " + result : string.Empty;
		}
	}
}
