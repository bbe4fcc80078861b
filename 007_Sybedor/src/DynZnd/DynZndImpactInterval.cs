namespace Sybedor.DynZnd
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Интересующий нас интервал DynZnd испытания
    /// </summary>
    public sealed class DynZndImpactInterval
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public DynZndImpactInterval()
        {
            // The list is never null; its setter is private, so callers fill it rather than
            // replace it.
            this.Measurements = new List<DynZndImpactMeasure>();
        }

        /// <summary>
        /// Номер ИГЭ
        /// </summary>
        public Guid IgeGroupGuid => this.Measurements.FirstOrDefault()?.IgeGuidGroup ?? Guid.Empty;

        /// <summary>
        /// Гуид точки динамического зондирования
        /// </summary>
        public Guid DynZndPointGuid { get; set; }

        /// <summary>
        /// Интересующие нас измерения
        /// </summary>
        public List<DynZndImpactMeasure> Measurements { get; private set; }

        /// <summary>
        /// Среднее по Pd
        /// </summary>
        public double AveragePdi => this.Measurements.Count == 0 ?
            0 :
            this.Measurements.Average(m => m.Pd).GetValueOrDefault();
    }
}
