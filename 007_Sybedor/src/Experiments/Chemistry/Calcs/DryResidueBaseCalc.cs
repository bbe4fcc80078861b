/*
 * Single-result calc whose result is a plain nullable number rather than a ChemistryResult. It
 * stores the cup used, written in the Cups XML namespace, and the cup weight with residue.
 */
namespace Sybedor.Experiments.Chemistry.Calcs
{
    using global::System;
    using global::System.Linq;
    using global::System.Xml.Serialization;

    using Sybedor.LabDevices;
    using static Sybedor.LabDevices.Cup.CupTare;

    public abstract class DryResidueBaseCalc : SingleResultCalc<double?, IManualInput>, IDeviceHolder<CupData>
    {
        [XmlElement(ElementName = "CupData", Namespace = "Cups")]
        public CupData DeviceData { get; set; }

        [XmlElement(ElementName = "CupWeightWithResidue")]
        public double? CupWeightWithResidue { get; set; }
    }
}
