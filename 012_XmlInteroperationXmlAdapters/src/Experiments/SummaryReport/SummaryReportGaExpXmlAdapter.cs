/*
 * Maps a granulometry result to XML elements for DataContractSerializer, reading and writing
 * straight through DataObject from the base adapter. A nullable enum comes first, then seventeen
 * size bands, each tied to the .Value of a DataObject Diameter member and written in ascending
 * Order from 0 to 17. The XML element names use a Fraction prefix while the model members use
 * Diameter, and the two do not always match word for word. Once all elements are read, a
 * deserialization callback has DataObject compute the one band that has no element of its own.
 */
using System.Runtime.Serialization;
using Sybedor.Experiments.GranAnalysis.Ga;

namespace XmlInteroperation.XmlAdapters.Experiments.SummaryReport
{
    [DataContract(Name = "GranulometryExperiment", Namespace = "")]
    internal sealed class SummaryReportGaExpXmlAdapter : BaseManualExpResultXmlAdapter<GaExperiment>
    {
        #region DataMember

        /// <summary>
        /// A null type writes no element, and when the element is absent on read the setter is not
        /// called, so the existing value stays.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = @"LargeSoilParticlesType", Order = 0)]
        private LargeSoilParticlesTypes? LargeSoilParticlesType
        {
            get => DataObject.LargeSoilParticlesType;
            set => DataObject.LargeSoilParticlesType = value;
        }

        /// <summary>
        /// Element FractionMore200 pairs with DiameterMore200. As with every band below, a null
        /// Value is omitted, and an element present in the input overwrites the nested Value.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = @"FractionMore200", Order = 1)]
        private double? FractionMore200
        {
            get => DataObject.DiameterMore200.Value;
            set => DataObject.DiameterMore200.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"Fraction100To200", Order = 2)]
        private double? Fraction100To200
        {
            get => DataObject.DiameterFrom100To200.Value;
            set => DataObject.DiameterFrom100To200.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"Fraction60To100", Order = 3)]
        private double? Fraction60To100
        {
            get => DataObject.DiameterFrom60To100.Value;
            set => DataObject.DiameterFrom60To100.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"Fraction40To60", Order = 4)]
        private double? Fraction40To60
        {
            get => DataObject.DiameterFrom40To60.Value;
            set => DataObject.DiameterFrom40To60.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"Fraction20To40", Order = 5)]
        private double? Fraction20To40
        {
            get => DataObject.DiameterFrom20To40.Value;
            set => DataObject.DiameterFrom20To40.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"Fraction10To20", Order = 6)]
        private double? Fraction10To20
        {
            get => DataObject.DiameterFrom10To20.Value;
            set => DataObject.DiameterFrom10To20.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"Fraction5To10", Order = 7)]
        private double? Fraction5To10
        {
            get => DataObject.DiameterFrom5To10.Value;
            set => DataObject.DiameterFrom5To10.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"Fraction2To5", Order = 8)]
        private double? Fraction2To5
        {
            get => DataObject.DiameterFrom2To5.Value;
            set => DataObject.DiameterFrom2To5.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"Fraction1To2", Order = 9)]
        private double? Fraction1To2
        {
            get => DataObject.DiameterFrom1To2.Value;
            set => DataObject.DiameterFrom1To2.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"Fraction05To1", Order = 10)]
        private double? Fraction05To1
        {
            get => DataObject.DiameterFrom05To1.Value;
            set => DataObject.DiameterFrom05To1.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"Fraction025To05", Order = 11)]
        private double? Fraction025To05
        {
            get => DataObject.DiameterFrom025To05.Value;
            set => DataObject.DiameterFrom025To05.Value = value;
        }

        /// <summary>
        /// The element after Fraction01To025 is Fraction001To005. No member here carries
        /// DiameterFrom005To01; CompleteDeserialization fills it in instead.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = @"Fraction01To025", Order = 12)]
        private double? Fraction01To025
        {
            get => DataObject.DiameterFrom01To025.Value;
            set => DataObject.DiameterFrom01To025.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"Fraction001To005", Order = 13)]
        private double? Fraction001To005
        {
            get => DataObject.DiameterFrom001To005.Value;
            set => DataObject.DiameterFrom001To005.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"Fraction0005To001", Order = 14)]
        private double? Fraction0005To001
        {
            get => DataObject.DiameterFrom0005To001.Value;
            set => DataObject.DiameterFrom0005To001.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"Fraction0002To0005", Order = 15)]
        private double? Fraction0002To0005
        {
            get => DataObject.DiameterFrom0002To0005.Value;
            set => DataObject.DiameterFrom0002To0005.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"Fraction0001To0002", Order = 16)]
        private double? Fraction0001To0002
        {
            get => DataObject.DiameterFrom0001To0002.Value;
            set => DataObject.DiameterFrom0001To0002.Value = value;
        }

        /// <summary>
        /// The element is named Fraction0001 and the property Fraction0001To0001, yet both point at
        /// DiameterLess0001. The XML contract follows Name, so renaming the property alone leaves
        /// the element name unchanged.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = @"Fraction0001", Order = 17)]
        private double? Fraction0001To0001
        {
            get => DataObject.DiameterLess0001.Value;
            set => DataObject.DiameterLess0001.Value = value;
        }

        #endregion

        /// <summary>
        /// OnDeserialized runs after every member setter has been applied, so
        /// CalcDiameterFrom005To01 sees all bands read from the input. Moving the call into a
        /// setter would let it run before the remaining bands are set.
        /// </summary>
        [OnDeserialized]
        private void CompleteDeserialization(StreamingContext sc)
        {
            DataObject.CalcDiameterFrom005To01();
        }
    }
}
