namespace Sybedor.Experiments.Chemistry.Calcs.Aggressiveness
{
    using System.Xml.Serialization;

    /// <summary>
    /// Базовый класс агрессивности
    /// </summary>
    public abstract class BaseAggr<T>
    {
        /// <summary>
        /// Входные данные
        /// </summary>
        [XmlIgnore]
        public T Inputs { protected get; set; }
    }
}
