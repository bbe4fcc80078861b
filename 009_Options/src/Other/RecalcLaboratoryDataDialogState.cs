/*
 * Persists the regeneration dialog's settings as seven independent RecalcExperimentData slots, one
 * per experiment kind. Each slot is created empty on first read and can be replaced through its
 * setter. Loading a data contract runs no initializer, so a slot missing from the file reads as a
 * new object. A RecalcExperimentData read from the file, however, has 0 rather than 2 for a
 * missing MeasureCount. Clone lets a caller edit a copy of one slot's data.
 */
using System;
using System.Runtime.Serialization;

namespace Options.Other
{
    /// <summary>
    /// Saved choices of the dialog that regenerates parallel measurements of manually entered
    /// moisture, density and particle density results, one set of bounds per experiment kind.
    /// </summary>
    [DataContract(Name = "RecalcLaboratoryDataDialogState", Namespace = "")]
    public sealed class RecalcLaboratoryDataDialogState
    {
        /// <summary>
        /// Each slot is a separate object, so changing one kind's bounds leaves the others as they
        /// were; setting null makes the next read create a new one.
        /// </summary>
        [DataMember(Name = "WData", EmitDefaultValue = false)]
        private RecalcExperimentData _wData;
        public RecalcExperimentData WData
        {
            get { return _wData ?? (_wData = new RecalcExperimentData()); }
            set { _wData = value; }
        }

        [DataMember(Name = "WlData", EmitDefaultValue = false)]
        private RecalcExperimentData _wlData;
        public RecalcExperimentData WlData
        {
            get { return _wlData ?? (_wlData = new RecalcExperimentData()); }
            set { _wlData = value; }
        }

        [DataMember(Name = "WpData", EmitDefaultValue = false)]
        private RecalcExperimentData _wpData;
        public RecalcExperimentData WpData
        {
            get { return _wpData ?? (_wpData = new RecalcExperimentData()); }
            set { _wpData = value; }
        }

        [DataMember(Name = "WCompressData", EmitDefaultValue = false)]
        private RecalcExperimentData _wCompressData;
        public RecalcExperimentData WCompressData
        {
            get { return _wCompressData ?? (_wCompressData = new RecalcExperimentData()); }
            set { _wCompressData = value; }
        }

        [DataMember(Name = "WShiftData", EmitDefaultValue = false)]
        private RecalcExperimentData _wShiftData;
        public RecalcExperimentData WShiftData
        {
            get { return _wShiftData ?? (_wShiftData = new RecalcExperimentData()); }
            set { _wShiftData = value; }
        }

        [DataMember(Name = "PData", EmitDefaultValue = false)]
        private RecalcExperimentData _pData;
        public RecalcExperimentData PData
        {
            get { return _pData ?? (_pData = new RecalcExperimentData()); }
            set { _pData = value; }
        }

        [DataMember(Name = "PsData", EmitDefaultValue = false)]
        private RecalcExperimentData _psData;
        public RecalcExperimentData PsData
        {
            get { return _psData ?? (_psData = new RecalcExperimentData()); }
            set { _psData = value; }
        }
    }

    /// <summary>
    /// Whether to regenerate one experiment kind, how many parallels, and the intervals from which
    /// the weights, the parallels' differences and the temperatures are drawn.
    /// </summary>
    [DataContract(Name = "RecalcExperimentData", Namespace = "")]
    public sealed class RecalcExperimentData : ICloneable
    {
        /// <summary>
        /// With EmitDefaultValue off, false is not written, and an absent element reads back as
        /// false.
        /// </summary>
        [DataMember(Name = "Recalc", EmitDefaultValue = false)]
        public bool Recalc { get; set; }

        /// <summary>
        /// Two parallels on a new object; a loaded object keeps what the file holds.
        /// </summary>
        [DataMember(Name = "MeasureCount", EmitDefaultValue = false)]
        public int MeasureCount { get; set; } = 2;

        /// <summary>
        /// Each From/To pair is an interval. Either bound may be null, meaning it was not entered,
        /// and a null bound is left out of the file.
        /// </summary>
        [DataMember(Name = "WeightFrom", EmitDefaultValue = false)]
        public double? WeightFrom { get; set; }

        [DataMember(Name = "WeightTo", EmitDefaultValue = false)]
        public double? WeightTo { get; set; }

        [DataMember(Name = "DifferenceMeasureFrom", EmitDefaultValue = false)]
        public double? DifferenceMeasureFrom { get; set; }

        [DataMember(Name = "DifferenceMeasureTo", EmitDefaultValue = false)]
        public double? DifferenceMeasureTo { get; set; }

        [DataMember(Name = "TemperatureFrom", EmitDefaultValue = false)]
        public double? TemperatureFrom { get; set; }

        [DataMember(Name = "TemperatureTo", EmitDefaultValue = false)]
        public double? TemperatureTo { get; set; }

        /// <summary>
        /// MemberwiseClone copies the fields one by one. Every field is a bool, an int or a
        /// nullable double, so the copy shares no state, and editing it leaves the source
        /// unchanged.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
