/*
 * Computes Wadm values for a linked soil probe at six factors from 1 down to 0.9, and keeps each
 * as a flagged result serialized with the experiment. The probe must be attached through
 * SetProbeLink, because both inputs come from it: the optimal moisture and a soil group picked
 * from its classification and grading. Each CalcWadm method passes that group, its factor and the
 * moisture to Calc.Wadm. The result properties create their stored objects on first access, and
 * OnDataChanged points existing results back at this experiment whenever the data object changes.
 */
using System.Xml.Serialization;
using Sybedor.Calculates;
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;
using Sybedor.Calculates.SoilClassification.Types;
using Sybedor.Probes;

namespace Sybedor.Experiments.GranAnalysis.Wadm
{
    public sealed class WadmExperiment: BaseExperiment<WadmExperiment.WadmExperimentData>
    {
        /// <summary>
        /// Results that arrive with new data are pointed back at this experiment as their flag
        /// holder. Null ones are left for the getters below to create.
        /// </summary>
        protected override void OnDataChanged()
        {
            if (Data.Wadm100 != null) Data.Wadm100.FlagHolder = this;
            if (Data.Wadm098 != null) Data.Wadm098.FlagHolder = this;
            if (Data.Wadm096 != null) Data.Wadm096.FlagHolder = this;
            if (Data.Wadm095 != null) Data.Wadm095.FlagHolder = this;
            if (Data.Wadm093 != null) Data.Wadm093.FlagHolder = this;
            if (Data.Wadm090 != null) Data.Wadm090.FlagHolder = this;
        }
        
        /// <summary>
        /// Each getter returns the stored result or, when that is null, creates one tied to this
        /// experiment and stores it in Data. Later calls therefore return the same object, and that
        /// object is serialized.
        /// </summary>
        public ExpResultWithFlag<double?> Wadm100 => Data.Wadm100 ?? (Data.Wadm100 = ExpResultWithFlag<double?>.Create(this));
        public ExpResultWithFlag<double?> Wadm098 => Data.Wadm098 ?? (Data.Wadm098 = ExpResultWithFlag<double?>.Create(this));
        public ExpResultWithFlag<double?> Wadm096 => Data.Wadm096 ?? (Data.Wadm096 = ExpResultWithFlag<double?>.Create(this));
        public ExpResultWithFlag<double?> Wadm095 => Data.Wadm095 ?? (Data.Wadm095 = ExpResultWithFlag<double?>.Create(this));
        public ExpResultWithFlag<double?> Wadm093 => Data.Wadm093 ?? (Data.Wadm093 = ExpResultWithFlag<double?>.Create(this));
        public ExpResultWithFlag<double?> Wadm090 => Data.Wadm090 ?? (Data.Wadm090 = ExpResultWithFlag<double?>.Create(this));
       
        /// <summary>
        /// Null when no probe is linked or it has no optimal moisture; otherwise the optimal
        /// moisture's Value.
        /// </summary>
        public double? Wopt => Probe?.MaxDensityWet?.OptimalWet == null ? (double?)null : Probe.MaxDensityWet.OptimalWet.Value;

        public enum B12SoilType
        {
            None,
            Sand,
            SandyLoam,
            SandyLoam005To2OrLoam,
            LoamIpOrClay
        }

        /// <summary>
        /// Checks run in order and the first match wins. No classification gives None, and any
        /// sand-by-grade type gives Sand; sandy loam, loam and clay are then grouped as below.
        /// </summary>
        private B12SoilType SoilTableB12Type
        {
            get
            {
                if (Probe?.ClassificationHolder?.SoilClassification == null)
                {
                    return B12SoilType.None;
                }
                if ((Probe.ClassificationHolder.SoilClassification.GetProperty<SandByGrade>()?.Type ?? SandByGrade.Properties.None) != SandByGrade.Properties.None)
                {
                    return B12SoilType.Sand;
                }
                // A sandy loam whose DiameterFrom005To2 is below 20 goes to SandyLoam005To2OrLoam.
                // Without Gran data, or with 20 or more, it drops to plain SandyLoam.
                if (Probe.Gran != null && Probe.Gran.DiameterFrom005To2 <20)
                {
                    if (Probe.ClassificationHolder.SoilClassification.GetDispersiveType() == DispersiveSoil.Types.SandyLoam)
                    {
                        return B12SoilType.SandyLoam005To2OrLoam;
                    }
                }
                if (Probe.ClassificationHolder.SoilClassification.GetDispersiveType() == DispersiveSoil.Types.SandyLoam)
                {
                    return B12SoilType.SandyLoam;
                }
                if (Probe.ClassificationHolder.SoilClassification.GetDispersiveType() == DispersiveSoil.Types.Loam)
                {
                    // Loam with Ip above 0.12 joins clay in LoamIpOrClay. For example, Ip 0.15
                    // gives LoamIpOrClay, while Ip 0.10 falls through to SandyLoam005To2OrLoam.
                    if (Probe.Ip > 0.12)
                    {
                        return B12SoilType.LoamIpOrClay;
                    }
                }
                if (Probe.ClassificationHolder.SoilClassification.GetDispersiveType() == DispersiveSoil.Types.Loam)
                {
                    return B12SoilType.SandyLoam005To2OrLoam;
                }
                if (Probe.ClassificationHolder.SoilClassification.GetDispersiveType() == DispersiveSoil.Types.Clay)
                {
                    return B12SoilType.LoamIpOrClay;
                }
                // Any other dispersive type yields None.
                return B12SoilType.None;
            }
        }

        /// <summary>
        /// The six methods differ only in the factor passed: 1, 0.98, 0.96, 0.95, 0.93 or 0.9. Each
        /// one rereads the soil group and Wopt, so its result follows the probe's current state.
        /// </summary>
        public double? CalcWadm100()
        {
            return Calc.Wadm(SoilTableB12Type, 1, Wopt);
        }

        public double? CalcWadm098()
        {
            return Calc.Wadm(SoilTableB12Type, 0.98, Wopt);
        }

        public double? CalcWadm096()
        {
            return Calc.Wadm(SoilTableB12Type, 0.96, Wopt);
        }

        public double? CalcWadm095()
        {
            return Calc.Wadm(SoilTableB12Type, 0.95, Wopt);
        }

        public double? CalcWadm093()
        {
            return Calc.Wadm(SoilTableB12Type, 0.93, Wopt);
        }

        public double? CalcWadm090()
        {
            return Calc.Wadm(SoilTableB12Type, 0.9, Wopt);
        }

        /// <summary>
        /// Probe is not part of WadmExperimentData, so it has to be linked again after loading.
        /// Until then the soil group is None and Wopt is null.
        /// </summary>
        public SoilProbe Probe { get; private set; }

        public void SetProbeLink(SoilProbe parentProbe)
        {
            Probe = parentProbe;
        }

        /// <summary>
        /// Serialized payload. Each result is an optional XML element named after its property, and
        /// a missing one stays null until its getter runs.
        /// </summary>
        public sealed class WadmExperimentData : BaseExperimentData
        {
            [XmlElement(ElementName = "Wadm100")]
            public ExpResultWithFlag<double?> Wadm100 { get; set; }
            [XmlElement(ElementName = "Wadm098")]
            public ExpResultWithFlag<double?> Wadm098 { get; set; }
            [XmlElement(ElementName = "Wadm096")]
            public ExpResultWithFlag<double?> Wadm096 { get; set; }
            [XmlElement(ElementName = "Wadm095")]
            public ExpResultWithFlag<double?> Wadm095 { get; set; }
            [XmlElement(ElementName = "Wadm093")]
            public ExpResultWithFlag<double?> Wadm093 { get; set; }
            [XmlElement(ElementName = "Wadm090")]
            public ExpResultWithFlag<double?> Wadm090 { get; set; }
        }
    }
}
