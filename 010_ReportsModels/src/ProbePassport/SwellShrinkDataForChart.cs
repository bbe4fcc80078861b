namespace Reports.Models.ProbePassport
{
    /// <summary>
    /// Модель данных для таблицы с данными необходимыми для графиков набухания и усадки
    /// </summary>
    public sealed class SwellShrinkDataForChart
    {
        /// <summary>
        /// Калиброванная нагрузка (Р) для зоны набухания
        /// </summary>
        public double? SwellPmax { get; set; }

        /// <summary>
        /// Варцакающее за цикл заморозки - отгаивания набухание (Еsw - o) для зоны набухания
        /// </summary>
        public double? SwellEswoMax { get; set; }

        /// <summary>
        /// Минимальное значение SwellEswoMax
        /// </summary>
        public double? SwellEswoMin { get; set; }

        /// <summary>
        /// Варцакающее за цикл увлажнения - замораживания усадка (Еsh - w) для зоны усадки
        /// </summary>
        public double? ShrinkWmax { get; set; }

        /// <summary>
        /// Объём замерзшего грунта (V) для большей зоны усадки
        /// </summary>
        public double? ShrinkVmax { get; set; }
    }
}
