namespace Sybedor.Projects.Climate
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    /// <summary>
    /// Климат объекта.
    /// </summary>
    public sealed class ClimateSettings
    {
        /// <summary>
        /// Город/регион.
        /// </summary>
        [XmlElement(ElementName = "City")]
        public string City { get; set; }

        /// <summary>
        /// Минимальная температура воздуха (Т), °С.
        /// </summary>
        [XmlElement(ElementName = "MinT")]
        public double? MinT { get; set; }

        /// <summary>
        /// Средняя амплитуда колебаний температуры воздуха (А) наиболее холодного периода года (Январь-Февраль), °С.
        /// </summary>
        [XmlElement(ElementName = "MidColdTAmp")]
        public double? MidColdTAmp { get; set; }

        /// <summary>
        /// Относительная влажность воздуха (f), % за холодный период года.
        /// </summary>
        [XmlElement(ElementName = "ColdHumidity")]
        public double? ColdHumidity { get; set; }

        /// <summary>
        /// t=+15°С относительная влажность воздуха (f), % за холодный период года
        /// </summary>
        [XmlElement(ElementName = "At15ColdHumidity")]
        public double? At15ColdHumidity { get; set; }

        /// <summary>
        /// Годовое количество осадков (Р), мм/год.
        /// </summary>
        [XmlElement(ElementName = "ColdRain")]
        public double? ColdRain { get; set; }

        /// <summary>
        /// Преобладающее направление ветра (D) в холодный период года.
        /// </summary>
        [XmlElement(ElementName = "ColdWind")]
        public WindDirection ColdWind { get; set; }

        /// <summary>
        /// Максимальная скорость ветра (v) (по средним многолетним данным за год), м/с.
        /// </summary>
        [XmlElement(ElementName = "MaxColdWindSpeed")]
        public double? MaxColdWindSpeed { get; set; }

        /// <summary>
        /// Средняя скорость ветра (v) за период со средней суточной температурой воздуха ≤ +8°С, м/с.
        /// </summary>
        [XmlElement(ElementName = "MidColdWindSpeed")]
        public double? MidColdWindSpeed { get; set; }

        /// <summary>
        /// Среднее атмосферное давление (В), кПа.
        /// </summary>
        [XmlElement(ElementName = "Bp")]
        public double? Bp { get; set; }

        /// <summary>
        /// Средняя температура воздуха (Т) за период со средней суточной температурой воздуха > +8°С, °С.
        /// </summary>
        [XmlElement(ElementName = "MidHotT")]
        public double? MidHotT { get; set; }

        /// <summary>
        /// Максимальная температура воздуха (Т), °С
        /// </summary>
        [XmlElement(ElementName = "MaxT")]
        public double? MaxT { get; set; }

        /// <summary>
        /// Максимальная среднемесячная амплитуда колебаний температуры воздуха (А) за год, по многолетним данным, °С
        /// </summary>
        [XmlElement(ElementName = "MidHotTAmp")]
        public double? MidHotTAmp { get; set; }

        /// <summary>
        /// Относительная влажность воздуха (f), % за тёплый период года.
        /// </summary>
        [XmlElement(ElementName = "HotHumidity")]
        public double? HotHumidity { get; set; }

        /// <summary>
        /// t=+15°С относительная влажность воздуха (f), % за Тёплый период года.
        /// </summary>
        [XmlElement(ElementName = "At15HotHumidity")]
        public double? At15HotHumidity { get; set; }

        /// <summary>
        /// Количество осадков (Р), мм которые выпадают за тёплый период года
        /// </summary>
        [XmlElement(ElementName = "HotRain")]
        public double? HotRain { get; set; }

        /// <summary>
        /// Максимальное количество осадков (Р), в мм за 1, 12, 24 часа.
        /// </summary>
        [XmlElement(ElementName = "MaxRain")]
        public double? MaxRain { get; set; }

        /// <summary>
        /// Преобладающее направление ветра (D) в тёплый период года.
        /// </summary>
        [XmlElement(ElementName = "HotWind")]
        public WindDirection HotWind { get; set; }

        /// <summary>
        /// Максимальная скорость ветра (v) в тёплый период года, м/с.
        /// </summary>
        [XmlElement(ElementName = "MaxHotWindSpeed")]
        public double? MaxHotWindSpeed { get; set; }

        /// <summary>
        /// Средняя температура воздуха (Т) за период со средней суточной температурой воздуха < +8°С, °С.
        /// </summary>
        [XmlElement(ElementName = "MidP")]
        public double? MidP { get; set; }

        /// <summary>
        /// Температура воздуха (Т1=98%), наиболее холодных суток, обеспеченностью 0,98, °С.
        /// </summary>
        [XmlElement(ElementName = "MaxColdDayT098")]
        public double? MaxColdDayT098 { get; set; }

        /// <summary>
        /// Температура воздуха, наиболее холодных суток (Т1=92%), обеспеченностью 0,92, °С.
        /// </summary>
        [XmlElement(ElementName = "MaxColdDayT092")]
        public double? MaxColdDayT092 { get; set; }

        /// <summary>
        /// Температура воздуха, наиболее холодной пятидневки (Т2=98%), обеспеченностью 0,98, °С.
        /// </summary>
        [XmlElement(ElementName = "MaxCold5DayT098")]
        public double? MaxCold5DayT098 { get; set; }

        /// <summary>
        /// обеспеченностью 0,92, °С (без градуса и %)
        /// </summary>
        [XmlElement(ElementName = "MaxCold5DayT092")]
        public double? MaxCold5DayT092 { get; set; }

        /// <summary>
        /// Температура воздуха, обеспеченностью 0,94, °С (без градуса и %)
        /// </summary>
        [XmlElement(ElementName = "ColdDayT094")]
        public double? ColdDayT094 { get; set; }

        /// <summary>
        /// Температура воздуха, наиболее жаркого периода года (Т3=98%), обеспеченностью 0,98, °С (без градуса и %)
        /// </summary>
        [XmlElement(ElementName = "MaxHotDayT098")]
        public double? MaxHotDayT098 { get; set; }

        /// <summary>
        /// Температура воздуха, наиболее жаркого периода года (Т3=95%), обеспеченностью 0,95, °С (без градуса и %)
        /// </summary>
        [XmlElement(ElementName = "MaxHotDayT095")]
        public double? MaxHotDayT095 { get; set; }

        /// <summary>
        /// Mean of items 0, 1 and 11, taken as the winter months of a 12-row monthly table. It is
        /// null when fewer than 12 rows exist, and also when any of those three T values is null,
        /// because nullable arithmetic propagates null. The property has no setter, so the
        /// serializer can write it but cannot read it back.
        /// </summary>
        [XmlElement(ElementName = "AverageWinterTemperature")]
        public double? AverageWinterTemperature =>
            ClimateTemperatureTable?.ClimateTemperatureTableItems != null && ClimateTemperatureTable.ClimateTemperatureTableItems.Count >= 12
                ? (ClimateTemperatureTable.ClimateTemperatureTableItems[0].T + ClimateTemperatureTable.ClimateTemperatureTableItems[1].T + ClimateTemperatureTable.ClimateTemperatureTableItems[11].T) / 3
                : null;

        [XmlElement(ElementName = "AreaHumidity")]
        public AreaHumidity AreaHumidity { get; set; }

        [XmlElement(ElementName = "YearlyAverageTemperature")]
        public double? YearlyAverageTemperature { get; set; }

        [XmlElement(ElementName = "WinterHeightSnowCover")]
        public double? WinterHeightSnowCover { get; set; }

        [XmlElement(ElementName = "WinterDensitySnowCover")]
        public double? WinterDensitySnowCover { get; set; }

        [XmlElement(ElementName = "NormDepthSeasonThawing")]
        public double? NormDepthSeasonThawing { get; set; }

        /// <summary>
        /// Reading this never yields null: it creates and stores an empty table in
        /// ClimateTemperatureTableData. Code that needs to know whether a table was actually loaded
        /// should check ClimateTemperatureTableData instead.
        /// </summary>
        [XmlIgnore]
        public ClimateTemperatureTable ClimateTemperatureTable
        {
            get => ClimateTemperatureTableData ??= new ClimateTemperatureTable();
            set => ClimateTemperatureTableData = value;
        }

        /// <summary>
        /// Mean of only the months whose T is below zero; months with null T are skipped. For T
        /// values -10, -6, 3 and null the result is -8.
        /// </summary>
        [XmlIgnore]
        public double? MidNegativeT
        {
            get
            {
                // A table that exists but has no items gives null here, not zero.
                if (ClimateTemperatureTable?.ClimateTemperatureTableItems != null && ClimateTemperatureTable.ClimateTemperatureTableItems.Count > 0)
                {
                    var count = 0;
                    var t = 0d;
                    foreach (var item in ClimateTemperatureTable.ClimateTemperatureTableItems)
                    {
                        if (item.T != null && item.T < 0)
                        {
                            t += item.T.Value;
                            count++;
                        }
                    }

                    // When no month is negative, count stays 0 and 0d/0 is NaN in floating point,
                    // so the NaN is mapped to null instead of being returned.
                    if (double.IsNaN(t / count))
                    {
                        return null;
                    }

                    return t / count;
                }

                return null;
            }
        }

        /// <summary>
        /// Absolute sum of the negative monthly T values, for example -10 and -6 give 16. Unlike
        /// MidNegativeT, a non-empty table with no negative month gives 0, not null.
        /// </summary>
        [XmlIgnore]
        public double? SumNegativeT =>
            ClimateTemperatureTable?.ClimateTemperatureTableItems != null && ClimateTemperatureTable.ClimateTemperatureTableItems.Count > 0
            ? System.Math.Abs(ClimateTemperatureTable.ClimateTemperatureTableItems.Where(item => item.T != null && item.T < 0).Sum(item => item.T.Value))
            : null;

        /// <summary>
        /// This mirrors MidNegativeT for months above zero. A month at exactly 0 counts toward
        /// neither mean.
        /// </summary>
        [XmlIgnore]
        public double? MidPositiveT
        {
            get
            {
                if (ClimateTemperatureTable?.ClimateTemperatureTableItems != null && ClimateTemperatureTable.ClimateTemperatureTableItems.Count > 0)
                {
                    var count = 0;
                    var t = 0d;
                    foreach (var item in ClimateTemperatureTable.ClimateTemperatureTableItems)
                    {
                        if (item.T != null && item.T > 0)
                        {
                            t += item.T.Value;
                            count++;
                        }
                    }

                    if (double.IsNaN(t / count))
                    {
                        return null;
                    }

                    return t / count;
                }

                return null;
            }
        }

        /// <summary>
        /// Hours in the months with negative T. The row position is used as the month number, so
        /// row 1 is January, and the current year's calendar is used: February gives 672 hours, or
        /// 696 in a leap year.
        /// </summary>
        [XmlIgnore]
        public double? PeriodNegativeT
        {
            get
            {
                if (ClimateTemperatureTable?.ClimateTemperatureTableItems != null && ClimateTemperatureTable.ClimateTemperatureTableItems.Count > 0)
                {
                    var j = 0;
                    var t = 0d;
                    foreach (var item in ClimateTemperatureTable.ClimateTemperatureTableItems)
                    {
                        // j runs from 1 upward, and DaysInMonth throws ArgumentOutOfRangeException
                        // once j exceeds 12. The table must therefore hold at most 12 rows.
                        j++;
                        if (item.T != null && item.T < 0)
                        {
                            t += (System.DateTime.DaysInMonth(System.DateTime.Now.Year, j) * 24);
                        }
                    }

                    // A non-empty table with no negative month returns 0, not null.
                    return t;
                }

                return null;
            }
        }

        /// <summary>
        /// This mirrors PeriodNegativeT for months above zero. The same 12-row limit and
        /// current-year dependence apply.
        /// </summary>
        [XmlIgnore]
        public double? PeriodPositiveT
        {
            get
            {
                if (ClimateTemperatureTable?.ClimateTemperatureTableItems != null && ClimateTemperatureTable.ClimateTemperatureTableItems.Count > 0)
                {
                    var j = 0;
                    var t = 0d;
                    foreach (var item in ClimateTemperatureTable.ClimateTemperatureTableItems)
                    {
                        j++;
                        if (item.T != null && item.T > 0)
                        {
                            t += (System.DateTime.DaysInMonth(System.DateTime.Now.Year, j) * 24);
                        }
                    }

                    return t;
                }

                return null;
            }
        }

        /// <summary>
        /// This is the serialized backing field for ClimateTemperatureTable. It stays null until
        /// either the XML supplies it or the wrapper getter is first read.
        /// </summary>
        [XmlElement(ElementName = "ClimateTemperatureTable")]
        public ClimateTemperatureTable ClimateTemperatureTableData { get; set; }

        /// <summary>
        /// Reading this never yields null, because it creates an empty table on first access.
        /// ColdTemperatureTableData holds the serialized value.
        /// </summary>
        [XmlIgnore]
        public ColdTemperatureTable ColdTemperatureTable
        {
            get => ColdTemperatureTableData ??= new ColdTemperatureTable();
            set => ColdTemperatureTableData = value;
        }

        [XmlElement(ElementName = "ColdTemperatureTable")]
        public ColdTemperatureTable ColdTemperatureTableData { get; set; }
    }

    public sealed class ClimateTemperatureTable
    {
        /// <summary>
        /// The XML element names are spelled "Telperature". Existing files use these names, so
        /// renaming them would stop older data from loading.
        /// </summary>
        [XmlArray("ClimateTelperatureTableItems")]
        [XmlArrayItem("ClimateTelperatureTableItem")]
        public List<ClimateTemperatureTableItem> ClimateTemperatureTableItems { get; set; }
    }

    public sealed class ClimateTemperatureTableItem
    {
        [XmlElement(ElementName = "Month")]
        public string Month;

        [XmlElement(ElementName = "T")]
        public double? T;

        [XmlElement(ElementName = "P")]
        public double? P;
    }

    public sealed class ColdTemperatureTable
    {
        /// <summary>
        /// The same "Telperature" element spelling is used here and must stay as it is for existing
        /// files to load.
        /// </summary>
        [XmlArray("ColdTelperatureTableItems")]
        [XmlArrayItem("ColdTelperatureTableItem")]

        public List<ColdTemperatureTableItem> ColdTemperatureTableItems { get; set; }
    }

    public sealed class ColdTemperatureTableItem
    {
        [XmlElement(ElementName = "TLess")]
        public string TLess;

        [XmlElement(ElementName = "Duration")]
        public int? Duration;

        [XmlElement(ElementName = "T")]
        public double? T;
    }
}
