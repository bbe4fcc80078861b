using JetBrains.Annotations;

namespace Reports.Models.ProbePassport
{


    /// <summary>
    /// Класс, отражающий параметры таблицы в паспорте
    /// </summary>
    [UsedByReports]
    public sealed class CompressionInfo
    {
        /// <summary>
        /// Дата выполнения
        /// </summary>
        public string ExecutionDate { get; set; }

        /// <summary>
        /// Р
        /// </summary>
        public double P { get; set; }

        /// <summary>
        /// Напряжение
        /// </summary>
        public double? Sigma { get; set; }

        /// <summary>
        /// Водонасыщенное напряжение
        /// </summary>
        public double? SigmaW { get; set; }

        /// <summary>
        /// Модуль общей деформации
        /// </summary>
        public double? E { get; set; }

        /// <summary>
        /// Водонастыщенный Модуль общей деформации
        /// </summary>
        public double? Ew { get; set; }

        /// <summary>
        /// Коэфициент сжатия
        /// </summary>
        public double? EkMk { get; set; }

        /// <summary>
        /// Водонастыщеный коэфициент сжатия
        /// </summary>
        public double? EkMkW { get; set; }

        /// <summary>
        /// Модуль деформации
        /// </summary>
        public double? Edef { get; set; }

        /// <summary>
        /// Водонасыщенный модуль деформации
        /// </summary>
        public double? EdefW { get; set; }

        /// <summary>
        /// Дельта
        /// </summary>
        public double? Delta { get; set; }

        /// <summary>
        /// Напряжение для графика
        /// </summary>
        public double? ChartSigma { get; set; }

        /// <summary>
        /// Водонасыщенное Напряжение для графика
        /// </summary>
        public double? ChartSigmaW { get; set; }

        /// <summary>
        /// Дельта для графика
        /// </summary>
        public double? ChartDelta { get; set; }

        /// <summary>
        ///  N%AVERAGE
        /// </summary>
        public double? NAverage { get; set; }

        /// <summary>
        /// N%av w
        /// </summary>
        public double? NAverageW { get; set; }
        
        /// <summary>
        /// Коэфициент усадки
        /// </summary>
        public double? ShrinkageKoef { get; set; }
        
        /// <summary>
        /// Водонасыщенный коэф усадки
        /// </summary>
        public double? ShrinkageKoefW { get; set; }

        /// <summary>
        /// Номер данных в таблице
        /// </summary>
        public int TableDataId { get; set; }
    }

}
