/*
 * Turns one soil probe and its chemistry results into a single XML element through
 * DataContractSerializer attributes placed on read-only computed properties. The constructor
 * stores the probe in the base class's DataObject and keeps a humidity string supplied by the
 * caller. The serializer calls each getter in turn, and each returns a string, or null when the
 * source data is missing. Because EmitDefaultValue is false, a null getter produces no element at
 * all. Measured ion values go out in three units each, and ratings from the aggressiveness
 * calculators are dropped when they equal the marker text held in Undefined.
 */
using System;
using System.Runtime.Serialization;
using Sybedor.Experiments.Chemistry.Calcs.Soil.Salinization;
using XmlInteroperation.XmlAdapters.Common;

namespace XmlInteroperation.XmlAdapters.DocxReports.Probes
{
    /// <summary>
    /// Name "Probe" with an empty namespace makes the output element Probe with no XML namespace,
    /// whatever the class is called. Data members without an Order are written in alphabetical
    /// order of their Name values, so the element order in the XML is not the declaration order
    /// below.
    /// </summary>
    [DataContract(Name = "Probe", Namespace = "")]
    internal sealed class SoilPassportXmlAdapter : DataObjectXmlAdapter<Sybedor.Probes.SoilProbe>
    {

        /// <summary>
        /// Humidity text comes from the caller rather than from the probe; it is stored as given
        /// and only screened for blank text when the Humidity getter reads it.
        /// </summary>
        private string areaHumidity;

        /// <summary>
        /// The aggressiveness getters compare their result with this exact string using ==, an
        /// ordinal, case-sensitive comparison, and turn a match into null so that no element is
        /// written for it.
        /// </summary>
        private string Undefined = "Не определено";

        /// <summary>
        /// The probe must not be null, because every getter except Humidity dereferences DataObject
        /// without a check.
        /// </summary>
        public SoilPassportXmlAdapter(
            Sybedor.Probes.SoilProbe probe,
            string AreaHumidity
            )
        {
            // Getters read the probe each time they are called instead of copying values here, so
            // changes made to the probe after construction still appear when the adapter is
            // serialized.
            DataObject = probe;
            areaHumidity = AreaHumidity;
        }

        /// <summary>
        /// Every data member here has an empty setter. DataContractSerializer needs a set accessor
        /// on a DataMember property, and the empty body discards any value supplied on
        /// deserialization. Private properties are serialized exactly like public ones.
        /// </summary>
        [DataMember(Name = "LabNumber", EmitDefaultValue = false)]
        private string LabNumber
        {
            // Name is written unchanged, and a null name leaves out the LabNumber element.
            get { return DataObject.Name; }
            set { }
        }

        [DataMember(Name = "IgeName", EmitDefaultValue = false)]
        private string IgeName
        {
            // The null-conditional yields null when the probe has no Ige, so the element is
            // omitted instead of throwing.
            get { return DataObject.Ige?.Name; }
            set { }
        }

        [DataMember(Name = "HoleName", EmitDefaultValue = false)]
        public string HoleName
        {
            get { return DataObject.Hole?.Name; }
            set { }
        }

        [DataMember(Name = "Depth", EmitDefaultValue = false)]
        private string Depth
        {
            // Only Depth itself is null-checked; InterfaceDepth is already a string and goes out
            // unchanged.
            get { return DataObject.Depth?.InterfaceDepth; }
            set { }
        }

        [DataMember(Name = "ExecutionDate", EmitDefaultValue = false)]
        private string ExtractDate
        {
            // Format "d" is the short date pattern of the current culture, so the same date prints
            // differently under different thread cultures. The result is null when there is no
            // chemistry or no execution date.
            get { return DataObject.Chemistry?.ExecutionDate?.ToString("d"); }
            set { }
        }

        [DataMember(Name = "Humidity", EmitDefaultValue = false)]
        private string Humidity
        {
            // Null, empty or whitespace-only humidity becomes null, so no empty Humidity element
            // is written. Other text passes through untrimmed, so " 12 " stays " 12 ".
            get { return String.IsNullOrWhiteSpace(areaHumidity) ? null : areaHumidity; }
            set { }
        }

        [DataMember(Name = "RatioSoilToWater", EmitDefaultValue = false)]
        private string RatioSoilToWater
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // Weight and volume are both taken from Hco3Co3.CommonParams, so the ratio
                    // depends on that object holding both values. If either is missing, the getter
                    // falls through to null.
                    double? dryGroundWeight = DataObject.Chemistry.Hco3Co3.CommonParams.DryGroundWeight;
                    double? extractVolume = DataObject.Chemistry.Hco3Co3.CommonParams.ExtractVolume;
                    if (dryGroundWeight.HasValue && extractVolume.HasValue)
                    {
                        // Both sides are divided by their common divisor to reduce the ratio. For
                        // example, 10 g and 50 ml give a divisor of 10 and print "1:5"; 20 and 100
                        // print the same "1:5". The numbers are converted to decimal so that
                        // decimal fractions reduce exactly, and are printed with default decimal
                        // formatting under the current culture. If both are zero, the element is
                        // omitted.
                        decimal weight = (decimal)dryGroundWeight.Value;
                        // Explicit double-to-decimal casts, like the one above, throw
                        // OverflowException for NaN, infinity or magnitudes outside decimal's
                        // range.
                        decimal volume = (decimal)extractVolume.Value;
                        // Worked decimal case: 2.5 and 12.5 give gcd(2.5, 12.5), then gcd(12.5,
                        // 2.5), then gcd(2.5, 0) = 2.5, printing "1:5". If only one side is zero,
                        // the other becomes the divisor, so 0 and 50 print "0:1" and 50 and 0
                        // print "1:0".
                        decimal GCD = gcd(weight, volume);
                        // gcd returns zero only when both inputs are zero. Returning null here
                        // keeps the division below from throwing DivideByZeroException.
                        if (GCD == 0)
                            return null;
                        // The sign follows the divisor: -10 and 50 reduce by -10 and print "1:-5".
                        return $"{weight / GCD}:{volume / GCD}";
                    }

                }
                // Reached when there is no chemistry or when either value is missing; null leaves
                // the element out.
                return null;
            }
            set { }
        }

        /// <summary>
        /// This is Euclid's algorithm applied to decimals using %, exact for decimal fractions.
        /// With whole-number inputs it behaves like the integer version, for example gcd(50, 10)
        /// gives gcd(10, 0), which is 10. When b is zero at the start, a is returned unchanged.
        /// </summary>
        private static decimal gcd(decimal a, decimal b)
        {
            // When a is zero and b is not, the first step swaps them, so gcd(0, 5) calls gcd(5, 0)
            // and returns 5. The % operator keeps the sign of its left operand, which is how a
            // negative input can carry through to the result.
            if (b != 0)
                return gcd(b, a % b);
            else
                return a;
        }

        /// <summary>
        /// Each measured ion is emitted three times, once for each unit passed to GetResultInUnit:
        /// Mg100g, MgEqv and Perc. The suffix of the element name matches the unit.
        /// </summary>
        [DataMember(Name = "HCO3_Mg100g", EmitDefaultValue = false)]
        private string HCO3_Mg100g
        {
            get
            {
                // Only Chemistry is null-guarded. When it is null, the whole chain short-circuits
                // to null and the element is omitted, but Hco3Co3, Hco3Result and its Value must
                // be present whenever Chemistry is.
                double? value = DataObject.Chemistry?.Hco3Co3.Hco3Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Mg100g);
                // Round is an extension on double? that yields the string written to XML, here
                // called with 2. The HasValue test returns null for a missing result instead of
                // passing it on.
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "HCO3_MgEqv", EmitDefaultValue = false)]
        private string HCO3_MgEqv
        {
            get
            {
                // This reads the same Hco3Result as HCO3_Mg100g, but requests the MgEqv unit; any
                // conversion happens inside GetResultInUnit.
                double? value = DataObject.Chemistry?.Hco3Co3.Hco3Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgEqv);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "HCO3_Perc", EmitDefaultValue = false)]
        private string HCO3_Perc
        {
            get
            {
                // The Perc unit is requested from the same Hco3Result, completing the triple for
                // this ion.
                double? value = DataObject.Chemistry?.Hco3Co3.Hco3Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Perc);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "CO3_Mg100g", EmitDefaultValue = false)]
        private string CO3_Mg100g
        {
            get
            {
                // CO3 values come from Co3Result on the same Hco3Co3 object as the HCO3 values, so
                // both groups depend on that one object being present.
                double? value = DataObject.Chemistry?.Hco3Co3.Co3Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Mg100g);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "CO3_MgEqv", EmitDefaultValue = false)]
        private string CO3_MgEqv
        {
            get
            {
                double? value = DataObject.Chemistry?.Hco3Co3.Co3Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgEqv);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "CO3_Perc", EmitDefaultValue = false)]
        private string CO3_Perc
        {
            get
            {
                double? value = DataObject.Chemistry?.Hco3Co3.Co3Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Perc);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "Cl_Mg100g", EmitDefaultValue = false)]
        private string Cl_Mg100g
        {
            get
            {
                // Cl, So42 and No3 each expose a single Result, whereas Hco3Co3 holds two; apart
                // from that the pattern is the same.
                double? value = DataObject.Chemistry?.Cl.Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Mg100g);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "Cl_MgEqv", EmitDefaultValue = false)]
        private string Cl_MgEqv
        {
            get
            {
                double? value = DataObject.Chemistry?.Cl.Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgEqv);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "Cl_Perc", EmitDefaultValue = false)]
        private string Cl_Perc
        {
            get
            {
                // The third Cl element, in the Perc unit.
                double? value = DataObject.Chemistry?.Cl.Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Perc);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "SO4_Mg100g", EmitDefaultValue = false)]
        private string SO4_Mg100g
        {
            get
            {
                // Element names use SO4 while the source member is So42. Consumers of the XML see
                // only the Name strings, so renaming a property does not change the output, but
                // changing a Name does.
                double? value = DataObject.Chemistry?.So42.Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Mg100g);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "SO4_MgEqv", EmitDefaultValue = false)]
        private string SO4_MgEqv
        {
            get
            {
                double? value = DataObject.Chemistry?.So42.Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgEqv);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "SO4_Perc", EmitDefaultValue = false)]
        private string SO4_Perc
        {
            get
            {
                // The third SO4 element, in the Perc unit.
                double? value = DataObject.Chemistry?.So42.Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Perc);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "NO3_Mg100g", EmitDefaultValue = false)]
        private string NO3_Mg100g
        {
            get
            {
                // NO3 follows the same three-unit pattern, reading No3.Result.
                double? value = DataObject.Chemistry?.No3.Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Mg100g);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "NO3_MgEqv", EmitDefaultValue = false)]
        private string NO3_MgEqv
        {
            get
            {
                double? value = DataObject.Chemistry?.No3.Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgEqv);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "NO3_Perc", EmitDefaultValue = false)]
        private string NO3_Perc
        {
            get
            {
                double? value = DataObject.Chemistry?.No3.Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Perc);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "AnSum_Mg100g", EmitDefaultValue = false)]
        private string AnSum_Mg100g
        {
            get
            {
                // The AnSum values are computed on each read by CalcAnSumInUnit for the requested
                // unit, not taken from a stored result. Each of the three elements therefore
                // triggers its own calculation.
                double? value = DataObject.Chemistry?.CalcAnSumInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Mg100g);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "AnSum_MgEqv", EmitDefaultValue = false)]
        private string AnSum_MgEqv
        {
            get
            {
                double? value = DataObject.Chemistry?.CalcAnSumInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgEqv);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "AnSum_Perc", EmitDefaultValue = false)]
        private string AnSum_Perc
        {
            get
            {
                // The Perc variant of the same calculation.
                double? value = DataObject.Chemistry?.CalcAnSumInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Perc);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "Ca_Mg100g", EmitDefaultValue = false)]
        private string Ca_Mg100g
        {
            get
            {
                // Ca and Mg come from two results of one Ca2Mg2 object, mirroring the Hco3Co3 pair
                // above.
                double? value = DataObject.Chemistry?.Ca2Mg2.Ca2Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Mg100g);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "Ca_MgEqv", EmitDefaultValue = false)]
        private string Ca_MgEqv
        {
            get
            {
                double? value = DataObject.Chemistry?.Ca2Mg2.Ca2Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgEqv);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "Ca_Perc", EmitDefaultValue = false)]
        private string Ca_Perc
        {
            get
            {
                double? value = DataObject.Chemistry?.Ca2Mg2.Ca2Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Perc);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "Mg_Mg100g", EmitDefaultValue = false)]
        private string Mg_Mg100g
        {
            get
            {
                // Mg uses Mg2Result of the same Ca2Mg2 object.
                double? value = DataObject.Chemistry?.Ca2Mg2.Mg2Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Mg100g);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "Mg_MgEqv", EmitDefaultValue = false)]
        private string Mg_MgEqv
        {
            get
            {
                double? value = DataObject.Chemistry?.Ca2Mg2.Mg2Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgEqv);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "Mg_Perc", EmitDefaultValue = false)]
        private string Mg_Perc
        {
            get
            {
                double? value = DataObject.Chemistry?.Ca2Mg2.Mg2Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Perc);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "Fe_Mg100g", EmitDefaultValue = false)]
        private string Fe_Mg100g
        {
            get
            {
                // Fe reads a single Result like Cl and No3.
                double? value = DataObject.Chemistry?.Fe.Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Mg100g);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "Fe_MgEqv", EmitDefaultValue = false)]
        private string Fe_MgEqv
        {
            get
            {
                double? value = DataObject.Chemistry?.Fe.Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgEqv);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "Fe_Perc", EmitDefaultValue = false)]
        private string Fe_Perc
        {
            get
            {
                double? value = DataObject.Chemistry?.Fe.Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Perc);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "NaK_Mg100g", EmitDefaultValue = false)]
        private string NaK_Mg100g
        {
            get
            {
                // NaKSum is read through Result.Value like the anions, whereas Na and K below are
                // read straight from their own Value members.
                double? value = DataObject.Chemistry?.NaKSum.Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Mg100g);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "NaK_MgEqv", EmitDefaultValue = false)]
        private string NaK_MgEqv
        {
            get
            {
                double? value = DataObject.Chemistry?.NaKSum.Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgEqv);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "NaK_Perc", EmitDefaultValue = false)]
        private string NaK_Perc
        {
            get
            {
                double? value = DataObject.Chemistry?.NaKSum.Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Perc);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "Na_Mg100g", EmitDefaultValue = false)]
        private string Na_Mg100g
        {
            get
            {
                // Na has no Result wrapper here; its Value is converted directly by
                // GetResultInUnit.
                double? value = DataObject.Chemistry?.Na.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Mg100g);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "Na_MgEqv", EmitDefaultValue = false)]
        private string Na_MgEqv
        {
            get
            {
                double? value = DataObject.Chemistry?.Na.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgEqv);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "Na_Perc", EmitDefaultValue = false)]
        private string Na_Perc
        {
            get
            {
                double? value = DataObject.Chemistry?.Na.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Perc);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "K_Mg100g", EmitDefaultValue = false)]
        private string K_Mg100g
        {
            get
            {
                // K is read the same way as Na, directly through Value.
                double? value = DataObject.Chemistry?.K.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Mg100g);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "K_MgEqv", EmitDefaultValue = false)]
        private string K_MgEqv
        {
            get
            {
                double? value = DataObject.Chemistry?.K.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgEqv);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "K_Perc", EmitDefaultValue = false)]
        private string K_Perc
        {
            get
            {
                double? value = DataObject.Chemistry?.K.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Perc);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "SumKat_Mg100g", EmitDefaultValue = false)]
        private string SumKat_Mg100g
        {
            get
            {
                // The SumKat values come from CalcKatSumInUnit, computed per read and per unit in
                // the same way as the AnSum values.
                double? value = DataObject.Chemistry?.CalcKatSumInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Mg100g);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "SumKat_MgEqv", EmitDefaultValue = false)]
        private string SumKat_MgEqv
        {
            get
            {
                double? value = DataObject.Chemistry?.CalcKatSumInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgEqv);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "SumKat_Perc", EmitDefaultValue = false)]
        private string SumKat_Perc
        {
            get
            {
                double? value = DataObject.Chemistry?.CalcKatSumInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Perc);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "SumIon_Perc", EmitDefaultValue = false)]
        private string SumIon_Perc
        {
            get
            {
                // The ion sum is emitted only in the Perc unit; there are no Mg100g or MgEqv
                // elements for it.
                double? value = DataObject.Chemistry?.CalcIonSumInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.Perc);
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "CurrDensity", EmitDefaultValue = false)]
        private string CurrDensity
        {
            get
            {
                // CurrDensity and ElResistance go out as single numbers with no unit conversion,
                // taken from their Value members.
                double? value = DataObject.Chemistry?.CurrDensity.Value;
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "ElResistance", EmitDefaultValue = false)]
        private string ElResistance
        {
            get
            {
                // This numeric value is separate from the ElResToSteel rating text written further
                // down.
                double? value = DataObject.Chemistry?.ElResistance.Value;
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "DryResidueCalced", EmitDefaultValue = false)]
        private string DryResidueCalced
        {
            get
            {
                // DryResidueCalced is a property read straight from the chemistry, while
                // DryResidue below comes from a Result. The two go out as separate elements.
                double? value = DataObject.Chemistry?.DryResidueCalced;
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "DryResidue", EmitDefaultValue = false)]
        private string DryResidue
        {
            get
            {
                // DryResidue is read through Result.Value like the ion results, and Gypsum below
                // follows the same path.
                double? value = DataObject.Chemistry?.DryResidue.Result.Value;
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "Gypsum", EmitDefaultValue = false)]
        private string Gypsum
        {
            get
            {
                double? value = DataObject.Chemistry?.Gypsum.Result.Value;
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "Ph", EmitDefaultValue = false)]
        private string Ph
        {
            get
            {
                // Ph is read from its Value member with no unit conversion.
                double? value = DataObject.Chemistry?.Ph.Value;
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "Humus", EmitDefaultValue = false)]
        private string Humus
        {
            get
            {
                // GetHumus is called on every read, so its work is repeated each time the adapter
                // is serialized.
                double? value = DataObject.Chemistry?.GetHumus();
                return value.HasValue ? value.Round(2) : null;
            }
            set { }
        }

        [DataMember(Name = "SalType", EmitDefaultValue = false)]
        private string SalType
        {
            // GetTypeName turns SalinizationTypeResult into text. Once Chemistry is present,
            // Salinization is not null-checked. Sorted by Name, SalDegree comes before SalType, so
            // its CalcResults call runs before this read during serialization.
            get => DataObject.Chemistry != null ? BaseSalinizationDegree.GetTypeName(DataObject.Chemistry.Salinization.SalinizationTypeResult) : null;
            set { }
        }

        [DataMember(Name = "SalDegree", EmitDefaultValue = false)]
        private string SalDegree
        {
            get 
            {
                if (DataObject.Chemistry == null)
                    return null;
                // CalcResults is called immediately before Result is read, so each serialization
                // recalculates the probe's salinization state. Reading Result without this call
                // would depend on a calculation having already run elsewhere.
                DataObject.Chemistry.Salinization.CalcResults();
                return DataObject.Chemistry.Salinization.Result;
            }
            set { }
        }


        /// <summary>
        /// Each cement calculator on AggrBySp is evaluated for five grades: W4, W6, W8, W10_14 and
        /// W16_20. This gives one element for each pairing of calculator and grade.
        /// </summary>
        [DataMember(Name = "PortlandCementW4", EmitDefaultValue = false)]
        private string PortlandCementW4
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // CalcByConcreteGrade runs on every read without caching here. A result equal
                    // to Undefined becomes null and is omitted, and any other string is written
                    // verbatim.
                    string result = DataObject.Chemistry.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W4);
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "PortlandCementW6", EmitDefaultValue = false)]
        private string PortlandCementW6
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // This is the same calculator as above, for grade W6.
                    string result = DataObject.Chemistry.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W6);
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "PortlandCementW8", EmitDefaultValue = false)]
        private string PortlandCementW8
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // This is the same calculator for grade W8.
                    string result = DataObject.Chemistry.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W8);
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "PortlandCementW1014", EmitDefaultValue = false)]
        private string PortlandCementW1014
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // The element name W1014 corresponds to the enum member W10_14. The grade is
                    // chosen by the enum value passed here, not by the element name.
                    string result = DataObject.Chemistry.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W10_14);
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "PortlandCementW1620", EmitDefaultValue = false)]
        private string PortlandCementW1620
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // Likewise, W1620 is produced by passing W16_20.
                    string result = DataObject.Chemistry.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W16_20);
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "SlagPortlandCementW4", EmitDefaultValue = false)]
        private string SlagPortlandCementW4
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // The slag cement elements use their own calculator on AggrBySp, with the same
                    // five grades and the same Undefined filter.
                    string result = DataObject.Chemistry.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W4);
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "SlagPortlandCementW6", EmitDefaultValue = false)]
        private string SlagPortlandCementW6
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    string result = DataObject.Chemistry.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W6);
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "SlagPortlandCementW8", EmitDefaultValue = false)]
        private string SlagPortlandCementW8
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // This is the slag cement calculator for grade W8.
                    string result = DataObject.Chemistry.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W8);
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "SlagPortlandCementW1014", EmitDefaultValue = false)]
        private string SlagPortlandCementW1014
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    string result = DataObject.Chemistry.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W10_14);
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "SlagPortlandCementW1620", EmitDefaultValue = false)]
        private string SlagPortlandCementW1620
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    string result = DataObject.Chemistry.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W16_20);
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "SulfateCementW4", EmitDefaultValue = false)]
        private string SulfateCementW4
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // The sulfate cement elements repeat the pattern with SulfateCementSo42.
                    string result = DataObject.Chemistry.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W4);
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "SulfateCementW6", EmitDefaultValue = false)]
        private string SulfateCementW6
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    string result = DataObject.Chemistry.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W6);
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "SulfateCementW8", EmitDefaultValue = false)]
        private string SulfateCementW8
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    string result = DataObject.Chemistry.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W8);
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "SulfateCementW1014", EmitDefaultValue = false)]
        private string SulfateCementW1014
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // This is the sulfate cement calculator for grade W10_14.
                    string result = DataObject.Chemistry.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W10_14);
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "SulfateCementW1620", EmitDefaultValue = false)]
        private string SulfateCementW1620
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // This is the sulfate cement calculator for grade W16_20.
                    string result = DataObject.Chemistry.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W16_20);
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "FerroConcreteW4W6", EmitDefaultValue = false)]
        private string FerroConcreteW4W6
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // FerroConcreteCl is called for five grades. The element named W4W6 is
                    // computed from grade W4 alone; no separate call is made with W6.
                    string result = DataObject.Chemistry.AggrBySp.FerroConcreteCl.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W4);
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "FerroConcreteW8", EmitDefaultValue = false)]
        private string FerroConcreteW8
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // This is the FerroConcreteCl calculator for grade W8.
                    string result = DataObject.Chemistry.AggrBySp.FerroConcreteCl.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W8);
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "FerroConcreteW1014", EmitDefaultValue = false)]
        private string FerroConcreteW1014
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // This is the FerroConcreteCl calculator for grade W10_14, written as
                    // FerroConcreteW1014.
                    string result = DataObject.Chemistry.AggrBySp.FerroConcreteCl.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W10_14);
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "FerroConcreteW1620", EmitDefaultValue = false)]
        private string FerroConcreteW1620
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // This is the FerroConcreteCl calculator for grade W16_20.
                    string result = DataObject.Chemistry.AggrBySp.FerroConcreteCl.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W16_20);
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "FerroConcreteW14More", EmitDefaultValue = false)]
        private string FerroConcreteW14More
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // W14More is a distinct grade member, and its element is produced
                    // independently of the W10_14 and W16_20 ones.
                    string result = DataObject.Chemistry.AggrBySp.FerroConcreteCl.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W14More);
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "WorstToPb", EmitDefaultValue = false)]
        private string WorstToPb
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // The AggrByGost ratings are read from string properties rather than
                    // calculated per grade here. Any work behind them happens inside AggrByGost,
                    // and the same Undefined filter applies.
                    string result = DataObject.Chemistry.AggrByGost.WorstToPb;
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "WorstToAl", EmitDefaultValue = false)]
        private string WorstToAl
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // This is the WorstToAl property of AggrByGost, filtered the same way.
                    string result = DataObject.Chemistry.AggrByGost.WorstToAl;
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "WorstToSteel", EmitDefaultValue = false)]
        private string WorstToSteel
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // This is the WorstToSteel property, filtered the same way.
                    string result = DataObject.Chemistry.AggrByGost.WorstToSteel;
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "ElResToSteel", EmitDefaultValue = false)]
        private string ElResToSteel
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // ElResToSteel is the text rating from AggrByGost, distinct from the numeric
                    // ElResistance element.
                    string result = DataObject.Chemistry.AggrByGost.ElResToSteel;
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "GumusToPb", EmitDefaultValue = false)]
        private string GumusToPb
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // GumusToPb comes from AggrByGost under the same null and Undefined rules.
                    string result = DataObject.Chemistry.AggrByGost.GumusToPb;
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "IkToSteel", EmitDefaultValue = false)]
        private string IkToSteel
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // IkToSteel follows the same pattern.
                    string result = DataObject.Chemistry.AggrByGost.IkToSteel;
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "PhToAl", EmitDefaultValue = false)]
        private string PhToAl
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // PhToAl is a text rating, separate from the numeric Ph element.
                    string result = DataObject.Chemistry.AggrByGost.PhToAl;
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "PhToPb", EmitDefaultValue = false)]
        private string PhToPb
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // PhToPb follows the same pattern as PhToAl.
                    string result = DataObject.Chemistry.AggrByGost.PhToPb;
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "No3ToPb", EmitDefaultValue = false)]
        private string No3ToPb
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // No3ToPb is a rating string, separate from the NO3 measurement elements.
                    string result = DataObject.Chemistry.AggrByGost.No3ToPb;
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }

        [DataMember(Name = "ClToAl", EmitDefaultValue = false)]
        private string ClToAl
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    // ClToAl is a rating string, separate from the Cl measurement elements.
                    string result = DataObject.Chemistry.AggrByGost.ClToAl;
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }
        /// <summary>
        /// FeToAl is declared last, but it is written in its alphabetical position among the other
        /// elements, not at the end.
        /// </summary>
        [DataMember(Name = "FeToAl", EmitDefaultValue = false)]
        private string FeToAl
        {
            get
            {
                if (DataObject.Chemistry != null)
                {
                    string result = DataObject.Chemistry.AggrByGost.FeToAl;
                    // The same Undefined comparison drops a marker result here as in every other
                    // rating getter.
                    return result == Undefined ? null : result;
                }
                return null;
            }
            set { }
        }
    }
}
