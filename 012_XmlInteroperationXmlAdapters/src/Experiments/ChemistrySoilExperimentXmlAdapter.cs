/*
 * Maps a ChemistrySoilExperiment to and from an XML element named ChemistrySoilExperiment,
 * exposing thirteen private nullable properties as child elements in the fixed order their Order
 * values give. Each property reads and writes straight through to the wrapped DataObject, so
 * serializing reads the experiment's current values and deserializing stores into it. The eight
 * ion results go through the two unit helpers at the bottom and are always exchanged in mg_l. The
 * remaining five values are copied as stored.
 */
using System.Runtime.Serialization;
using Sybedor.Experiments;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs;

namespace XmlInteroperation.XmlAdapters.Experiments
{
    [DataContract(Name = "ChemistrySoilExperiment", Namespace = "")]
    internal sealed class ChemistrySoilExperimentXmlAdapter : BaseManualExpResultXmlAdapter<ChemistrySoilExperiment>
    {
        /// <summary>
        /// Hco3 and Co3 both come from the one combined Hco3Co3 object, as Ca2 and Mg2 share
        /// Ca2Mg2. Because EmitDefaultValue is false, a null result writes no element at all.
        /// </summary>
        [DataMember(Name = "Hco3", EmitDefaultValue = false, Order = 0)]
        private double? Hco3
        {
            get { return GetChemistryResult(DataObject.Hco3Co3.Hco3Result); }
            set { SetChemistryResult(DataObject.Hco3Co3.Hco3Result, value); }
        }

        [DataMember(Name = "Co3", EmitDefaultValue = false, Order = 1)]
        private double? Co3
        {
            get { return GetChemistryResult(DataObject.Hco3Co3.Co3Result); }
            set { SetChemistryResult(DataObject.Hco3Co3.Co3Result, value); }
        }

        [DataMember(Name = "Cl", EmitDefaultValue = false, Order = 2)]
        private double? Cl
        {
            get { return GetChemistryResult(DataObject.Cl.Result); }
            set { SetChemistryResult(DataObject.Cl.Result, value); }
        }

        [DataMember(Name = "So42", EmitDefaultValue = false, Order = 3)]
        private double? So42
        {
            get { return GetChemistryResult(DataObject.So42.Result); }
            set { SetChemistryResult(DataObject.So42.Result, value); }
        }

        [DataMember(Name = "No3", EmitDefaultValue = false, Order = 4)]
        private double? No3
        {
            get { return GetChemistryResult(DataObject.No3.Result); }
            set { SetChemistryResult(DataObject.No3.Result, value); }
        }

        [DataMember(Name = "Ca2", EmitDefaultValue = false, Order = 5)]
        private double? Ca2
        {
            get { return GetChemistryResult(DataObject.Ca2Mg2.Ca2Result); }
            set { SetChemistryResult(DataObject.Ca2Mg2.Ca2Result, value); }
        }

        [DataMember(Name = "Mg2", EmitDefaultValue = false, Order = 6)]
        private double? Mg2
        {
            get { return GetChemistryResult(DataObject.Ca2Mg2.Mg2Result); }
            set { SetChemistryResult(DataObject.Ca2Mg2.Mg2Result, value); }
        }

        [DataMember(Name = "Fe", EmitDefaultValue = false, Order = 7)]
        private double? Fe
        {
            get { return GetChemistryResult(DataObject.Fe.Result); }
            set { SetChemistryResult(DataObject.Fe.Result, value); }
        }

        /// <summary>
        /// From here on the values skip the mg_l helpers, so no unit conversion happens and the
        /// number in the XML is the stored number.
        /// </summary>
        [DataMember(Name = "Dsal", EmitDefaultValue = false, Order = 8)]
        private double? Dsal
        {
            get { return DataObject.DryResidue.Result.Value; }
            set { DataObject.DryResidue.Result.Value = value; }
        }

        [DataMember(Name = "Gypsum", EmitDefaultValue = false, Order = 9)]
        private double? Gypsum
        {
            get { return DataObject.Gypsum.Result.Value; }
            set { DataObject.Gypsum.Result.Value = value; }
        }

        [DataMember(Name = "ElectricResistance", EmitDefaultValue = false, Order = 10)]
        private double? ElectricResistance
        {
            // These last three read Value on the object itself, not on a nested Result as
            // DryResidue and Gypsum do.
            get { return DataObject.ElResistance.Value; }
            set { DataObject.ElResistance.Value = value; }
        }

        [DataMember(Name = "CurrentDensity", EmitDefaultValue = false, Order = 11)]
        private double? CurrentDensity
        {
            get { return DataObject.CurrDensity.Value; }
            set { DataObject.CurrDensity.Value = value; }
        }

        [DataMember(Name = "Ph", EmitDefaultValue = false, Order = 12)]
        private double? Ph
        {
            get { return DataObject.Ph.Value; }
            set { DataObject.Ph.Value = value; }
        }

        /// <summary>
        /// Reads the result as ChemistryResult expresses it in mg_l, so every ion element in the
        /// XML carries that unit.
        /// </summary>
        private static double? GetChemistryResult(ExperimentResult<ChemistryResult> expirimentResult)
        {
            return expirimentResult.Value.GetResultInUnit(ChemistryResult.Units.mg_l);
        }

        /// <summary>
        /// Hands the value, null included, to SetResultInUnit with mg_l as the unit, mirroring the
        /// getter so a round trip keeps the same unit.
        /// </summary>
        private static void SetChemistryResult(ExperimentResult<ChemistryResult> expirimentResult, double? value)
        {
            expirimentResult.Value.SetResultInUnit(value, ChemistryResult.Units.mg_l);
        }
    }
}
