/*
 * Turns a ShiftExperiment into a "ShiftExperiment" element holding up to three Structure entries,
 * one per test condition, each pairing a rounded C and Fi with the experiment's measures. Every
 * Structure uses the same measure list with the same P and W but its own shear column: T1, T2 or
 * T3 for the first, second and third condition. Measures are kept as a deferred LINQ query, so
 * their adapters are created when the serializer enumerates them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Common.Data;
using CommonModel;
using Sybedor.Experiments;
using Sybedor.Experiments.Mechanical.Shift;
using XmlInteroperation.XmlAdapters.Common;

namespace XmlInteroperation.XmlAdapters.DocxReports.Probes.Experiments
{
    [DataContract(Name = "ShiftExperiment", Namespace = "")]
    internal sealed class ShiftExpXmlAdapter
    {
        [DataMember(Name = "TypeName", EmitDefaultValue = false)]
        private readonly string _typeName;

        [DataMember(Name = "Structures", EmitDefaultValue = false)]
        private List<ShiftStructureXmlAdapter> _structures;

        public ShiftExpXmlAdapter(ShiftExperiment exp)
        {
            _typeName = exp.TypeName;

            // A condition is written when either C or Fi is present; for example, C2 null with Fi2
            // set still adds the second structure, with Round applied to the null C2.
            if (IsStructureExist(exp.C1.Value, exp.Fi1.Value))
            {
                Structures.Add(new ShiftStructureXmlAdapter("Естественная структура",
                    exp.C1.Value.Round(SoilProbeParams.COhE),
                    exp.Fi1.Value.Round(SoilProbeParams.CFi),
                    exp.Measures.Select(m => new ShiftMeasureXmlAdapter(m.P.Round(3), m.T1.Round(3),
                        new PercentageOrUnitFractionXmlAdapter(new PercentageOrUnitFraction() {UnitFraction = m.W}, SoilProbeParams.W)))));
            }

            if (IsStructureExist(exp.C2.Value, exp.Fi2.Value))
            {
                Structures.Add(new ShiftStructureXmlAdapter("Подготовл. поверхность",
                    exp.C2.Value.Round(SoilProbeParams.COhE),
                    exp.Fi2.Value.Round(SoilProbeParams.CFi),
                    exp.Measures.Select(m => new ShiftMeasureXmlAdapter(m.P.Round(3), m.T2.Round(3),
                        new PercentageOrUnitFractionXmlAdapter(new PercentageOrUnitFraction() {UnitFraction = m.W}, SoilProbeParams.W)))));
            }

            if (IsStructureExist(exp.C3.Value, exp.Fi3.Value))
            {
                Structures.Add(new ShiftStructureXmlAdapter("Подготовл. и смоч. поверхность",
                    exp.C3.Value.Round(SoilProbeParams.COhE),
                    exp.Fi3.Value.Round(SoilProbeParams.CFi),
                    exp.Measures.Select(m => new ShiftMeasureXmlAdapter(m.P.Round(3), m.T3.Round(3),
                        new PercentageOrUnitFractionXmlAdapter(new PercentageOrUnitFraction() {UnitFraction = m.W}, SoilProbeParams.W)))));
            }
        }

        /// <summary>
        /// The list is created on first use only, so an experiment with no C or Fi in any condition
        /// leaves _structures null, and EmitDefaultValue = false omits the Structures element.
        /// </summary>
        private List<ShiftStructureXmlAdapter> Structures => _structures ?? (_structures = new List<ShiftStructureXmlAdapter>());

        private static bool IsStructureExist(double? c, double? fi) => c.HasValue || fi.HasValue;
    }

    [DataContract(Name = "ShiftMeasure", Namespace = "")]
    internal sealed class ShiftMeasureXmlAdapter : DataObjectXmlAdapter<ShearMeasure>
    {
        [DataMember(Name = "P", EmitDefaultValue = false)]
        private readonly string _p;

        [DataMember(Name = "T", EmitDefaultValue = false)]
        private readonly string _t;

        [DataMember(Name = "WAfter", EmitDefaultValue = false)]
        private readonly PercentageOrUnitFractionXmlAdapter _wAfter;

        /// <summary>
        /// Holds one row of pre-rounded P and T strings plus the WAfter adapter, as built by
        /// ShiftExpXmlAdapter for one structure's shear column.
        /// </summary>
        public ShiftMeasureXmlAdapter(string p, string t, PercentageOrUnitFractionXmlAdapter wAfter)
        {
            _p = p;
            _t = t;
            _wAfter = wAfter;
        }
    }

    [DataContract(Name = "Structure", Namespace = "")]
    internal sealed class ShiftStructureXmlAdapter
    {
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        private readonly string _name;

        [DataMember(Name = "C", EmitDefaultValue = false)]
        private readonly string _c;

        [DataMember(Name = "Fi", EmitDefaultValue = false)]
        private readonly string _fi;

        [DataMember(Name = "Measures", EmitDefaultValue = false)]
        private readonly IEnumerable<ShiftMeasureXmlAdapter> _measures;

        /// <summary>
        /// Stores the measures sequence as given, without copying it; when that sequence is the
        /// Select query from ShiftExpXmlAdapter, it is evaluated again each time it is enumerated.
        /// </summary>
        public ShiftStructureXmlAdapter(string name, string c, string fi, IEnumerable<ShiftMeasureXmlAdapter> measures)
        {
            _name = name;
            _c = c;
            _fi = fi;
            _measures = measures;
        }
    }
}
