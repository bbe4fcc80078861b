using System;
using System.Xml.Serialization;

namespace Sybedor.Experiments.Physical.Ps
{
    public enum PsMethodType
    {
        /// <summary>
        /// Не используется
        /// </summary>
        [XmlEnum("None")]
        [Obsolete("для совместимости со старыми XML'ками")]
        None = 0,
        /// <summary>
        /// Сухой метод
        /// </summary>
        [XmlEnum("Dry")]
        Dry,
        /// <summary>
        /// Мокрый метод
        /// </summary>
        [XmlEnum("Wet")]
        Wet,
    }
}
