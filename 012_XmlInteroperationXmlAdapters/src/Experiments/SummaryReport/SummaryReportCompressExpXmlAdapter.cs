/*
 * Exposes selected results of a compression experiment as XML elements for DataContractSerializer,
 * with no storage of its own: every private member reads from and writes straight into DataObject
 * from the base adapter. Twelve numeric members go through the .Value of a nested DataObject
 * member, while IsSecondCurveExist maps a plain bool. Elements are written in ascending Order,
 * from IsSecondCurveExist at 0 to SigPr at 12.
 */
using System.Runtime.Serialization;
using Sybedor.Experiments.Mechanical.Compression;

namespace XmlInteroperation.XmlAdapters.Experiments.SummaryReport
{
    [DataContract(Name = "CompressionExperiment", Namespace = "")]
    internal sealed class SummaryReportCompressExpXmlAdapter : BaseManualExpResultXmlAdapter<CompressionExperiment>
    {
        #region DataMember

        /// <summary>
        /// With EmitDefaultValue false, a false value writes no element, and on reading a missing
        /// element means the setter never runs, so DataObject keeps whatever IsSecondCurveExist it
        /// already held.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "IsSecondCurveExist", Order = 0)]
        private bool IsSecondCurveExist
        {
            get => DataObject.IsSecondCurveExist;
            set => DataObject.IsSecondCurveExist = value;
        }

        /// <summary>
        /// Every double? member below follows this pattern: a null Value is left out of the XML,
        /// and only an element actually present in the input calls the setter, which overwrites the
        /// nested Value. For example, input holding only Ek and SigPr changes those two and leaves
        /// the other ten as they were.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = @"Ek", Order = 1)]
        private double? Ek
        {
            get => DataObject.Ek.Value;
            set => DataObject.Ek.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"EkW", Order = 2)]
        private double? EkW
        {
            get => DataObject.EkW.Value;
            set => DataObject.EkW.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"EkMk", Order = 3)]
        private double? EkMk
        {
            get => DataObject.EkMk.Value;
            set => DataObject.EkMk.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"EkMkW", Order = 4)]
        private double? EkMkW
        {
            get => DataObject.EkMkW.Value;
            set => DataObject.EkMkW.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"Epovt", Order = 5)]
        private double? Epovt
        {
            get => DataObject.Epovt.Value;
            set => DataObject.Epovt.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"EpovtW", Order = 6)]
        private double? EpovtW
        {
            get => DataObject.EpovtW.Value;
            set => DataObject.EpovtW.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"EpovtMk", Order = 7)]
        private double? EpovtMk
        {
            get => DataObject.EpovtMk.Value;
            set => DataObject.EpovtMk.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"EpovtMkW", Order = 8)]
        private double? EpovtMkW
        {
            get => DataObject.EpovtMkW.Value;
            set => DataObject.EpovtMkW.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"Eupr", Order = 9)]
        private double? Eupr
        {
            get => DataObject.Eupr.Value;
            set => DataObject.Eupr.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"EuprW", Order = 10)]
        private double? EuprW
        {
            get => DataObject.EuprW.Value;
            set => DataObject.EuprW.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"PSigPr", Order = 11)]
        private double? PSigPr
        {
            get => DataObject.PSigPr.Value;
            set => DataObject.PSigPr.Value = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"SigPr", Order = 12)]
        private double? SigPr
        {
            get => DataObject.SigPr.Value;
            set => DataObject.SigPr.Value = value;
        }

        #endregion
    }
}
