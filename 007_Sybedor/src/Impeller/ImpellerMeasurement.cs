using System;
using System.Xml.Serialization;
using Sybedor.Calculates.SoilClassification;
using DispersiveSoilTypes = Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types;

namespace Sybedor.Impeller
{
    /// <summary>
    /// One vane (impeller) reading at a depth: the device readings at the peak (max), steady
    /// (stdy) and zero (0) states, the torques they give through the device constant
    /// (M = N·c), the shear strengths through the vane constant (τ = M / K) and what follows
    /// from them.
    /// </summary>
    public sealed class ImpellerMeasurement
    {
        private ImpellerMeasurementCollection _parent;

        [XmlIgnore]
        public ImpellerMeasurementCollection Parent => _parent;

        public double Depth { get; set; }

        public double? Nmax { get; set; }
        public double? Nstdy { get; set; }
        public double? N0 { get; set; }

        public double? Mmax { get; set; }
        public double? Mstdy { get; set; }
        public double? M0 { get; set; }

        public double? Taumax { get; set; }
        public double? Taustdy { get; set; }

        /// <summary>
        /// Sensitivity to the loss of structure: peak over steady shear strength.
        /// </summary>
        public double? Pstr { get; set; }

        public string Strength { get; set; }

        [XmlIgnore]
        public Tuple<int, string, string> PeatType { get; private set; }

        [XmlIgnore]
        public Tuple<int, string, string> PeatType1 { get; private set; }

        public void SetParentCollection(ImpellerMeasurementCollection parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// Moves the reading to a depth no other reading of its collection holds.
        /// </summary>
        public bool TrySetDepth(double value)
        {
            if (_parent != null && !_parent.CanSetDepth(this, value))
                return false;
            Depth = value;
            _parent?.Sort();
            return true;
        }

        public void CalcMmax(double? n, double? deviceConstant) => Mmax = n * deviceConstant;

        public void CalcMstdy(double? n, double? deviceConstant) => Mstdy = n * deviceConstant;

        public void CalcM0(double? n, double? deviceConstant) => M0 = n * deviceConstant;

        public void CalcTaumax(double? m, double? impellerConstant) => Taumax = Tau(m, impellerConstant);

        public void CalcTaustdy(double? m, double? impellerConstant) => Taustdy = Tau(m, impellerConstant);

        public void CalcPstr() => Pstr = Taustdy is { } steady && steady > 0 ? Taumax / steady : null;

        public void CalcStrength() => Strength = CalcStrength(Pstr);

        public void CalcPeatType() => PeatType = CalcPeatType(Classification, Taumax);

        public void CalcPeatType1() => PeatType1 = CalcPeatType1(Classification, Taumax, Nmax);

        /// <summary>
        /// Sensitivity class of the soil by Pstr (Rosenqvist's scale).
        /// </summary>
        public static string CalcStrength(double? pstr)
        {
            if (pstr == null)
                return null;
            if (pstr < 1) return "нечувствительный";
            if (pstr < 2) return "слабочувствительный";
            if (pstr < 4) return "среднечувствительный";
            if (pstr < 8) return "очень чувствительный";
            if (pstr < 16) return "слабоплывучий";
            if (pstr < 32) return "среднеплывучий";
            if (pstr < 64) return "очень плывучий";
            return "чрезвычайно плывучий";
        }

        /// <summary>
        /// Type of peat by its peak vane shear strength, MPa: I — stable consistence
        /// (τ ≥ 0.01), II — unstable (0.005 ≤ τ &lt; 0.01), III — flowing (τ &lt; 0.005).
        /// Only for a peat.
        /// </summary>
        public static Tuple<int, string, string> CalcPeatType(SoilClassificationObj classification, double? taumax)
        {
            if (taumax == null || classification == null || !classification.IsType(DispersiveSoilTypes.Peat))
                return null;
            if (taumax >= 0.01)
                return Tuple.Create(1, "I", "торф устойчивой консистенции");
            if (taumax >= 0.005)
                return Tuple.Create(2, "II", "торф неустойчивой консистенции");
            return Tuple.Create(3, "III", "торф текучей консистенции");
        }

        /// <summary>
        /// The same type, given only where the peak reading it comes from was taken.
        /// </summary>
        public static Tuple<int, string, string> CalcPeatType1(SoilClassificationObj classification, double? taumax, double? nmax)
        {
            return nmax == null ? null : CalcPeatType(classification, taumax);
        }

        private SoilClassificationObj Classification => Iges.IgeFinder.Ige(this)?.Classification;

        private static double? Tau(double? m, double? impellerConstant)
        {
            return impellerConstant is { } k && k > 0 ? m / k : null;
        }
    }
}
