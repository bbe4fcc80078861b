using JetBrains.Annotations;

namespace Reports.Models.HoleCatalog
{
    /// <summary>
    /// One row per soil layer. The Depth fields hold the range of the layer bottom as depths and
    /// the Top fields the range of its top. The Otm variants hold the same ranges as levels.
    /// Thickness holds the range of layer thickness. All ranges are taken from IgeStatistics over
    /// the project holes. GeoIndex and GeoAge are plain text converted from stored RTF.
    /// </summary>
    [UsedByReports]
    sealed class IgeSpreadInfo
    {
        /// <summary>
        /// Номер по порядку
        /// </summary>
        public int? OrderNum { get; set; }
        /// <summary>
        /// Номер слоя
        /// </summary>
        public string IgeNum { get; set; }
        /// <summary>
        /// Геологический индекс
        /// </summary>
        public string GeoIndex { get; set; }

        /// <summary>
        /// Геологический индекс в картинке
        /// </summary>
        public byte[] GeoIndexImg { get; set; }
        /// <summary>
        /// Возраст
        /// </summary>
        public string GeoAge { get; set; }
        /// <summary>
        /// Возраст в картинке
        /// </summary>
        public byte[] GeoAgeImg { get; set; }
        /// <summary>
        /// Номера скважин
        /// </summary>
        public string HolesName { get; set; }
        /// <summary>
        /// Мин глубины
        /// </summary>
        public double? DepthMin { get; set; }
        /// <summary>
        /// Макс глубины
        /// </summary>
        public double? DepthMax { get; set; }
        /// <summary>
        /// Мин кровли
        /// </summary>
        public double? TopMin { get; set; }
        /// <summary>
        /// Макс кровли
        /// </summary>
        public double? TopMax { get; set; }
        /// <summary>
        /// Мин глубины из отметок
        /// </summary>
        public double? OtmDepthMin { get; set; }
        /// <summary>
        /// Макс глубины из отметок
        /// </summary>
        public double? OtmDepthMax { get; set; }
        /// <summary>
        /// Мин кровли из отметок
        /// </summary>
        public double? OtmTopMin { get; set; }
        /// <summary>
        /// Макс кровли из отметок
        /// </summary>
        public double? OtmTopMax { get; set; }
        /// <summary>
        /// Мин толщины
        /// </summary>
        public double? ThicknessMin { get; set; }
        /// <summary>
        /// Макс толщины
        /// </summary>
        public double? ThicknessMax { get; set; }
        /// <summary>
        /// Номер гесн
        /// </summary>
        public string NumberGesn { get; set; }
        /// <summary>
        /// Консистенция
        /// </summary>
        public string Consistence { get; set; }
        /// <summary>
        /// Классификатор
        /// </summary>
        public string Classification { get; set; }
        /// <summary>
        /// Описание
        /// </summary>
        public string Description { get; set; }
    }
}
