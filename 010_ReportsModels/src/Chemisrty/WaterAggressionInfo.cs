/*
 * Defines the row type for a water aggressiveness data set. Each row holds the sample's Ige and
 * hole, a single depth, the So42, Cl and pH values, and text columns of aggressiveness results
 * grouped by cement type or aggressive component and by concrete grade. Two further columns cover
 * metal structures. Apart from the constant MatrixId, every property is a plain settable value
 * with no logic.
 */
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;
using Sybedor.Probes;
using JetBrains.Annotations;
using Sybedor.Models;
using Common.Data;

namespace Reports.Models.Chemisrty
{
    [UsedByReports]
    public class WaterAggressionInfo
    {
        /// <summary>
        /// Constant 1 on every row, as in SoilAggressionInfo.
        /// </summary>
        public int MatrixId { get { return 1; } }
        public string IgeNum { get; set; }
        public string HoleNum { get; set; }
        /// <summary>
        /// A single nullable depth, unlike the From-To text and DepthTo of the soil row.
        /// </summary>
        public double? Depth { get; set; }
        public double? So42 { get; set; }
        public double? Cl { get; set; }
        public double? Ph { get; set; }

        public string W4PortlandCement { get; set; }
        public string W6PortlandCement { get; set; }
        public string W8PortlandCement { get; set; }
        /// <summary>
        /// The W10 column of each cement group is named W1014 here, whereas SoilAggressionInfo
        /// names the matching columns W10.
        /// </summary>
        public string W1014PortlandCement { get; set; }
        public string W16PortlandCement { get; set; }

        public string W4SlagPortlandCement { get; set; }
        public string W6SlagPortlandCement { get; set; }
        public string W8SlagPortlandCement { get; set; }
        public string W1014SlagPortlandCement { get; set; }
        public string W16SlagPortlandCement { get; set; }

        public string W4SulfateCement { get; set; }
        public string W6SulfateCement { get; set; }
        public string W8SulfateCement { get; set; }
        public string W1014SulfateCement { get; set; }
        public string W16SulfateCement { get; set; }

        /// <summary>
        /// The chloride columns come in two sets of three grades, W6 to W10, told apart by the
        /// PermWetting and TempWetting parts of their names. This group has no W4 or W16 column.
        /// </summary>
        public string W6PermWettingFerroConcreteCl { get; set; }
        public string W8PermWettingFerroConcreteCl { get; set; }
        public string W10PermWettingFerroConcreteCl { get; set; }
        public string W6TempWettingFerroConcreteCl { get; set; }
        public string W8TempWettingFerroConcreteCl { get; set; }
        public string W10TempWettingFerroConcreteCl { get; set; }

        /// <summary>
        /// Each component group from Hco3 to NaK has four grades, W4 to W10, and none has a W16
        /// column.
        /// </summary>
        public string W4Hco3AggrToConcrete { get; set; }
        public string W6Hco3AggrToConcrete { get; set; }
        public string W8Hco3AggrToConcrete { get; set; }
        public string W10Hco3AggrToConcrete { get; set; }

        public string W4PhAggrToConcrete { get; set; }
        public string W6PhAggrToConcrete { get; set; }
        public string W8PhAggrToConcrete { get; set; }
        public string W10PhAggrToConcrete { get; set; }

        public string W4Co2AggrToConcrete { get; set; }
        public string W6Co2AggrToConcrete { get; set; }
        public string W8Co2AggrToConcrete { get; set; }
        public string W10Co2AggrToConcrete { get; set; }

        public string W4MgAggrToConcrete { get; set; }
        public string W6MgAggrToConcrete { get; set; }
        public string W8MgAggrToConcrete { get; set; }
        public string W10MgAggrToConcrete { get; set; }

        public string W4Nh4AggrToConcrete { get; set; }
        public string W6Nh4AggrToConcrete { get; set; }
        public string W8Nh4AggrToConcrete { get; set; }
        public string W10Nh4AggrToConcrete { get; set; }

        public string W4NaKAggrToConcrete { get; set; }
        public string W6NaKAggrToConcrete { get; set; }
        public string W8NaKAggrToConcrete { get; set; }
        public string W10NaKAggrToConcrete { get; set; }

        /// <summary>
        /// Two final columns that are not split by concrete grade.
        /// </summary>
        public string WaterAggrToMetalStructs { get; set; }
        public string LiqAggrToMetalStructs { get; set; }

    }
}
