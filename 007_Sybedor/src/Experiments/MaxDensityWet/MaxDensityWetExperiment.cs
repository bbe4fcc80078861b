/*
 * Experiment that stores its inputs and results in a nested XML data class and derives maximum dry
 * density and optimal moisture from its Measures collection. Results are ExpResultWithFlag values
 * that are created on first access and bound to this experiment as flag holder, and OnDataChanged
 * rebinds any that were loaded. CalcResults fills the plain results from the measurement with
 * greatest dry density. CalcLargeParticlesResults corrects that same measurement using
 * ContentParticles and DestinyParticles. Moisture results are kept in percent, while the
 * "OptimalWet" elements carry fractions that are converted on read.
 */
using Sybedor.Calculates;
using Sybedor.Experiments.MaxDensityWet.Data;

using JetBrains.Annotations;


namespace Sybedor.Experiments.MaxDensityWet
{
    public sealed class MaxDensityWetExperiment : BaseExperiment<MaxDensityWetExperiment.MaxDensityWetExperimentData>
    {
        public sealed class MaxDensityWetExperimentData : BaseExperimentData
        {
            [System.Xml.Serialization.XmlElement(ElementName = "MaxDensityDrySoil")]
            public ExpResultWithFlag<double?> MaxDensityDrySoil { get; set; }

            /// <summary>
            /// This is a read-only bridge: only ManualValue is carried over, multiplied by 100
            /// (0.14 becomes 14), and the rest of the deserialized object is dropped. The null
            /// getter and the false ShouldSerialize method keep it from being written.
            /// </summary>
            [System.Xml.Serialization.XmlElement(ElementName = "OptimalWet")]
            public ExpResultWithFlag<double?> OptimalWetSerializer
            {
                get => null;
                set => OptimalWet =
                       value == null
                           ? (ExpResultWithFlag<double?>)null
                           : new ExpResultWithFlag<double?>
                               { ManualValue = value.ManualValue * 100.0 };
            }
            [UsedImplicitly]
            private bool ShouldSerializeOptimalWetSerializer() => false;

            [System.Xml.Serialization.XmlElement(ElementName = "OptimalWetPersent")]
            public ExpResultWithFlag<double?> OptimalWet { get; set; }

            [System.Xml.Serialization.XmlElement(ElementName = "MaxDensityDrySoilWithLargeParticles")]
            public ExpResultWithFlag<double?> MaxDensityDrySoilWithLargeParticles { get; set; }

            /// <summary>
            /// Same fraction-to-percent conversion as OptimalWetSerializer, here for the
            /// large-particle moisture result.
            /// </summary>
            [System.Xml.Serialization.XmlElement(ElementName = "OptimalWetWithLargeParticles")]
            public ExpResultWithFlag<double?> OptimalWetWithLargeParticlesSerializer
            {
                get => null;
                set =>
                    OptimalWetWithLargeParticles =
                        value == null
                            ? (ExpResultWithFlag<double?>)null
                            : new ExpResultWithFlag<double?>
                                { ManualValue = value.ManualValue * 100.0 };
            }

            [UsedImplicitly]
            private bool ShouldSerializeOptimalWetWithLargeParticlesSerializer() => false;

            [System.Xml.Serialization.XmlElement(ElementName = "OptimalWetWithLargeParticlesPersent")]
            public ExpResultWithFlag<double?> OptimalWetWithLargeParticles { get; set; }

            [System.Xml.Serialization.XmlElement(ElementName = "ContentParticles")]
            public double? ContentParticles { get; set; }

            [System.Xml.Serialization.XmlElement(ElementName = "DestinyParticles")]
            public double? DestinyParticles { get; set; }

            [System.Xml.Serialization.XmlElement(ElementName = "CollectionData")]
            public Measures CollectionData { get; set; }
        }

        /// <summary>
        /// Deserialized results are pointed back at this experiment as FlagHolder. Null ones are
        /// left for the lazy getters below to create.
        /// </summary>
        protected override void OnDataChanged()
        {
            if (Data.MaxDensityDrySoil != null)
            {
                Data.MaxDensityDrySoil.FlagHolder = this;
            }
            if (Data.OptimalWet != null)
            {
                Data.OptimalWet.FlagHolder = this;
            }
            if (Data.MaxDensityDrySoilWithLargeParticles != null)
            {
                Data.MaxDensityDrySoilWithLargeParticles.FlagHolder = this;
            }
            if (Data.OptimalWetWithLargeParticles != null)
            {
                Data.OptimalWetWithLargeParticles.FlagHolder = this;
            }
        }

        public override string TypeName => "Максимальная плотность при оптимальной влажности";

        /// <summary>
        /// On first read a new result is created for this experiment and stored in Data, so from
        /// then on it is serialized.
        /// </summary>
        public ExpResultWithFlag<double?> MaxDensityDrySoil => Data.MaxDensityDrySoil ??
                                                               (Data.MaxDensityDrySoil =
                                                                   ExpResultWithFlag<double?>.Create(this));

        public ExpResultWithFlag<double?> OptimalWet => Data.OptimalWet ??
                                                        (Data.OptimalWet = ExpResultWithFlag<double?>.Create(this));

        public ExpResultWithFlag<double?> MaxDensityDrySoilWithLargeParticles => Data.MaxDensityDrySoilWithLargeParticles ??
                                                                                 (Data.MaxDensityDrySoilWithLargeParticles =
                                                                                     ExpResultWithFlag<double?>.Create(this));

        public ExpResultWithFlag<double?> OptimalWetWithLargeParticles => Data.OptimalWetWithLargeParticles ??
                                                                          (Data.OptimalWetWithLargeParticles =
                                                                              ExpResultWithFlag<double?>.Create(this));

        public double? ContentParticles
        {
            get => Data.ContentParticles;
            set => Data.ContentParticles = value;
        }

        public double? DestinyParticles
        {
            get => Data.DestinyParticles;
            set => Data.DestinyParticles = value;
        }

        /// <summary>
        /// On first access an empty collection is created with one blank Measure already in it.
        /// CalcResults reads Data.CollectionData directly, so it returns early if this getter was
        /// never called.
        /// </summary>
        public Measures CollectionData
        {
            get
            {
                if (Data.CollectionData == null)
                {
                    Data.CollectionData = new Measures();
                    Data.CollectionData.Add(new Measure());
                }

                return Data.CollectionData;
            }
        }

        /// <summary>
        /// The measurement with greatest DryDensity supplies both results: its dry density and its
        /// W in percent. Both results are cleared when the collection is empty. When the collection
        /// was never created the method does nothing, not even clearing.
        /// </summary>
        public void CalcResults()
        {
            if (Data.CollectionData == null)
            {
                return;
            }

            Measure result = Data.CollectionData.ResultMeasurement;
            if (result != null)
            {
                this.MaxDensityDrySoil.Value = result.DryDensity;
                this.OptimalWet.Value = result.W;
            }
            else
            {
                this.MaxDensityDrySoil.Value = null;
                this.OptimalWet.Value = null;
            }
        }

        /// <summary>
        /// Applies the large-particle corrections to the same chosen measurement. A null
        /// ContentParticles or DestinyParticles turns both results null through nullable
        /// arithmetic.
        /// </summary>
        public void CalcLargeParticlesResults()
        {
            if (Data.CollectionData == null)
            {
                return;
            }

            Measure result = Data.CollectionData.ResultMeasurement;
            if (result != null)
            {
                this.MaxDensityDrySoilWithLargeParticles.Value = result.GetMaxDensityDrySoilWithLargeParticles(this.ContentParticles, this.DestinyParticles);
                this.OptimalWetWithLargeParticles.Value = result.GetOptimalWetWithLargeParticles(this.ContentParticles);
            }
            else
            {
                this.MaxDensityDrySoilWithLargeParticles.Value = null;
                this.OptimalWetWithLargeParticles.Value = null;
            }
        }
    }
}
