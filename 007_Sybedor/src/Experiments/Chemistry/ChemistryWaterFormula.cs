/*
 * Formats a water formula as text pieces from an IChemistryWaterFormula source: Begin holds CO₂
 * and M, Numerator the anions, Denominator the cations, and End pH, O and T. Numerator and
 * Denominator keep ions above MinConcentration, sort them largest first, round each to a whole
 * number and bracket those below UseBracketsMinConcentration. The static helpers handle rounding,
 * invariant-culture formatting and joining of non-empty parts, and ChemistryWaterClassification
 * reuses UseParamsComma. Each getter reads the parent afresh, so nothing is cached.
 */
using Common.Utils;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Sybedor.Experiments.Chemistry
{
	/// <summary>
	/// Формула воды для эксперимента и гидрохимического разреза
	/// </summary>
	public class ChemistryWaterFormula
	{
		public enum Anion { HCO3, CO3, Cl, SO4, NO3, NO2, F, PO4 }
		public enum Kation { Ca, Mg, Fe, Nh4, Na, K }

		/// <summary>
		/// Rounds half away from zero, so 2.5 becomes 3 and -2.5 becomes -3; any result within 1e-7
		/// of zero, including the negative zero that -0.4 rounds to, is returned as plain 0.
		/// </summary>
		public static double RoundResult(double value, int precision)
		{
			double rounded = Math.Round(value, precision, MidpointRounding.AwayFromZero);
			return MathUtils.Equals(rounded, -0.0d, 0.0000001) ? 0 : rounded;
		}

		/// <summary>
		/// Null stays null; otherwise the rounded value is printed with a fixed number of decimals
		/// and a dot separator, so 7.456 at precision 2 gives "7.46".
		/// </summary>
		public static string RoundToStringResult(double? value, int precision)
		{
			return value == null ? null : RoundResult((double)value, precision).ToString(StringFormat(precision), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Builds a pattern with exactly precision zeros after the point: 0 gives "0", 1 gives
		/// "0.0", and 3 gives "0.000".
		/// </summary>
		public static string StringFormat(int precision)
		{
			if (precision == 0)
				return "0";

			string result = "0.0";
			for (int i = 1; i < precision; i++)
				result += "0";

			return result;
		}

		private readonly IChemistryWaterFormula _parent;

		public ChemistryWaterFormula(IChemistryWaterFormula data)
		{
			_parent = data;
		}

		private double UseBracketsMinConcentration
		{
			get
			{
				return _parent.UseBracketsMinConcentration;
			}
		}

		private double MinConcentration
		{
			get
			{
				return _parent.MinConcentration;
			}
		}

		public string Begin
		{
			get
			{
				return UseParamsComma(Co2, M);
			}
		}

		public string End
		{
			get
			{
				return UseParamsComma(Ph, O, T);
			}
		}

		/// <summary>
		/// Labels an ion with its value rounded to a whole number and brackets it when the
		/// unrounded value is below the threshold; for example 4.6 with a threshold of 5 gives "[Na
		/// 5]". A null value returns null.
		/// </summary>
		private string Description(Kation type, double? result, double useBracketsMinConcentration)
		{
			string description = null;
			switch (type)
			{
				case Kation.Ca:
					description = "Ca";
					break;
				case Kation.Mg:
					description = "Mg";
					break;
				case Kation.Fe:
					description = "Fe";
					break;
				case Kation.Nh4:
					description = "NH₄";
					break;
				case Kation.Na:
					description = "Na";
					break;
				case Kation.K:
					description = "K";
					break;
			}

			string temp = RoundToStringResult(result, 0);
			if (temp == null)
				return null;

			temp = description + " " + temp;
			if (result < useBracketsMinConcentration)
				temp = "[" + temp + "]";

			return temp;
		}

		private string Description(Anion type, double? result, double useBracketsMinConcentration)
		{
			string description = null;
			switch (type)
			{
				case Anion.HCO3:
					description = "HCO₃";
					break;
				case Anion.CO3:
					description = "CO₃";
					break;
				case Anion.Cl:
					description = "Cl";
					break;
				case Anion.SO4:
					description = "SO₄";
					break;
				case Anion.NO3:
					description = "NO₃";
					break;
				case Anion.NO2:
					description = "NO₂";
					break;
				case Anion.F:
					description = "F";
					break;
				case Anion.PO4:
					description = "PO₄";
					break;
			}

			string temp = RoundToStringResult(result, 0);
			if (temp == null)
				return null;

			temp = description + " " + temp;
			if (result < useBracketsMinConcentration)
				temp = "[" + temp + "]";

			return temp;
		}

		public string Numerator
		{
			get
			{
				// Thresholds are read once per call, and only anions strictly above
				// MinConcentration are listed; null values fail the comparison and are skipped.
				double minConcentration = MinConcentration;
				double useBracketsMinConcentration = UseBracketsMinConcentration;
				List<Tuple<Anion, double?>> list = new List<Tuple<Anion, double?>>();
				if (_parent.HCO3 > minConcentration)
					list.Add(Tuple.Create<Anion, double?>(Anion.HCO3, _parent.HCO3));
				if (_parent.CO3 > minConcentration)
					list.Add(Tuple.Create<Anion, double?>(Anion.CO3, _parent.CO3));
				if (_parent.Cl > minConcentration)
					list.Add(Tuple.Create<Anion, double?>(Anion.Cl, _parent.Cl));
				if (_parent.SO4 > minConcentration)
					list.Add(Tuple.Create<Anion, double?>(Anion.SO4, _parent.SO4));
				if (_parent.NO3 > minConcentration)
					list.Add(Tuple.Create<Anion, double?>(Anion.NO3, _parent.NO3));
				if (_parent.NO2 > minConcentration)
					list.Add(Tuple.Create<Anion, double?>(Anion.NO2, _parent.NO2));
				if (_parent.F > minConcentration)
					list.Add(Tuple.Create<Anion, double?>(Anion.F, _parent.F));
				if (_parent.PO4 > minConcentration)
					list.Add(Tuple.Create<Anion, double?>(Anion.PO4, _parent.PO4));

				// Sorted descending, so the largest share comes first, the reverse of
				// ChemistryWaterClassification; List.Sort is unstable, so equal values may appear
				// in either order.
				list.Sort((x, y) => Nullable.Compare(y.Item2, x.Item2));

				int length = list.Count;
				string[] arr = new string[length];
				for (int i = 0; i < length; i++)
					arr[i] = Description(list[i].Item1, list[i].Item2, useBracketsMinConcentration);

				// An empty list yields an empty string.
				return UseParams(arr);
			}
		}

		public string Denominator
		{
			get
			{
				double minConcentration = MinConcentration;
				double useBracketsMinConcentration = UseBracketsMinConcentration;
				List<Tuple<Kation, double?>> list = new List<Tuple<Kation, double?>>();
				if (_parent.Ca > minConcentration)
					list.Add(Tuple.Create<Kation, double?>(Kation.Ca, _parent.Ca));
				if (_parent.Mg > minConcentration)
					list.Add(Tuple.Create<Kation, double?>(Kation.Mg, _parent.Mg));
				if (_parent.Fe > minConcentration)
					list.Add(Tuple.Create<Kation, double?>(Kation.Fe, _parent.Fe));
				if (_parent.Nh4 > minConcentration)
					list.Add(Tuple.Create<Kation, double?>(Kation.Nh4, _parent.Nh4));
				if (_parent.Na > minConcentration)
					list.Add(Tuple.Create<Kation, double?>(Kation.Na, _parent.Na));
				if (_parent.K > minConcentration)
					list.Add(Tuple.Create<Kation, double?>(Kation.K, _parent.K));

				// Cations use the same filter, descending order and bracket rule as Numerator.
				list.Sort((x, y) => Nullable.Compare(y.Item2, x.Item2));

				int length = list.Count;
				string[] arr = new string[length];
				for (int i = 0; i < length; i++)
					arr[i] = Description(list[i].Item1, list[i].Item2, useBracketsMinConcentration);

				return UseParams(arr);
			}
		}

		public static string UseParamsComma(params string[] list) { return UseParamsSeparator(", ", list); }
		public static string UseParams(params string[] list) { return UseParamsSeparator(" ", list); }
		/// <summary>
		/// Null and empty entries are dropped before joining, so missing parts leave no doubled
		/// separators, and with nothing left the result is an empty string.
		/// </summary>
		private static string UseParamsSeparator(string separator, params string[] list)
		{
			return string.Join(separator, list.Where(x => x != null && x.Length > 0).Select(x => x.ToString()).ToArray());
		}

		/// <summary>
		/// Salinity is printed to two decimals, so 1.5 gives "M 1.50"; null gives null, and Begin
		/// then omits it.
		/// </summary>
		public string M
		{
			get
			{
				string temp = RoundToStringResult(_parent.M, 2);
				return temp == null ? null : "M " + temp;
			}
		}

		private string Co2
		{
			get
			{
				string temp = RoundToStringResult(_parent.Co2, 2);
				return temp == null ? null : "CO₂ " + temp;
			}
		}

		private string Ph
		{
			get
			{
				string temp = RoundToStringResult(_parent.Ph, 2);
				return temp == null ? null : "pH " + temp;
			}
		}

		private string O
		{
			get
			{
				string temp = RoundToStringResult(_parent.O, 2);
				return temp == null ? null : "O " + temp;
			}
		}

		/// <summary>
		/// The plus sign is tested on the unrounded value, so 0.001 prints as "T +0.00" while 0
		/// prints as "T 0.00"; negatives carry their own minus sign.
		/// </summary>
		private string T
		{
			get
			{
				string temp = RoundToStringResult(_parent.T, 2);
				return temp == null ? null : (_parent.T > 0 ? "T +" + temp : "T " + temp);
			}
		}
	}
}
