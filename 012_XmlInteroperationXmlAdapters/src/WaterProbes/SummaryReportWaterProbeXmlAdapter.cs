using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Sybedor.Experiments.Chemistry;
using Sybedor.Probes;
using System.ComponentModel;
using System.Runtime.Serialization;
using XmlInteroperation.XmlAdapters.Common;
using XmlInteroperation.XmlAdapters.Experiments;

namespace XmlInteroperation.XmlAdapters.WaterProbes {
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "WaterProbe", Namespace = "")]
    internal sealed class SummaryReportWaterProbeXmlAdapter : DataObjectXmlAdapter<WaterProbe> 
    {
        #region Public properties

        /// <summary>
        ///     Гидрогеологическая точка; при отсутствии химического анализа он создаётся.
        /// </summary>
        public override WaterProbe DataObject
        {
            get
            {
                WaterProbe probe = base.DataObject;
                if (probe.ChemistryWaterExperiment == null)
                {
                    probe.ChemistryWaterExperiment = new ChemistryWaterExperiment();
                }
                return probe;
            }
            set => base.DataObject = value;
        }

        /// <summary>
        ///     Объект, хранящий невалидированные данные.
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>
        ///     Заглубение скважины.
        /// </summary>
        [DataMember(IsRequired = true)]
        public double Depth
        {
            get => DataObject.Depth;
            set => DataObject.Depth = value;
        }

        /// <summary>
        ///     Название гидрогеологической выработки.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string HoleName { get; set; }

        /// <summary>
        ///     Номер образца.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string LabNumber
        {
            get => DataObject.Name;
            set => DataObject.Name = value;
        }

        /// <summary>
        ///     Дата отбора образца.
        /// </summary>
        [DataMember(Order = 3)]
        public DateTime? ExtractDate
        {
            get => DataObject.ExtractDate;
            set => DataObject.ExtractDate = value;
        }

        /// <summary>
        ///     Химический анализ водной вытяжки.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        private ChemistryWaterExperimentXmlAdapter ChemistryWaterExperiment {
            get => DataObject.ChemistryWaterExperiment != null
                ? new ChemistryWaterExperimentXmlAdapter { DataObject = DataObject.ChemistryWaterExperiment }
                : null;
            set => DataObject.ChemistryWaterExperiment = value.DataObject;
        }

        #endregion Public properties
    }
}
