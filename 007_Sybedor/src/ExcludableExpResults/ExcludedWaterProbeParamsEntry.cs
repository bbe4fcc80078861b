namespace Sybedor.ExcludableExpResults
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using global::Common.Data;
    using JetBrains.Annotations;

    /// <summary>
    /// Запись о пробе, исключённой из эксперимента
    /// </summary>
    public sealed class ExcludedWaterProbeParamsEntry
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public ExcludedWaterProbeParamsEntry()
        {
            // The set is created here so a new entry never has a null collection.
            this.ExcludedResults = new HashSet<WaterProbeParams>();
        }

        /// <summary>
        /// Исключить ли всю пробу полностью?
        /// </summary>
        [XmlElement(ElementName = "IsWholeProbeExcluded")]
        public bool IsWholeProbeExcluded { get; set; }

        /// <summary>
        /// Исключённые параметры.
        /// </summary>
        [XmlArray(ElementName = "ExcludedResults")]
        [XmlArrayItem(ElementName = "ExcludedResult")]
        public HashSet<WaterProbeParams> ExcludedResults { get; set; }

        /// <summary>
        /// Сериализуем, только если там что-то есть.
        /// </summary>
        /// <returns>Результат</returns>
        [UsedImplicitly]
        public bool ShouldSerializeExcludedResults()
        {
            // An empty set is left out of the XML, so a reloaded entry keeps the constructor's
            // empty set.
            return this.ExcludedResults.Count != 0;
        }
    }
}
