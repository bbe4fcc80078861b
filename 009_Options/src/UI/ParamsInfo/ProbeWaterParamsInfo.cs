/*
 * Builds a lookup of display info for water-sample parameters: a short label, a column width, an
 * optional auto-width flag and a longer description, with extra strings on the ion entries. The
 * constructor fills the dictionary once and then derives LastFixedParamPos from it. Two static
 * helpers classify parameters without touching the dictionary: one marks the ion columns and the
 * other the columns treated as fixed.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Data;

namespace Options.UI.ParamsInfo {
	public sealed class ProbeWaterParamsInfo {
		#region Implementation

		/// <summary>
		/// Filled through the private indexer setter in the constructor; ParamsDictionary hands out
		/// this same instance.
		/// </summary>
		readonly Dictionary<WaterProbeParams, ParamInfo> _paramsDict;

		public ProbeWaterParamsInfo() {
			_paramsDict = new Dictionary<WaterProbeParams, ParamInfo>();
			// The first five entries share a width of 60, except the date, which gets 65.
			const double defWidth = 60;
			// Assigning a key twice through the indexer replaces the earlier entry rather than
			// throwing, so each parameter keeps only its last ParamInfo.
			this[WaterProbeParams.Number] = new ParamInfo("Номер", width: defWidth,
					description: "Лабораторный номер");
			this[WaterProbeParams.Borehole] = new ParamInfo("Скважина", width: defWidth,
					description: "Сквaжина, из которой выполнен отбор пробы");
			this[WaterProbeParams.DateTime] = new ParamInfo("Дата", width: 65, isAutoWidth: true,
					description: "Время и дата отбора пробы");
			this[WaterProbeParams.Depth] = new ParamInfo("Глуб., м ", width: defWidth,
					description: "Глубина пробы, м");
			this[WaterProbeParams.GroundWaterType] = new ParamInfo("ВГ", width: defWidth,
					description: "Водоносный горизонт", isAutoWidth: true);
			// From pH on, the chemistry columns use the narrower width of 45. Auto-width is set on
			// some of them, such as the totals and the hardness values, and the classification
			// string gets 250.
			const double defWidth2 = 45;
			this[WaterProbeParams.Ph] = new ParamInfo("pH", width: defWidth2,
					description: "Водородный показатель");

			this[WaterProbeParams.K] = new ParamInfo("K", width: defWidth2, postfix: "+",
					description: "Калий");
			this[WaterProbeParams.Na] = new ParamInfo("Na", width: defWidth2, postfix: "+",
					description: "Натрий");
			this[WaterProbeParams.KNa] = new ParamInfo("Na⁺,K⁺", width: defWidth2, isAutoWidth: true,
					description: "Едкие щелочи");
			this[WaterProbeParams.Ca] = new ParamInfo("Сa", width: defWidth2, postfix: "2+",
					description: "Кальций");
			this[WaterProbeParams.Mg] = new ParamInfo("Mg", "2", "+", width: defWidth2,
					description: "Магний");
			this[WaterProbeParams.NH4] = new ParamInfo("NH", "4", "+", width: defWidth2,
					description: "Аммоний");
			this[WaterProbeParams.Fe2] = new ParamInfo("Fe", postfix: "2+", width: defWidth2,
					description: "Железо 2-х валентное");
			this[WaterProbeParams.Fe3] = new ParamInfo("Fe", postfix: "3+", width: defWidth2,
					description: "Железо 3-х валентное");
			this[WaterProbeParams.Fe] = new ParamInfo("Fe", postfix: "+", width: defWidth2,
					description: "Железо");
			this[WaterProbeParams.KAT] = new ParamInfo("КАТ", postfix: "+", width: defWidth2, isAutoWidth: true,
					description: "Сумма катионов");

			this[WaterProbeParams.CO2agg] = new ParamInfo("CO₂ агр.", width: defWidth2,
					description: "Углекислота агрессивная");
			this[WaterProbeParams.CO2free] = new ParamInfo("CO₂ своб.", width: defWidth2,
					description: "Углекислота свободная");

			this[WaterProbeParams.CO3] = new ParamInfo("CO", "3", "2-", width: defWidth2,
					description: "Карбонаты");
			this[WaterProbeParams.HCO3] = new ParamInfo("HCO", "3", postfix: "-",
					width: defWidth2, description: "Гидрокарбонаты");
			this[WaterProbeParams.SO4] = new ParamInfo("SO", "4", "2-", width: defWidth2,
					description: "Сульфаты");
			this[WaterProbeParams.Cl] = new ParamInfo("Cl", postfix: "-", width: defWidth2,
					description: "Хлориды");
			this[WaterProbeParams.NO2] = new ParamInfo("NO", "2", "-", width: defWidth2,
					description: "Нитриты");
			this[WaterProbeParams.NO3] = new ParamInfo("NO", "3", "-", width: defWidth2,
					description: "Нитраты");
			this[WaterProbeParams.F] = new ParamInfo("F", postfix: "-", width: defWidth2,
					description: "Фтор");
			this[WaterProbeParams.Phosphates] = new ParamInfo("PO", "4", "3-", width: defWidth2,
					description: "Фосфаты");
			this[WaterProbeParams.ANI] = new ParamInfo("АНИ", postfix: "-", width: defWidth2, isAutoWidth: true,
					description: "Сумма анионов");

			this[WaterProbeParams.IonSum] = new ParamInfo("Сумма И", width: defWidth2, isAutoWidth: true,
					description: "Сумма ионов (Минерализация)");

			this[WaterProbeParams.DrySolidCalc] = new ParamInfo("С.О.расч.", width: defWidth2, isAutoWidth: true,
					description: "Сухой остаток (расчетный), мг/дм³");
			this[WaterProbeParams.DrySolidFact] = new ParamInfo("С.О.факт.", width: defWidth2,
					description: "Сухой остаток (фактический), мг/дм³");
			this[WaterProbeParams.Perm] = new ParamInfo("Окисл.", width: defWidth2,
					description: "Перманганатная окисляемость, мгО/л");
			this[WaterProbeParams.SolidPart] = new ParamInfo("Раств.гумус", width: defWidth2,
					description: "Растворимый гумус, мг/дм³");
			this[WaterProbeParams.HardnessCommon] = new ParamInfo("Ж.общ.", width: defWidth2, isAutoWidth: true,
					description: "Жесткость общая, мг-экв");
			this[WaterProbeParams.HardnessTemp] = new ParamInfo("Ж.врем.", width: defWidth2, isAutoWidth: true,
					description: "Жесткость временная, мг-экв");
			this[WaterProbeParams.HardnessPerm] = new ParamInfo("Ж.пост.", width: defWidth2, isAutoWidth: true,
					description: "Жесткость постоянная, мг-экв");

			this[WaterProbeParams.Class] = new ParamInfo("Классификация", width: 250, isAutoWidth: true,
					description: "Строка классификации пробы");
			// Counts the entries enumerated before GroundWaterType. In the order they are added
			// here, Number, Borehole, DateTime and Depth come first, which gives 4. If
			// GroundWaterType were absent, the count would cover every entry.
			LastFixedParamPos = _paramsDict.TakeWhile(it => it.Key != WaterProbeParams.GroundWaterType).Count();
		}

		/// <summary>
		/// Returns true for 20 ion parameters: the cations from K to KAT, the anions from CO3 to
		/// ANI, and IonSum. pH, the CO₂ forms, the dry residue values, oxidizability, humus,
		/// hardness, the identity columns, Class and any other value give false.
		/// </summary>
		public static bool IsParamChemicalComposite(WaterProbeParams param) {
			switch(param) {
			case WaterProbeParams.KNa:
			case WaterProbeParams.Ca:
			case WaterProbeParams.Mg:
			case WaterProbeParams.Fe:
			case WaterProbeParams.KAT:
			case WaterProbeParams.CO3:
			case WaterProbeParams.HCO3:
			case WaterProbeParams.SO4:
			case WaterProbeParams.Cl:
			case WaterProbeParams.NO3:
			case WaterProbeParams.ANI:
			case WaterProbeParams.IonSum:
			case WaterProbeParams.K:
			case WaterProbeParams.Na:
			case WaterProbeParams.NH4:
			case WaterProbeParams.Fe2:
			case WaterProbeParams.Fe3:
			case WaterProbeParams.NO2:
			case WaterProbeParams.F:
			case WaterProbeParams.Phosphates:
				return true;
			default:
				return false;
			}
		}
		#endregion

		public ParamInfo this[WaterProbeParams index] {
			// Reading a parameter that has no entry throws KeyNotFoundException, unlike
			// ColumnUICollection's indexer, which returns null.
			get { return _paramsDict[index]; }
			private set { _paramsDict[index] = value; }
		}

		/// <summary>
		/// Returns the live dictionary, not a copy, so changes made through it affect this instance
		/// and its indexer.
		/// </summary>
		public Dictionary<WaterProbeParams, ParamInfo> ParamsDictionary {
			get { return _paramsDict; }
		}
		/// <summary>
		/// Set once at the end of the constructor; it is not recomputed if the dictionary is later
		/// changed through ParamsDictionary.
		/// </summary>
		public int LastFixedParamPos { get; private set; }

		#region Static methods

		/// <summary>
		/// Number, Borehole, Depth and GroundWaterType count as fixed. DateTime does not, although
		/// it is added among the first columns, and every other value returns false.
		/// </summary>
		public static bool IsParamFixed(WaterProbeParams id) {
			switch(id) {
			case WaterProbeParams.Number:
			case WaterProbeParams.Borehole:
			case WaterProbeParams.Depth:
			case WaterProbeParams.GroundWaterType:
				return true;
			}
			return false;
		}

		#endregion
	}
}
