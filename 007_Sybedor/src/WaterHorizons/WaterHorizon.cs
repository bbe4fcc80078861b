/*
 * Describes a named water horizon as a synchronised model object. Its name, description, excluded
 * probe parameters and Kf flag live in the serialised WaterHorizonData payload. The constructor
 * builds one WaterAggrInputParamsFromNorms over this horizon and shares it between the GOST and SP
 * aggressiveness calculators. Norm statistics, the chemical formula and the classification are
 * built lazily on first read and cached on the instance. ResetNormatives clears only the
 * statistics cache.
 */
using System.Xml.Serialization;
using Sybedor.Common;
using Sybedor.Experiments.Chemistry;
using Sybedor.ExcludableExpResults;
using Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness;
using Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.ByGost;
using Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.BySp;
using CommonModel;

namespace Sybedor.WaterHorizons
{
    public sealed class WaterHorizon : GeoSyncObject<WaterHorizon.WaterHorizonData>, IWaterAggrCalcHolder, INamedObject
    {
        #region Xml-объекты
        /// <summary>
        /// Holds everything that is persisted for a horizon; the cached calculation objects below
        /// are not part of it.
        /// </summary>
        [XmlType("WaterHorizonData")]
        public sealed class WaterHorizonData
        {
            [XmlElement("Name")]
            public string Name { get; set; }
            [XmlElement("Description")]
            public string Description { get; set; }
            [XmlElement("ExcludedExpResultsColl")]
            public ExcludedWaterProbeParamsCollection ExcludedExpResultsColl { get; set; }
            [XmlElement(ElementName = "IsKfLess01")]
            public bool IsKfLess01 { get; set; }
        }
        #endregion Xml-объекты

        /// <summary>
        /// These caches are not serialised and start as null; each is filled on the first read of
        /// its property.
        /// </summary>
        private WaterHorizonNorm _statistics;
        private ChemistryWaterFormula _formula;
        private ChemistryWaterClassification _classification;

        public WaterHorizon()
        {
            // One input-parameter object built from this horizon is passed to both calculators, so
            // both read the same source data.
            var watercalcinparams = new WaterAggrInputParamsFromNorms(this);
            AggrByGost = new WaterAggrByGostCalcs(watercalcinparams);
            AggrBySp = new WaterAggrBySpCalcs(watercalcinparams);
        }

        public override string TypeName
        {
            get { return "Водоносный горизонт"; }
        }

        public string Name
        {
            get { return Data.Name; }
            set { Data.Name = value; }
        }

        public string Description
        {
            get { return Data.Description; }
            set { Data.Description = value; }
        }

        /// <summary>
        /// On first read this builds a WaterHorizonNorm for this horizon and runs
        /// RecalculateEverything once. Later reads return the cached object without recalculating.
        /// </summary>
        public WaterHorizonNorm Statistics
        {
            get
            {
                if (_statistics != null)
                {
                    return _statistics;
                }
                _statistics = new WaterHorizonNorm(this);
                _statistics.RecalculateEverything();
                return _statistics;
            }
        }

        /// <summary>
        /// Drops the cached statistics so the next Statistics read rebuilds and recalculates them.
        /// The cached formula and classification are left as they are.
        /// </summary>
        public void ResetNormatives()
        {
            _statistics = null;
        }

        public ExcludedWaterProbeParamsCollection ExcludedProbeParamsColl
        {
            // Creates and stores an empty collection in the payload on first access, so callers
            // never get null and later additions are serialised.
            get { return Data.ExcludedExpResultsColl ?? (Data.ExcludedExpResultsColl = new ExcludedWaterProbeParamsCollection()); }
        }

        public ChemistryWaterFormula Formula
        {
            get
            {
                if (_formula == null)
                {
                    _formula = new ChemistryWaterFormula(new ChemistryWaterFormulaForHorizon(this));
                }
                return _formula;
            }
        }

        /// <summary>
        /// The classification object is built once and cached, but ToString is called on it at
        /// every read.
        /// </summary>
        public string Classification
        {
            get
            {
                if (_classification == null)
                {
                    _classification = new ChemistryWaterClassification(new ChemistryWaterFormulaForHorizon(this));
                }
                return _classification.ToString();
            }
        }

        public WaterAggrByGostCalcs AggrByGost { get; private set; }
        public WaterAggrBySpCalcs AggrBySp { get; private set; }

        public double? YearlyAverageTemperature
        {
            get
            {
                // Returns null when the horizon is not attached to a model. Otherwise it reads the
                // yearly average temperature from the current project's climate settings.
                return Model != null ? Model.Project.ClimateSettings.YearlyAverageTemperature : default(double?);
            }
        }

        /// <summary>
        /// В данных (Kf) есть прочерки, потому что (Kf)≤0,1 м/сут.
        /// </summary>
        public bool IsKfLess01
        {
            get { return Data.IsKfLess01; }
            set { Data.IsKfLess01 = value; }
        }
    }
}
