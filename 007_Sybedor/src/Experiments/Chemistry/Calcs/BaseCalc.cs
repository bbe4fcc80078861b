/*
 * Root of the chemistry calcs: each subclass supplies CalcResults, and all share an optional probe
 * volume whose XML output a subclass can switch off by setting NeedSerializeProbeVol to false.
 */
namespace Sybedor.Experiments.Chemistry.Calcs
{
    using global::System;
    using global::System.Dynamic;
    using global::System.Xml;
    using global::System.Xml.Serialization;

    using JetBrains.Annotations;

    public abstract class BaseCalc
    {
        [XmlElement(ElementName = "ProbeVol")]
        private double? _probeVol;

        public abstract void CalcResults();

        public const string Undefined = "Не определено";
        public const string ResultElementName = "Result";

        public virtual double? ProbeVol
        {
            get => _probeVol;
            set => _probeVol = value;
        }

        /// <summary>
        /// XmlSerializer calls ShouldSerializeProbeVol by naming convention, and a false return
        /// omits ProbeVol from the output.
        /// </summary>
        [UsedImplicitly]
        public bool ShouldSerializeProbeVol() => NeedSerializeProbeVol;

        protected bool NeedSerializeProbeVol = true;
    }
}
