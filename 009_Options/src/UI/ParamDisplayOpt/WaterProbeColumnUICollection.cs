/*
 * Provides default column display settings for water probe parameters on top of
 * ColumnUICollection, built by Create from a fixed table. Unlike the soil collection, this class
 * does not override the indexer, so each parameter is looked up under exactly the key it is given,
 * with no grouping of related keys.
 */
using Common.Data;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Options.UI.ParamDisplayOpt
{
    /// <summary>
    /// Serialized data carries this contract name, so changing it stops earlier saved collections
    /// from matching.
    /// </summary>
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Reviewed.")]
    [DataContract(Name = "WaterProbeColumnUICollection", Namespace = "")]
    public sealed class WaterProbeColumnUICollection : ColumnUICollection<WaterProbeParams>
    {
        #region Construction and destruction

        /// <summary>
        /// Private, so code outside this class gets instances only through Create.
        /// </summary>
        private WaterProbeColumnUICollection(IDictionary<WaterProbeParams, ColumnUI> columnUIOptions)
            : base(columnUIOptions)
        {
        }

        #endregion Construction and destruction

        #region Implementation of ColumnUICollection<WaterProbeParams>

        /// <summary>
        /// Each call builds a new dictionary for the new instance.
        /// </summary>
        public static WaterProbeColumnUICollection Create()
        {
            return new WaterProbeColumnUICollection(DefaultsWaterParamDisplayOptions());
        }

        /// <summary>
        /// Every entry except the first uses ColumnUI(3); enum value 4 gets ColumnUI(2).
        /// </summary>
        private static Dictionary<WaterProbeParams, ColumnUI> DefaultsWaterParamDisplayOptions()
        {
            // There are thirty entries, each written as a numeric enum value covering 4 to 18 and
            // 21 to 35, so values 19 and 20 have no entry. Add runs for each pair, so a repeated
            // key throws ArgumentException and Create fails.
            return new Dictionary<WaterProbeParams, ColumnUI>
            {
                { (WaterProbeParams)4, new ColumnUI(2) { } },
                { (WaterProbeParams)5, new ColumnUI(3) { } },
                { (WaterProbeParams)6, new ColumnUI(3) { } },
                { (WaterProbeParams)7, new ColumnUI(3) { } },
                { (WaterProbeParams)8, new ColumnUI(3) { } },
                { (WaterProbeParams)9, new ColumnUI(3) { } },
                { (WaterProbeParams)10, new ColumnUI(3) { } },
                { (WaterProbeParams)11, new ColumnUI(3) { } },
                { (WaterProbeParams)12, new ColumnUI(3) { } },
                { (WaterProbeParams)13, new ColumnUI(3) { } },
                { (WaterProbeParams)14, new ColumnUI(3) { } },
                { (WaterProbeParams)15, new ColumnUI(3) { } },
                { (WaterProbeParams)16, new ColumnUI(3) { } },
                { (WaterProbeParams)17, new ColumnUI(3) { } },
                { (WaterProbeParams)18, new ColumnUI(3) { } },
                { (WaterProbeParams)21, new ColumnUI(3) { } },
                { (WaterProbeParams)22, new ColumnUI(3) { } },
                { (WaterProbeParams)23, new ColumnUI(3) { } },
                { (WaterProbeParams)24, new ColumnUI(3) { } },
                { (WaterProbeParams)25, new ColumnUI(3) { } },
                { (WaterProbeParams)26, new ColumnUI(3) { } },
                { (WaterProbeParams)27, new ColumnUI(3) { } },
                { (WaterProbeParams)28, new ColumnUI(3) { } },
                { (WaterProbeParams)29, new ColumnUI(3) { } },
                { (WaterProbeParams)30, new ColumnUI(3) { } },
                { (WaterProbeParams)31, new ColumnUI(3) { } },
                { (WaterProbeParams)32, new ColumnUI(3) { } },
                { (WaterProbeParams)33, new ColumnUI(3) { } },
                { (WaterProbeParams)34, new ColumnUI(3) { } },
                { (WaterProbeParams)35, new ColumnUI(3) { } },
            };
        }

        #endregion Implementation of ColumnUICollection<WaterProbeParams>
    }
}
