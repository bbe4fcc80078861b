/*
 * Exposes results of the TriaxCompressionExperimentKd experiment as XML through DataObject. The
 * first four elements live on DataObject.Measure1, which the setters create on demand through
 * AddNewMeasure. The last four sit directly on DataObject, and all eight are written in Order 0 to
 * 7.
 */
using System.Runtime.Serialization;
using Sybedor.Experiments.Mechanical.TriaxCompression;

namespace XmlInteroperation.XmlAdapters.Experiments.TriaxCompression
{
    [DataContract(Name = @"TriaxialKd", Namespace = "")]
    internal sealed class TriaxCompressExperimentKdXmlAdapter : BaseManualExpResultXmlAdapter<TriaxCompressionExperimentKd>
    {
        [DataMember(EmitDefaultValue = false, Name = @"E_Triax", Order = 0)]
        private double? E_Triax
        {
            // Returns null while no Measure1 exists, so with EmitDefaultValue false the element is
            // left out.
            get => DataObject.Measure1?.E;
            set
            {
                // A measure is created before the first Measure1 value is read in, and later
                // setters reuse that same measure. The next lines depend on AddNewMeasure leaving
                // Measure1 non-null; otherwise they throw NullReferenceException.
                if (DataObject.Measure1 == null)
                    DataObject.AddNewMeasure();

                // ManualE is set before E is assigned. The same pairing of Manual flag, then
                // value, repeats in the KoefCross, EShift and Ev setters below.
                DataObject.Measure1.ManualE = true;
                DataObject.Measure1.E = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Name = @"v_Triax", Order = 1)]
        private double? v_Triax
        {
            get => DataObject.Measure1?.KoefCross;
            set
            {
                if (DataObject.Measure1 == null)
                    DataObject.AddNewMeasure();

                DataObject.Measure1.ManualKoefCross = true;
                DataObject.Measure1.KoefCross = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Name = @"EShift_Triax", Order = 2)]
        private double? EShift_Triax
        {
            get => DataObject.Measure1?.EShift;
            set
            {
                if (DataObject.Measure1 == null)
                    DataObject.AddNewMeasure();

                DataObject.Measure1.ManualEShift = true;
                DataObject.Measure1.EShift = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Name = @"Ev_Triax", Order = 3)]
        private double? Ev_Triax
        {
            get => DataObject.Measure1?.Ev;
            set
            {
                if (DataObject.Measure1 == null)
                    DataObject.AddNewMeasure();

                DataObject.Measure1.ManualEv = true;
                DataObject.Measure1.Ev = value;
            }
        }

        /// <summary>
        /// From here on, the members copy C, Fi, CStrain and FiStrain straight to and from
        /// DataObject, with no measure involved.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = @"C_TriaxKd", Order = 4)]
        private double? C_TriaxKd
        {
            get => DataObject.C;
            set => DataObject.C = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"Fi_TriaxKd", Order = 5)]
        private double? Fi_TriaxKd
        {
            get => DataObject.Fi;
            set => DataObject.Fi = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"CStrain_TriaxKd", Order = 6)]
        private double? CStrain_TriaxKd
        {
            get => DataObject.CStrain;
            set => DataObject.CStrain = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"FiStrain_TriaxKd", Order = 7)]
        private double? FiStrain_TriaxKd
        {
            get => DataObject.FiStrain;
            set => DataObject.FiStrain = value;
        }
    }
}
