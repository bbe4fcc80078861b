/*
 * Exposes one set of climate settings as flat, read-only report fields. Scalar values pass
 * straight through, and enum values become text through GetDescription. The positional
 * cold-temperature and monthly-temperature tables are unpacked into separately named properties.
 * Every value is read from the wrapped settings object on each access, so nothing is cached or
 * copied. Table-backed properties return null whenever the table, its item list or the needed
 * index is missing, and MidTAllMonth combines the twelve monthly values.
 */
using JetBrains.Annotations;
using Common.EnumExtensions;

namespace Reports.Models.Climate
{
	[UsedByReports]
	public sealed class ClimateInfo
	{
		/// <summary>
		/// Held by reference and read on every property access. A null passed to the constructor is
		/// not checked, so the first property read would throw NullReferenceException.
		/// </summary>
		private readonly Sybedor.Projects.Climate.ClimateSettings _climateSettings;

		public ClimateInfo(Sybedor.Projects.Climate.ClimateSettings climateSettings)
		{
			_climateSettings = climateSettings;
		}

		public string City => _climateSettings.City;

		public double? MinT => _climateSettings.MinT;

		public double? MidColdTAmp => _climateSettings.MidColdTAmp;

		public double? ColdHumidity => _climateSettings.ColdHumidity;

		public double? At15ColdHumidity => _climateSettings.At15ColdHumidity;

		public double? ColdRain => _climateSettings.ColdRain;

		/// <summary>
		/// The enum is turned into display text with GetDescription, and HotWind and AreaHumidity
		/// below work the same way.
		/// </summary>
		public string ColdWind => _climateSettings.ColdWind.GetDescription();

		public double? MaxColdWindSpeed => _climateSettings.MaxColdWindSpeed;

		public double? MidColdWindSpeed => _climateSettings.MidColdWindSpeed;

		public double? Bp => _climateSettings.Bp;

		public double? MidHotT => _climateSettings.MidHotT;

		public double? MaxT => _climateSettings.MaxT;

		public double? MidHotTAmp => _climateSettings.MidHotTAmp;

		public double? HotHumidity => _climateSettings.HotHumidity;

		public double? At15HotHumidity => _climateSettings.At15HotHumidity;

		public double? HotRain => _climateSettings.HotRain;

		public double? MaxRain => _climateSettings.MaxRain;

		public string HotWind => _climateSettings.HotWind.GetDescription();

		public double? MaxHotWindSpeed => _climateSettings.MaxHotWindSpeed;

		public double? MidP => _climateSettings.MidP;

		public double? MaxColdDayT098 => _climateSettings.MaxColdDayT098;

		public double? MaxColdDayT092 => _climateSettings.MaxColdDayT092;

		public double? MaxCold5DayT098 => _climateSettings.MaxCold5DayT098;

		public double? MaxCold5DayT092 => _climateSettings.MaxCold5DayT092;

		public double? ColdDayT094 => _climateSettings.ColdDayT094;

		public double? MaxHotDayT098 => _climateSettings.MaxHotDayT098;

		public double? MaxHotDayT095 => _climateSettings.MaxHotDayT095;

		public double? AverageWinterTemperature => _climateSettings.AverageWinterTemperature;

		public string AreaHumidity => _climateSettings.AreaHumidity.GetDescription();

		public double? YearlyAverageTemperature => _climateSettings.YearlyAverageTemperature;

		public double? WinterHeightSnowCover => _climateSettings.WinterHeightSnowCover;

		public double? WinterDensitySnowCover => _climateSettings.WinterDensitySnowCover;

		public double? NormDepthSeasonThawing => _climateSettings.NormDepthSeasonThawing;

		public double? MidNegativeT => _climateSettings.MidNegativeT;

		public double? MidPositiveT => _climateSettings.MidPositiveT;

		public double? PeriodNegativeT => _climateSettings.PeriodNegativeT;

		public double? PeriodPositiveT => _climateSettings.PeriodPositiveT;

		/// <summary>
		/// The null-conditional chain yields null when the table or its item list is missing.
		/// Because null &gt; 0 is false, those cases fall through to default, which for int? is
		/// null. Indexes 0, 1 and 2 back the 0C, 8C and 10C pairs. With only two items, for
		/// example, Duration8C reads item 1 while Duration10C and MidT10C return null.
		/// </summary>
		public int? Duration0C => 
				_climateSettings.ColdTemperatureTable?.ColdTemperatureTableItems?.Count > 0
						? _climateSettings.ColdTemperatureTable.ColdTemperatureTableItems[0].Duration
						: default;

		public double? MidT0C =>
				_climateSettings.ColdTemperatureTable?.ColdTemperatureTableItems?.Count > 0
						? _climateSettings.ColdTemperatureTable.ColdTemperatureTableItems[0].T
						: default;

		public int? Duration8C =>
				_climateSettings.ColdTemperatureTable?.ColdTemperatureTableItems?.Count > 1
						? _climateSettings.ColdTemperatureTable.ColdTemperatureTableItems[1].Duration
						: default;

		public double? MidT8C =>
				_climateSettings.ColdTemperatureTable?.ColdTemperatureTableItems?.Count > 1
						? _climateSettings.ColdTemperatureTable.ColdTemperatureTableItems[1].T
						: default;

		public int? Duration10C =>
				_climateSettings.ColdTemperatureTable?.ColdTemperatureTableItems?.Count > 2
						? _climateSettings.ColdTemperatureTable.ColdTemperatureTableItems[2].Duration
						: default;

		public double? MidT10C =>
				_climateSettings.ColdTemperatureTable?.ColdTemperatureTableItems?.Count > 2
						? _climateSettings.ColdTemperatureTable.ColdTemperatureTableItems[2].T
						: default;

		/// <summary>
		/// Month N reads item N-1 of ClimateTemperatureTableItems and needs Count &gt; N-1, so a
		/// table of 11 items gives MidT12Month = null. Item order alone decides which month a value
		/// belongs to.
		/// </summary>
		public double? MidT1Month =>
				_climateSettings.ClimateTemperatureTable?.ClimateTemperatureTableItems?.Count > 0
						? _climateSettings.ClimateTemperatureTable.ClimateTemperatureTableItems[0].T
						: default;

		public double? MidT2Month =>
				_climateSettings.ClimateTemperatureTable?.ClimateTemperatureTableItems?.Count > 1
						? _climateSettings.ClimateTemperatureTable.ClimateTemperatureTableItems[1].T
						: default;

		public double? MidT3Month =>
				_climateSettings.ClimateTemperatureTable?.ClimateTemperatureTableItems?.Count > 2
						? _climateSettings.ClimateTemperatureTable.ClimateTemperatureTableItems[2].T
						: default;

		public double? MidT4Month =>
				_climateSettings.ClimateTemperatureTable?.ClimateTemperatureTableItems?.Count > 3
						? _climateSettings.ClimateTemperatureTable.ClimateTemperatureTableItems[3].T
						: default;

		public double? MidT5Month =>
				_climateSettings.ClimateTemperatureTable?.ClimateTemperatureTableItems?.Count > 4
						? _climateSettings.ClimateTemperatureTable.ClimateTemperatureTableItems[4].T
						: default;

		public double? MidT6Month =>
				_climateSettings.ClimateTemperatureTable?.ClimateTemperatureTableItems?.Count > 5
						? _climateSettings.ClimateTemperatureTable.ClimateTemperatureTableItems[5].T
						: default;

		public double? MidT7Month =>
				_climateSettings.ClimateTemperatureTable?.ClimateTemperatureTableItems?.Count > 6
						? _climateSettings.ClimateTemperatureTable.ClimateTemperatureTableItems[6].T
						: default;

		public double? MidT8Month =>
				_climateSettings.ClimateTemperatureTable?.ClimateTemperatureTableItems?.Count > 7
						? _climateSettings.ClimateTemperatureTable.ClimateTemperatureTableItems[7].T
						: default;

		public double? MidT9Month =>
				_climateSettings.ClimateTemperatureTable?.ClimateTemperatureTableItems?.Count > 8
						? _climateSettings.ClimateTemperatureTable.ClimateTemperatureTableItems[8].T
						: default;

		public double? MidT10Month =>
				_climateSettings.ClimateTemperatureTable?.ClimateTemperatureTableItems?.Count > 9
						? _climateSettings.ClimateTemperatureTable.ClimateTemperatureTableItems[9].T
						: default;

		public double? MidT11Month =>
				_climateSettings.ClimateTemperatureTable?.ClimateTemperatureTableItems?.Count > 10
						? _climateSettings.ClimateTemperatureTable.ClimateTemperatureTableItems[10].T
						: default;

		public double? MidT12Month =>
				_climateSettings.ClimateTemperatureTable?.ClimateTemperatureTableItems?.Count > 11
						? _climateSettings.ClimateTemperatureTable.ClimateTemperatureTableItems[11].T
						: default;

		/// <summary>
		/// This is a plain sum of the twelve monthly values and is not divided by 12. Lifted
		/// nullable addition makes the whole result null if any single month is null, for example
		/// when the table has fewer than 12 items.
		/// </summary>
		public double? MidTAllMonth =>
				MidT1Month + MidT2Month + MidT3Month + MidT4Month + MidT5Month + MidT6Month + MidT7Month +
				MidT8Month + MidT9Month + MidT10Month + MidT11Month + MidT12Month;

		/// <summary>
		/// Publishes SumNegativeT under the report name Mt.
		/// </summary>
		public double? Mt => _climateSettings.SumNegativeT;
	}
}
