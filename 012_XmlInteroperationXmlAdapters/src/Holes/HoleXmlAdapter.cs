using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace XmlInteroperation.XmlAdapters.Holes
{
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "Coordinates", Namespace = "")]
    public class Coordinates
    {
        private double _xField;

        private double _yField;

        private double _heightField;

        [DataMember]
        public double X
        {
            get { return _xField; }
            set { _xField = value; }
        }

        [DataMember]
        public double Y
        {
            get { return _yField; }
            set { _yField = value; }
        }

        [DataMember(Order = 2)]
        public double Height
        {
            get { return _heightField; }
            set { _heightField = value; }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "SoilLayer", Namespace = "")]
    public class SoilLayer
    {
        private double _baseDepthLayerField;

        private string _igeNameField;

        private string _descriptionLayerField;

        [DataMember(Name = "ВaseDepthLayer")]
        public double BaseDepthLayer
        {
            get { return _baseDepthLayerField; }
            set { _baseDepthLayerField = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string IgeName
        {
            get { return _igeNameField; }
            set { _igeNameField = value; }
        }


        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string DescriptionLayer
        {
            get { return _descriptionLayerField; }
            set { _descriptionLayerField = value; }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "WaterLayer", Namespace = "")]
    public class WaterLayerXmlAdapter
    {
        private string _exposedWaterField;

        private string _stabilizationWaterandDataField;

        private string _waterLayerNameField;

        [DataMember(EmitDefaultValue = false)]
        public string ExposedWater
        {
            get { return _exposedWaterField; }
            set { _exposedWaterField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string StabilizationWaterandData
        {
            get { return _stabilizationWaterandDataField; }
            set { _stabilizationWaterandDataField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string WaterLayerName
        {
            get { return _waterLayerNameField; }
            set { _waterLayerNameField = value; }
        }
    }
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "Sample", Namespace = "")]
    public class Sample
    {
        private string _monolithSoilField;

        private string _sampleSoilField;

        private string _sampleWaterField;

        [DataMember(EmitDefaultValue = false)]
        public string MonolithSoil
        {
            get { return _monolithSoilField; }
            set { _monolithSoilField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string SampleSoil
        {
            get { return _sampleSoilField; }
            set { _sampleSoilField = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        public string SampleWater
        {
            get { return _sampleWaterField; }
            set { _sampleWaterField = value; }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "Frozen", Namespace = "")]
    public class Frozen
    {
        private double? _gsoField;

        private double? _gspField;

        private double? _mmgField;

        [DataMember]
        public double? GSO
        {
            get { return _gsoField; }
            set { _gsoField = value; }
        }

        [DataMember]
        public double? GSP
        {
            get { return _gspField; }
            set { _gspField = value; }
        }

        [DataMember]
        public double? MMG
        {
            get { return _mmgField; }
            set { _mmgField = value; }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "Hole", Namespace = "")]
    public class HoleXmlAdapter
    {
        private string _holeNameField;

        private double? _depthField;

        private Coordinates _coordinatesField;

        private SoilLayer _soilLayerField;

        private Sample _sampleField;

        private WaterLayerXmlAdapter _waterLayerField;

        private Frozen _frozenField;

        private string _drillRigField;

        private string _penetrationMethodField;

        private DateTime _dataField;

        private string _operatorField;

        private string _companyField;
        private double? _casingDepth;
        private double? _casingPipeDiameter;
        private double? _drillOut;
        private string _sidedness;

        internal const string HoleNameXmlTag = "HoleName";

        internal const string HoleXmlTag = "Hole";

        [DataMember(EmitDefaultValue = false)]
        public string HoleName
        {
            get { return _holeNameField; }
            set { _holeNameField = value; }
        }

        [DataMember(Order = 1)]
        public double? Depth
        {
            get { return _depthField; }
            set { _depthField = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public Coordinates Coordinates
        {
            get { return _coordinatesField; }
            set { _coordinatesField = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        public SoilLayer SoilLayer
        {
            get { return _soilLayerField; }
            set { _soilLayerField = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        public Sample Sample
        {
            get { return _sampleField; }
            set { _sampleField = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        public WaterLayerXmlAdapter WaterLayer
        {
            get { return _waterLayerField; }
            set { _waterLayerField = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        public Frozen Frozen
        {
            get { return _frozenField; }
            set { _frozenField = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 7)]
        public string DrillRig
        {
            get { return _drillRigField; }
            set { _drillRigField = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 8)]
        public string PenetrationMethod
        {
            get { return _penetrationMethodField; }
            set { _penetrationMethodField = value; }
        }

        [DataMember(Order = 9)]
        public double? Diameter { get; set; }

        [DataMember(Order = 10)]
        public DateTime Data
        {
            get { return _dataField; }
            set { _dataField = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 11)]
        public string Operator
        {
            get { return _operatorField; }
            set { _operatorField = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 12)]
        public string Company
        {
            get { return _companyField; }
            set { _companyField = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 13)]
        public double? CasingDepth
        {
            get { return _casingDepth; }
            set { _casingDepth = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 13)]
        public double? CasingPipeDiameter
        {
            get { return _casingPipeDiameter; }
            set { _casingPipeDiameter = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 13)]
        public double? DrillOut
        {
            get { return _drillOut; }
            set { _drillOut = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 13)]
        public string Sidedness
        {
            get { return _sidedness; }
            set { _sidedness = value; }
        }
    }


    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DebuggerStepThrough]
    [CollectionDataContract(Name = "Catalog", Namespace = "", ItemName = "Hole")]
    public class HoleCatalogXmlAdapter : System.Collections.Generic.List<HoleXmlAdapter>
    {
    }
}
