/*
 * Maps a water chemistry experiment to and from a flat XML element through private properties that
 * read or write values on the wrapped DataObject. Ion results go through two helpers that convert
 * to and from the MgDivLitr unit, and all other values pass through unchanged. Because
 * EmitDefaultValue is false, any property whose value is null is left out of the output. Every
 * accessor goes through DataObject, so during deserialization the base class creates the
 * experiment on the first setter call.
 */
using System.Runtime.Serialization;

using Sybedor.Experiments;
using Sybedor.Experiments.Chemistry;

namespace XmlInteroperation.XmlAdapters.Experiments
{
    [DataContract(Name = "ChemistrySoilExperiment", Namespace = "")]
    internal sealed class ChemistryWaterExperimentXmlAdapter : BaseManualExpResultXmlAdapter<ChemistryWaterExperiment>
    {
        /// <summary>
        /// Order runs from 0 to 27 and fixes the element sequence, and DataContractSerializer
        /// expects incoming elements in that sequence. Renumbering therefore changes the XML layout
        /// that other readers and writers must match.
        /// </summary>
        [DataMember(Name = "Hco3", EmitDefaultValue = false, Order = 0)]
        private double? Hco3
        {
            // Hco3 and Co3 are both stored on the shared Hco3Co3 object, so these two elements
            // fill one combined model member.
            get => GetChemistryResult(DataObject.Hco3Co3.Hco3Result);
            set => SetChemistryResult(DataObject.Hco3Co3.Hco3Result, value);
        }

        [DataMember(Name = "Co3", EmitDefaultValue = false, Order = 1)]
        private double? Co3
        {
            get => GetChemistryResult(DataObject.Hco3Co3.Co3Result);
            set => SetChemistryResult(DataObject.Hco3Co3.Co3Result, value);
        }

        [DataMember(Name = "Cl", EmitDefaultValue = false, Order = 2)]
        private double? Cl
        {
            get => GetChemistryResult(DataObject.Cl.Result);
            set => SetChemistryResult(DataObject.Cl.Result, value);
        }

        [DataMember(Name = "So42", EmitDefaultValue = false, Order = 3)]
        private double? So42
        {
            get => GetChemistryResult(DataObject.So42.Result);
            set => SetChemistryResult(DataObject.So42.Result, value);
        }

        [DataMember(Name = "No3", EmitDefaultValue = false, Order = 4)]
        private double? No3
        {
            get => GetChemistryResult(DataObject.No3.Result);
            set => SetChemistryResult(DataObject.No3.Result, value);
        }

        [DataMember(Name = "No2", EmitDefaultValue = false, Order = 5)]
        private double? No2
        {
            get => GetChemistryResult(DataObject.No2.Result);
            set => SetChemistryResult(DataObject.No2.Result, value);
        }

        [DataMember(Name = "F", EmitDefaultValue = false, Order = 6)]
        private double? F
        {
            // F, Po43, Na, K, Fe2 and Fe3 are passed to the helpers directly rather than through
            // .Result. On the model they are themselves ExperimentResult<ChemistryResult> values.
            get => GetChemistryResult(DataObject.F);
            set => SetChemistryResult(DataObject.F, value);
        }

        [DataMember(Name = "Po43", EmitDefaultValue = false, Order = 7)]
        private double? Po43
        {
            get => GetChemistryResult(DataObject.Po43);
            set => SetChemistryResult(DataObject.Po43, value);
        }

        [DataMember(Name = "Ca2", EmitDefaultValue = false, Order = 8)]
        private double? Ca2
        {
            get => GetChemistryResult(DataObject.Ca2Mg2.Ca2Result);
            set => SetChemistryResult(DataObject.Ca2Mg2.Ca2Result, value);
        }

        [DataMember(Name = "Mg2", EmitDefaultValue = false, Order = 9)]
        private double? Mg2
        {
            get => GetChemistryResult(DataObject.Ca2Mg2.Mg2Result);
            set => SetChemistryResult(DataObject.Ca2Mg2.Mg2Result, value);
        }

        [DataMember(Name = "Fe", EmitDefaultValue = false, Order = 10)]
        private double? Fe
        {
            get => GetChemistryResult(DataObject.Fe.Result);
            set => SetChemistryResult(DataObject.Fe.Result, value);
        }

        [DataMember(Name = "Nh4", EmitDefaultValue = false, Order = 11)]
        private double? Nh4
        {
            get => GetChemistryResult(DataObject.Nh4.Result);
            set => SetChemistryResult(DataObject.Nh4.Result, value);
        }

        [DataMember(Name = "Na", EmitDefaultValue = false, Order = 12)]
        private double? Na
        {
            get => GetChemistryResult(DataObject.Na);
            set => SetChemistryResult(DataObject.Na, value);
        }

        [DataMember(Name = "K", EmitDefaultValue = false, Order = 13)]
        private double? K
        {
            get => GetChemistryResult(DataObject.K);
            set => SetChemistryResult(DataObject.K, value);
        }

        [DataMember(Name = "Fe2", EmitDefaultValue = false, Order = 14)]
        private double? Fe2
        {
            get => GetChemistryResult(DataObject.Fe2);
            set => SetChemistryResult(DataObject.Fe2, value);
        }

        [DataMember(Name = "Fe3", EmitDefaultValue = false, Order = 15)]
        private double? Fe3
        {
            get => GetChemistryResult(DataObject.Fe3);
            set => SetChemistryResult(DataObject.Fe3, value);
        }

        [DataMember(Name = "DryResidueActual", EmitDefaultValue = false, Order = 16)]
        private double? DryResidueActual
        {
            // From here on, values skip unit conversion and are copied as stored in Result.Value
            // or Value.
            get => DataObject.DryResidue.Result.Value;
            set => DataObject.DryResidue.Result.Value = value;
        }

        [DataMember(Name = "AggressCarbonDiox", EmitDefaultValue = false, Order = 17)]
        private double? AggressCarbonDiox
        {
            get => DataObject.Co2Aggr.Result.Value;
            set => DataObject.Co2Aggr.Result.Value = value;
        }

        [DataMember(Name = "FreeCarbonDiox", EmitDefaultValue = false, Order = 18)]
        private double? FreeCarbonDiox
        {
            get => DataObject.Co2Free.Result.Value;
            set => DataObject.Co2Free.Result.Value = value;
        }

        [DataMember(Name = "Oxidability", EmitDefaultValue = false, Order = 19)]
        private double? Oxidability
        {
            get => DataObject.Oxidability.Result.Value;
            set => DataObject.Oxidability.Result.Value = value;
        }

        [DataMember(Name = "Humus", EmitDefaultValue = false, Order = 20)]
        private double? Humus
        {
            // Reading goes through GetHumus, while writing stores into
            // SolubleHumus.Result.ManualValue. The getter and setter therefore touch different
            // members, and a value read out need not equal the last one written.
            get => DataObject.GetHumus();
            set => DataObject.SolubleHumus.Result.ManualValue = value;
        }

        [DataMember(Name = "Ph", EmitDefaultValue = false, Order = 21)]
        private double? Ph
        {
            get => DataObject.Ph.Value;
            set => DataObject.Ph.Value = value;
        }

        [DataMember(Name = "T", EmitDefaultValue = false, Order = 22)]
        private double? T
        {
            get => DataObject.T;
            set => DataObject.T = value;
        }

        /// <summary>
        /// The string members below are omitted when null, because default emission is off.
        /// </summary>
        [DataMember(Name = "Smell", EmitDefaultValue = false, Order = 23)]
        private string Smell
        {
            get => DataObject.Smell;
            set => DataObject.Smell = value;
        }

        [DataMember(Name = "Taste", EmitDefaultValue = false, Order = 24)]
        private string Taste
        {
            get => DataObject.Taste;
            set => DataObject.Taste = value;
        }

        [DataMember(Name = "Color", EmitDefaultValue = false, Order = 25)]
        private string Color
        {
            get => DataObject.Color;
            set => DataObject.Color = value;
        }

        [DataMember(Name = "Turbidity", EmitDefaultValue = false, Order = 26)]
        private string Turbidity
        {
            // The XML element name Turbidity maps to the model member Muddiness.
            get => DataObject.Muddiness;
            set => DataObject.Muddiness = value;
        }

        [DataMember(Name = "Sediment", EmitDefaultValue = false, Order = 27)]
        private string Sediment
        {
            // The XML element name Sediment maps to the model member Sludge.
            get => DataObject.Sludge;
            set => DataObject.Sludge = value;
        }

        /// <summary>
        /// Asks the stored chemistry result for its value in MgDivLitr. A null return drops the
        /// element from the XML.
        /// </summary>
        private static double? GetChemistryResult(ExperimentResult<ChemistryResult> expirimentResult)
        {
            return expirimentResult.Value.GetResultInUnit(ChemistryResult.Units.MgDivLitr);
        }

        /// <summary>
        /// Passes the incoming value, which may be null when the element was absent, along with
        /// MgDivLitr, so the result stores it in that unit.
        /// </summary>
        private static void SetChemistryResult(ExperimentResult<ChemistryResult> expirimentResult, double? value)
        {
            expirimentResult.Value.SetResultInUnit(value, ChemistryResult.Units.MgDivLitr);
        }
    }
}
