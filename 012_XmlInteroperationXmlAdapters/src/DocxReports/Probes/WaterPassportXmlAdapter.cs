/*
 * Exposes a water probe and its water-chemistry experiment as a flat set of XML elements under a
 * "Probe" data contract, for DataContractSerializer to write. Each data member is a computed
 * read-only property that reads the wrapped probe held in DataObject, turns the value into text
 * and yields null when a source is missing, so EmitDefaultValue = false drops that element instead
 * of writing an empty one. Ion results appear in three units, each passed through Round(2).
 * Aggressiveness verdicts are filtered against the Undefined marker. The water-horizon name is
 * found by matching the hole's water layers against the collection given to the constructor.
 * Nothing is cached, so every serialization pass recomputes each getter from the current state of
 * the probe.
 */
using Sybedor.Common;
using Sybedor.Probes;
using Sybedor.WaterHorizons;
using System;
using System.Runtime.Serialization;
using XmlInteroperation.XmlAdapters.Common;

namespace XmlInteroperation.XmlAdapters.DocxReports.Probes
{
    /// <summary>
    /// An empty Namespace and the Name Probe make the serializer write a Probe element with no XML
    /// namespace. No member sets Order, so DataContractSerializer writes the elements after any
    /// data members inherited from the base adapter, sorted by data-member name rather than in the
    /// order they appear in this class.
    /// </summary>
    [DataContract(Namespace = "", Name = "Probe")]
    sealed class WaterPassportXmlAdapter : DataObjectXmlAdapter<WaterProbe>
    {
        /// <summary>
        /// Horizon collection that only WhNumber searches. It may stay null, and then WhNumber
        /// returns null and its element is left out.
        /// </summary>
        private WaterHorizonCollection waterHoriz = null;
        /// <summary>
        /// Marker text compared with every aggressiveness result below. A result equal to it
        /// becomes null, so the element is omitted rather than printed. The comparison uses string
        /// !=, which compares contents, not references, so an equal string built elsewhere also
        /// matches.
        /// </summary>
        private string Undefined = "Не определено";

        /// <summary>
        /// Takes the probe whose data every getter reads and the horizon collection used only by
        /// WhNumber. A null collection is accepted and simply leaves WhNumber empty.
        /// </summary>
        public WaterPassportXmlAdapter(WaterProbe probe, WaterHorizonCollection waterHorizColl)
        {
            // DataObject belongs to the base adapter. It must be set before serialization starts,
            // because each getter dereferences it on every read.
            DataObject = probe;
            // The reference is kept, not copied, so changes made to the collection before
            // serialization show up in WhNumber.
            waterHoriz = waterHorizColl;
        }

        /// <summary>
        /// The lab number comes straight from the probe's Name. The empty setter, repeated on every
        /// member here, is there because DataContractSerializer requires a set accessor on a
        /// data-member property. Values read back during deserialization are discarded. Private
        /// members are serialized as long as they carry DataMember.
        /// </summary>
        [DataMember(Name = "LabNumber", EmitDefaultValue = false)]
        private string LabNumber { get => DataObject.Name; set { } }

        /// <summary>
        /// Returns null when the probe has no hole, which removes the element. This is the only
        /// public data member, but visibility does not change how the serializer treats it.
        /// </summary>
        [DataMember(Name = "HoleName", EmitDefaultValue = false)]
        public string HoleName { get => DataObject.Hole == null ? null : DataObject.Hole.Name; set { } }


        /// <summary>
        /// The two nested conditionals mean that a missing experiment and a missing execution date
        /// both give null. Otherwise the date is formatted with the standard "d" pattern, which is
        /// the short date of the current culture, so the text depends on the culture in effect when
        /// serializing.
        /// </summary>
        [DataMember(Name = "ExtractDate", EmitDefaultValue = false)]
        private string ExtractDate { get => DataObject.ChemistryWaterExperiment != null ? DataObject.ChemistryWaterExperiment.ExecutionDate == null ? null : DataObject.ChemistryWaterExperiment.ExecutionDate.Value.ToString("d") : null; set { } }

        /// <summary>
        /// Depth has no null guard and no link to the experiment, so it is read even for probes
        /// without chemistry. The same depth drives the horizon match in WhNumber.
        /// </summary>
        [DataMember(Name = "Depth", EmitDefaultValue = false)]
        private string Depth { get => DataObject.Depth.Round(2); set { } }

        /// <summary>
        /// The boolean flag picks one of two fixed labels. The element is therefore present for
        /// every probe that has an experiment and absent only when there is none. Despite the Is
        /// prefix, the XML value is text, not a boolean.
        /// </summary>
        [DataMember(Name = "IsKfLess01", EmitDefaultValue = false)]
        private string IsKfLess01 { get => DataObject.ChemistryWaterExperiment != null ? DataObject.ChemistryWaterExperiment.IsKfLess01 ? "Кф<0,1" : "Кф>0,1" : null; set { } }

        /// <summary>
        /// Finds the name of the water horizon that the probe's depth falls into. A null hole, a
        /// null water-layer list or a null horizon collection ends the search with null.
        /// </summary>
        [DataMember(Name = "WhNumber", EmitDefaultValue = false)]
        private string WhNumber
        {
            // A layer qualifies when its Top is set, the probe depth is greater than or equal to
            // that top according to MathUtils.GreaterEqual, and its horizon Guid is non-empty and
            // equals the horizon's Guid. Only the top is compared with the depth. A layer with an
            // empty Guid never matches, even a horizon whose own Guid is empty, and a layer
            // without a top is skipped.
            get
            {
                // Horizons form the outer loop and layers the inner one, so when several qualify,
                // the first horizon in the collection's order wins, not the layer nearest the
                // probe. Example: at depth 5, layer L1 has top 2 and links to H1, layer L2 has top
                // 4 and links to H2, and the collection is [H1, H2]. H1 is checked first and L1
                // qualifies because 5 ≥ 2, so H1's name is returned even though L2 lies closer.
                if (DataObject.Hole != null)
                    if (DataObject.Hole.WaterLayers != null)
                        if (waterHoriz != null)
                            foreach (var item in waterHoriz)
                                foreach (var w in DataObject.Hole.WaterLayers)
                                    if (w.Top.HasValue)
                                        if (global::Common.Utils.MathUtils.GreaterEqual(DataObject.Depth, w.Top.Value))
                                            if (w.WaterHorizonGuid != Guid.Empty && w.WaterHorizonGuid == item.Guid)
                                                return item.Name;

                // This point is reached when no horizon-layer pair matched or when any source was
                // null. The null result drops the element.
                return null;
            }
            set { }
        }

        /// <summary>
        /// The ion elements below follow one pattern: three elements per ion, one each for MgLiter,
        /// MilligramEquivalent and PercentEquivalent. Each is read from the experiment's stored
        /// result for that ion and converted by GetResultInUnit. The element suffix shows the unit:
        /// MgLitr, MgEqv or EqvPerc.
        /// </summary>
        [DataMember(Name = "HCO3_MgLitr", EmitDefaultValue = false)]
        private string HCO3_MgLitr
        {
            // The outer test covers only the experiment. Once an experiment exists, this getter
            // expects the Hco3Co3 group and its Hco3Result to be present. The ?. after
            // GetResultInUnit turns a null conversion into a missing element.
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Hco3Co3.Hco3Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgLiter)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// The same HCO3 result as above, converted to MilligramEquivalent. Each of the three
        /// getters calls GetResultInUnit on its own, so the conversion runs once per element on
        /// every serialization.
        /// </summary>
        [DataMember(Name = "HCO3_MgEqv", EmitDefaultValue = false)]
        private string HCO3_MgEqv
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Hco3Co3.Hco3Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MilligramEquivalent)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// The PercentEquivalent share of HCO3. It goes through the same Round(2) step as the
        /// absolute units, so all three HCO3 elements are formatted alike.
        /// </summary>
        [DataMember(Name = "HCO3_EqvPerc", EmitDefaultValue = false)]
        private string HCO3_EqvPerc
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Hco3Co3.Hco3Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.PercentEquivalent)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// CO3 comes from the same Hco3Co3 group as HCO3, through Co3Result instead of Hco3Result.
        /// The two ions are therefore always written from one group object.
        /// </summary>
        [DataMember(Name = "CO3_MgLitr", EmitDefaultValue = false)]
        private string CO3_MgLitr
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Hco3Co3.Co3Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgLiter)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// The CO3 value in MilligramEquivalent. Apart from the unit argument it is identical to
        /// CO3_MgLitr.
        /// </summary>
        [DataMember(Name = "CO3_MgEqv", EmitDefaultValue = false)]
        private string CO3_MgEqv
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Hco3Co3.Co3Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MilligramEquivalent)?.Round(2) : null;
            set { }
        }

        /// <summary>
        /// Like the other EqvPerc members for Cl, SO4, NO3, NO2 and F, this one uses ?. on the
        /// experiment instead of a conditional.
        /// </summary>
        [DataMember(Name = "CO3_EqvPerc", EmitDefaultValue = false)]
        private string CO3_EqvPerc
        {
            // When the experiment is null, ?. skips the whole remaining chain, including
            // GetResultInUnit and Round, and the value is null. That gives the same output as the
            // "!= null ? … : null" form its neighbours use.
            get => DataObject.ChemistryWaterExperiment?.Hco3Co3
                .Co3Result.Value.GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.PercentEquivalent)?.Round(2);
            set { }
        }

        /// <summary>
        /// Chloride is read from Cl.Result, a group holding a single ion, unlike the paired Hco3Co3
        /// and Ca2Mg2 groups.
        /// </summary>
        [DataMember(Name = "Cl_MgLitr", EmitDefaultValue = false)]
        private string Cl_MgLitr
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Cl.Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgLiter)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// The chloride value in MilligramEquivalent. It has the same null behaviour as Cl_MgLitr:
        /// a missing experiment or a null conversion gives no element.
        /// </summary>
        [DataMember(Name = "Cl_MgEqv", EmitDefaultValue = false)]
        private string Cl_MgEqv
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Cl.Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MilligramEquivalent)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// The chloride percentage share in the ?. chain form. A null experiment short-circuits the
        /// chain to null.
        /// </summary>
        [DataMember(Name = "Cl_EqvPerc", EmitDefaultValue = false)]
        private string Cl_EqvPerc
        {
            get => DataObject.ChemistryWaterExperiment?.Cl.Result.Value
                .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.PercentEquivalent)?.Round(2);
            set { }
        }

        /// <summary>
        /// Sulfate is read from the experiment's So42 group, so the source name differs from the
        /// SO4 element prefix.
        /// </summary>
        [DataMember(Name = "SO4_MgLitr", EmitDefaultValue = false)]
        private string SO4_MgLitr
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.So42.Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgLiter)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// The sulfate value in MilligramEquivalent, converted from the same So42 result as the
        /// mg/l element.
        /// </summary>
        [DataMember(Name = "SO4_MgEqv", EmitDefaultValue = false)]
        private string SO4_MgEqv
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.So42.Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MilligramEquivalent)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// The sulfate percentage share. It follows the ?. chain form, so a null experiment or a
        /// null conversion omits the element.
        /// </summary>
        [DataMember(Name = "SO4_EqvPerc", EmitDefaultValue = false)]
        private string SO4_EqvPerc
        {
            get => DataObject.ChemistryWaterExperiment?.So42.Result.Value
                .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.PercentEquivalent)?.Round(2);
            set { }
        }

        /// <summary>
        /// Nitrate is read from No3.Result. Its three elements differ only in the unit passed to
        /// GetResultInUnit.
        /// </summary>
        [DataMember(Name = "NO3_MgLitr", EmitDefaultValue = false)]
        private string NO3_MgLitr
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.No3.Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgLiter)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// The nitrate value in MilligramEquivalent from the same No3 result.
        /// </summary>
        [DataMember(Name = "NO3_MgEqv", EmitDefaultValue = false)]
        private string NO3_MgEqv
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.No3.Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MilligramEquivalent)?.Round(2)
                : null;
            set { }
        }

        [DataMember(Name = "NO3_EqvPerc", EmitDefaultValue = false)]
        private string NO3_EqvPerc
        {
            get => DataObject.ChemistryWaterExperiment?.No3.Result.Value
                .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.PercentEquivalent)?.Round(2);
            set { }
        }

        /// <summary>
        /// Nitrite is read from No2.Result. It is kept apart from nitrate, with its own three
        /// elements.
        /// </summary>
        [DataMember(Name = "NO2_MgLitr", EmitDefaultValue = false)]
        private string NO2_MgLitr
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.No2.Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgLiter)?.Round(2)
                : null;
            set { }
        }

        [DataMember(Name = "NO2_MgEqv", EmitDefaultValue = false)]
        private string NO2_MgEqv
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.No2.Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MilligramEquivalent)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// The nitrite percentage share, written with the ?. chain form like the other
        /// single-result anions.
        /// </summary>
        [DataMember(Name = "NO2_EqvPerc", EmitDefaultValue = false)]
        private string NO2_EqvPerc
        {
            get => DataObject.ChemistryWaterExperiment?.No2.Result.Value
                .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.PercentEquivalent)?.Round(2);
            set { }
        }

        /// <summary>
        /// Fluoride is read from F.Value directly, with no Result step. Po43, Na, K, Fe2 and Fe3
        /// below are read the same way.
        /// </summary>
        [DataMember(Name = "F_MgLitr", EmitDefaultValue = false)]
        private string F_MgLitr
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.F.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgLiter)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// The fluoride value in MilligramEquivalent. The unit argument is the only difference from
        /// F_MgLitr.
        /// </summary>
        [DataMember(Name = "F_MgEqv", EmitDefaultValue = false)]
        private string F_MgEqv
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.F.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MilligramEquivalent)?.Round(2)
                : null;
            set { }
        }

        [DataMember(Name = "F_EqvPerc", EmitDefaultValue = false)]
        private string F_EqvPerc
        {
            get => DataObject.ChemistryWaterExperiment?.F.Value
                .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.PercentEquivalent)?.Round(2);
            set { }
        }

        /// <summary>
        /// Phosphate is read from Po43.Value. Like fluoride, it has no Result step between the ion
        /// and its value.
        /// </summary>
        [DataMember(Name = "PO4_MgLitr", EmitDefaultValue = false)]
        private string PO4_MgLitr
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Po43.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgLiter)?.Round(2)
                : null;
            set { }
        }

        [DataMember(Name = "PO4_MgEqv", EmitDefaultValue = false)]
        private string PO4_MgEqv
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Po43.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MilligramEquivalent)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// Unlike the anions just above, the phosphate percentage uses the explicit experiment test
        /// rather than the ?. chain. The output is the same either way.
        /// </summary>
        [DataMember(Name = "PO4_EqvPerc", EmitDefaultValue = false)]
        private string PO4_EqvPerc
        {
            get => DataObject.ChemistryWaterExperiment != null
               ? DataObject.ChemistryWaterExperiment.Po43.Value
                   .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.PercentEquivalent)?.Round(2)
               : null;
            set { }
        }

        /// <summary>
        /// The anion total is produced by the experiment's CalcAnSumInUnit for the requested unit.
        /// This getter only rounds the total and does not add up the ion elements above.
        /// </summary>
        [DataMember(Name = "AnSum_MgLitr", EmitDefaultValue = false)]
        private string AnSum_MgLitr
        {
            get => DataObject.ChemistryWaterExperiment != null
               ? DataObject.ChemistryWaterExperiment.CalcAnSumInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgLiter)?.Round(2)
               : null;
            set { }
        }

        /// <summary>
        /// The anion total in MilligramEquivalent, computed again by CalcAnSumInUnit for this unit.
        /// </summary>
        [DataMember(Name = "AnSum_MgEqv", EmitDefaultValue = false)]
        private string AnSum_MgEqv
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.CalcAnSumInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MilligramEquivalent)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// The anion total expressed as PercentEquivalent. It goes through the same
        /// null-to-omission path as the other totals.
        /// </summary>
        [DataMember(Name = "AnSum_EqvPerc", EmitDefaultValue = false)]
        private string AnSum_EqvPerc
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.CalcAnSumInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.PercentEquivalent)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// Calcium and magnesium share the Ca2Mg2 group, split into Ca2Result and Mg2Result. A
        /// probe's experiment supplies both through one object.
        /// </summary>
        [DataMember(Name = "Ca_MgLitr", EmitDefaultValue = false)]
        private string Ca_MgLitr
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Ca2Mg2.Ca2Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgLiter)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// The calcium value in MilligramEquivalent from Ca2Result.
        /// </summary>
        [DataMember(Name = "Ca_MgEqv", EmitDefaultValue = false)]
        private string Ca_MgEqv
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Ca2Mg2.Ca2Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MilligramEquivalent)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// The calcium percentage share. It uses the explicit experiment test, as all the cation
        /// elements do except the NaK sum.
        /// </summary>
        [DataMember(Name = "Ca_EqvPerc", EmitDefaultValue = false)]
        private string Ca_EqvPerc
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Ca2Mg2.Ca2Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.PercentEquivalent)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// Magnesium is read from the Mg2Result half of the same Ca2Mg2 group used for calcium.
        /// </summary>
        [DataMember(Name = "Mg_MgLitr", EmitDefaultValue = false)]
        private string Mg_MgLitr
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Ca2Mg2.Mg2Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgLiter)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// The magnesium value in MilligramEquivalent.
        /// </summary>
        [DataMember(Name = "Mg_MgEqv", EmitDefaultValue = false)]
        private string Mg_MgEqv
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Ca2Mg2.Mg2Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MilligramEquivalent)?.Round(2)
                : null;
            set { }
        }

        [DataMember(Name = "Mg_EqvPerc", EmitDefaultValue = false)]
        private string Mg_EqvPerc
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Ca2Mg2.Mg2Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.PercentEquivalent)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// Total iron is read from Fe.Result, while Fe2 and Fe3 further down read their own Value
        /// members. The three are separate elements, and none is derived from another here.
        /// </summary>
        [DataMember(Name = "Fe_MgLitr", EmitDefaultValue = false)]
        private string Fe_MgLitr
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Fe.Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgLiter)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// The iron value in MilligramEquivalent from Fe.Result.
        /// </summary>
        [DataMember(Name = "Fe_MgEqv", EmitDefaultValue = false)]
        private string Fe_MgEqv
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Fe.Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MilligramEquivalent)?.Round(2)
                : null;
            set { }
        }

        [DataMember(Name = "Fe_EqvPerc", EmitDefaultValue = false)]
        private string Fe_EqvPerc
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Fe.Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.PercentEquivalent)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// Ammonium is read from Nh4.Result. The same ion also feeds the Nh4ToConcrete verdicts
        /// later in this class, but those are computed by a separate calculator.
        /// </summary>
        [DataMember(Name = "NH4_MgLitr", EmitDefaultValue = false)]
        private string NH4_MgLitr
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Nh4.Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgLiter)?.Round(2)
                : null;
            set { }
        }

        [DataMember(Name = "NH4_MgEqv", EmitDefaultValue = false)]
        private string NH4_MgEqv
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Nh4.Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MilligramEquivalent)?.Round(2)
                : null;
            set { }
        }

        [DataMember(Name = "NH4_EqvPerc", EmitDefaultValue = false)]
        private string NH4_EqvPerc
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Nh4.Result.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.PercentEquivalent)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// Sodium is read from Na.Value directly. It is written separately from the combined NaK
        /// elements below.
        /// </summary>
        [DataMember(Name = "Na_MgLitr", EmitDefaultValue = false)]
        private string Na_MgLitr
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Na.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgLiter)?.Round(2)
                : null;
            set { }
        }

        [DataMember(Name = "Na_MgEqv", EmitDefaultValue = false)]
        private string Na_MgEqv
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Na.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MilligramEquivalent)?.Round(2)
                : null;
            set { }
        }

        [DataMember(Name = "Na_EqvPerc", EmitDefaultValue = false)]
        private string Na_EqvPerc
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Na.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.PercentEquivalent)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// Potassium is read from K.Value directly and has its own three elements.
        /// </summary>
        [DataMember(Name = "K_MgLitr", EmitDefaultValue = false)]
        private string K_MgLitr
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.K.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgLiter)?.Round(2)
                : null;
            set { }
        }

        [DataMember(Name = "K_MgEqv", EmitDefaultValue = false)]
        private string K_MgEqv
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.K.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MilligramEquivalent)?.Round(2)
                : null;
            set { }
        }

        [DataMember(Name = "K_EqvPerc", EmitDefaultValue = false)]
        private string K_EqvPerc
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.K.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.PercentEquivalent)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// Sodium plus potassium is read from the experiment's NaKSum group, not added up from the
        /// Na and K elements. All three NaK units use the ?. chain form.
        /// </summary>
        [DataMember(Name = "NaK_MgLitr", EmitDefaultValue = false)]
        private string NaK_MgLitr
        {
            get => DataObject.ChemistryWaterExperiment?.NaKSum.Result.Value
                .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgLiter)?.Round(2);
            set { }
        }

        [DataMember(Name = "NaK_MgEqv", EmitDefaultValue = false)]
        private string NaK_MgEqv
        {
            get => DataObject.ChemistryWaterExperiment?.NaKSum.Result.Value
                .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MilligramEquivalent)?.Round(2);
            set { }
        }

        [DataMember(Name = "NaK_EqvPerc", EmitDefaultValue = false)]
        private string NaK_EqvPerc
        {
            get => DataObject.ChemistryWaterExperiment?.NaKSum.Result.Value
                .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.PercentEquivalent)?.Round(2);
            set { }
        }

        /// <summary>
        /// Ferrous iron is read from Fe2.Value. It is distinct from the total iron in Fe.Result
        /// above.
        /// </summary>
        [DataMember(Name = "Fe2_MgLitr", EmitDefaultValue = false)]
        private string Fe2_MgLitr
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Fe2.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgLiter)?.Round(2)
                : null;
            set { }
        }

        [DataMember(Name = "Fe2_MgEqv", EmitDefaultValue = false)]
        private string Fe2_MgEqv
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Fe2.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MilligramEquivalent)?.Round(2)
                : null;
            set { }
        }

        [DataMember(Name = "Fe2_EqvPerc", EmitDefaultValue = false)]
        private string Fe2_EqvPerc
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Fe2.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.PercentEquivalent)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// Ferric iron is read from Fe3.Value, in the same three units as every other ion.
        /// </summary>
        [DataMember(Name = "Fe3_MgLitr", EmitDefaultValue = false)]
        private string Fe3_MgLitr
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Fe3.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgLiter)?.Round(2)
                : null;
            set { }
        }

        [DataMember(Name = "Fe3_MgEqv", EmitDefaultValue = false)]
        private string Fe3_MgEqv
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Fe3.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MilligramEquivalent)?.Round(2)
                : null;
            set { }
        }

        [DataMember(Name = "Fe3_EqvPerc", EmitDefaultValue = false)]
        private string Fe3_EqvPerc
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Fe3.Value
                    .GetResultInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.PercentEquivalent)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// The cation total mirrors AnSum but comes from CalcKatSumInUnit in the ?. chain form. A
        /// null experiment and a null total both drop the element.
        /// </summary>
        [DataMember(Name = "KatSum_MgLitr", EmitDefaultValue = false)]
        private string KatSum_MgLitr
        {
            get => DataObject.ChemistryWaterExperiment
                ?.CalcKatSumInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgLiter)?.Round(2);
            set { }
        }

        [DataMember(Name = "KatSum_MgEqv", EmitDefaultValue = false)]
        private string KatSum_MgEqv
        {
            get => DataObject.ChemistryWaterExperiment
                ?.CalcKatSumInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MilligramEquivalent)?.Round(2);
            set { }
        }

        [DataMember(Name = "KatSum_EqvPerc", EmitDefaultValue = false)]
        private string KatSum_EqvPerc
        {
            get => DataObject.ChemistryWaterExperiment
                ?.CalcKatSumInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.PercentEquivalent)?.Round(2);
            set { }
        }

        /// <summary>
        /// The C# property is Ion_MgLitr, but the element is IonSum_MgLitr, because the DataMember
        /// Name, not the property name, sets the XML name. Only the MgLiter unit is written for the
        /// ion sum.
        /// </summary>
        [DataMember(Name = "IonSum_MgLitr", EmitDefaultValue = false)]
        private string Ion_MgLitr
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.CalcIonSumInUnit(Sybedor.Experiments.Chemistry.ChemistryResult.Units.MgLiter)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// DryResidueCalced is tested for null before .Value is read, so a missing calculated value
        /// gives null. The calculated figure and the measured DryResidue below are written as two
        /// separate elements.
        /// </summary>
        [DataMember(Name = "DryResidueCalced", EmitDefaultValue = false)]
        private string DryResidueCalced
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.DryResidueCalced == null ? null : DataObject.ChemistryWaterExperiment.DryResidueCalced.Value.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// The measured dry residue. Here Result.Value is itself nullable and is handled by ?.
        /// before Round.
        /// </summary>
        [DataMember(Name = "DryResidue", EmitDefaultValue = false)]
        private string DryResidue
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.DryResidue.Result.Value?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// Free CO2 from Co2Free.Result. A null value leaves the element out.
        /// </summary>
        [DataMember(Name = "Co2Free", EmitDefaultValue = false)]
        private string Co2Free
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Co2Free.Result.Value?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// The CO2 value from the Co2Aggr group. It has the same shape and null handling as
        /// Co2Free.
        /// </summary>
        [DataMember(Name = "Co2Aggr", EmitDefaultValue = false)]
        private string Co2Aggr
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Co2Aggr.Result.Value?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// Alkalinity.FreeResult is tested for null explicitly and then unwrapped with .Value.
        /// AlkalinityGeneral uses the same shape with GeneralResult.
        /// </summary>
        [DataMember(Name = "AlkalinityFree", EmitDefaultValue = false)]
        private string AlkalinityFree
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Alkalinity.FreeResult == null ? null : DataObject.ChemistryWaterExperiment.Alkalinity.FreeResult.Value.Round(2)
                : null;
            set { }
        }

        [DataMember(Name = "AlkalinityGeneral", EmitDefaultValue = false)]
        private string AlkalinityGeneral
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Alkalinity.GeneralResult == null ? null : DataObject.ChemistryWaterExperiment.Alkalinity.GeneralResult.Value.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// Oxidability is read from its Result.Value, which is nullable and handled through ?.
        /// before rounding.
        /// </summary>
        [DataMember(Name = "Oxidability", EmitDefaultValue = false)]
        private string Oxidability
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Oxidability.Result.Value?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// Humus comes from a call to GetHumus on the experiment rather than from a stored result.
        /// A null return drops the element.
        /// </summary>
        [DataMember(Name = "Humus", EmitDefaultValue = false)]
        private string Humus
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.GetHumus()?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// pH goes through the same Round(2) step as the concentrations, and a null Ph.Value omits
        /// the element.
        /// </summary>
        [DataMember(Name = "Ph", EmitDefaultValue = false)]
        private string Ph
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Ph.Value?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// The three hardness values are nullable and pass straight to Round through ?.. The DH
        /// variants below scale these same values.
        /// </summary>
        [DataMember(Name = "GeneralHardness", EmitDefaultValue = false)]
        private string GeneralHardness
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Hardness.GeneralResult?.Round(2)
                : null;
            set { }
        }

        [DataMember(Name = "PermanentHardness", EmitDefaultValue = false)]
        private string PermanentHardness
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Hardness.PermanentResult?.Round(2)
                : null;
            set { }
        }

        [DataMember(Name = "TemporaryHardness", EmitDefaultValue = false)]
        private string TemporaryHardness
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.Hardness.TemporaryResult?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// Multiplies the general hardness by 2.8 before rounding. The multiplication is lifted
        /// over the nullable, so a null hardness stays null and ?. then omits the element. Example:
        /// a GeneralResult of 3.5 gives 3.5 × 2.8 = 9.8, which is then passed to Round(2).
        /// </summary>
        [DataMember(Name = "GeneralHardnessDH", EmitDefaultValue = false)]
        private string GeneralHardnessDH
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? (DataObject.ChemistryWaterExperiment.Hardness.GeneralResult * 2.8)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// The permanent hardness scaled by the same 2.8 factor. A value of 1.0 becomes 2.8 before
        /// rounding.
        /// </summary>
        [DataMember(Name = "PermanentHardnessDH", EmitDefaultValue = false)]
        private string PermanentHardnessDH
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? (DataObject.ChemistryWaterExperiment.Hardness.PermanentResult * 2.8)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// The temporary hardness scaled by 2.8. A null TemporaryResult remains null through the
        /// lifted multiplication.
        /// </summary>
        [DataMember(Name = "TemporaryHardnessDH", EmitDefaultValue = false)]
        private string TemporaryHardnessDH
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? (DataObject.ChemistryWaterExperiment.Hardness.TemporaryResult * 2.8)?.Round(2)
                : null;
            set { }
        }

        /// <summary>
        /// Concrete-aggressiveness verdicts are computed per concrete grade. CalcByConcreteGrade is
        /// called twice, once for the comparison with Undefined and once for the value, so the
        /// calculation runs twice per element. The text written is from the second call, not the
        /// one that was tested.
        /// </summary>
        [DataMember(Name = "Hco3ToConcreteW4", EmitDefaultValue = false)]
        private string Hco3ToConcreteW4
        {
            // A verdict equal to the Undefined marker becomes null, so the element disappears
            // instead of showing the marker text. The outer test covers only the experiment, and
            // AggrBySp and its calculators are used directly.
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.Hco3ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W4) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.Hco3ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W4) : null
                : null;
            set { }
        }

        /// <summary>
        /// The same HCO3 calculator evaluated for grade W6. Each grade is a separate element so
        /// that each grade gets its own output field.
        /// </summary>
        [DataMember(Name = "Hco3ToConcreteW6", EmitDefaultValue = false)]
        private string Hco3ToConcreteW6
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.Hco3ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W6) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.Hco3ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W6) : null
                 : null;
            set { }
        }

        [DataMember(Name = "Hco3ToConcreteW8", EmitDefaultValue = false)]
        private string Hco3ToConcreteW8
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.Hco3ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W8) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.Hco3ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W8) : null
                 : null;
            set { }
        }

        /// <summary>
        /// W10_W12 is a single grade value covering both. The element name joins their digits as
        /// W1012.
        /// </summary>
        [DataMember(Name = "Hco3ToConcreteW1012", EmitDefaultValue = false)]
        private string Hco3ToConcreteW1012
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.Hco3ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W10_W12) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.Hco3ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W10_W12) : null
                 : null;
            set { }
        }

        /// <summary>
        /// The pH-based verdicts come from the PhToConcrete calculator for the same four grades as
        /// HCO3.
        /// </summary>
        [DataMember(Name = "PhToConcreteW4", EmitDefaultValue = false)]
        private string PhToConcreteW4
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.PhToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W4) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.PhToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W4) : null
                 : null;
            set { }
        }

        [DataMember(Name = "PhToConcreteW6", EmitDefaultValue = false)]
        private string PhToConcreteW6
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.PhToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W6) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.PhToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W6) : null
                 : null;
            set { }
        }

        [DataMember(Name = "PhToConcreteW8", EmitDefaultValue = false)]
        private string PhToConcreteW8
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.PhToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W8) != Undefined ?
                   DataObject.ChemistryWaterExperiment.AggrBySp.PhToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W8) : null
                 : null;
            set { }
        }

        [DataMember(Name = "PhToConcreteW1012", EmitDefaultValue = false)]
        private string PhToConcreteW1012
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.PhToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W10_W12) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.PhToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W10_W12) : null
                 : null;
            set { }
        }

        /// <summary>
        /// The CO2-based verdicts for the four grades W4, W6, W8 and W10_W12, filtered against
        /// Undefined in the same way.
        /// </summary>
        [DataMember(Name = "Co2ToConcreteW4", EmitDefaultValue = false)]
        private string Co2ToConcreteW4
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.Co2ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W4) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.Co2ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W4) : null
                 : null;
            set { }
        }

        [DataMember(Name = "Co2ToConcreteW6", EmitDefaultValue = false)]
        private string Co2ToConcreteW6
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.Co2ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W6) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.Co2ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W6) : null
                 : null;
            set { }
        }

        [DataMember(Name = "Co2ToConcreteW8", EmitDefaultValue = false)]
        private string Co2ToConcreteW8
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.Co2ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W8) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.Co2ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W8) : null
                 : null;
            set { }
        }

        [DataMember(Name = "Co2ToConcreteW1012", EmitDefaultValue = false)]
        private string Co2ToConcreteW1012
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.Co2ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W10_W12) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.Co2ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W10_W12) : null
                 : null;
            set { }
        }

        /// <summary>
        /// The magnesium-based verdicts from MgToConcrete for the same four grades.
        /// </summary>
        [DataMember(Name = "MgToConcreteW4", EmitDefaultValue = false)]
        private string MgToConcreteW4
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.MgToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W4) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.MgToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W4) : null
                 : null;
            set { }
        }

        [DataMember(Name = "MgToConcreteW6", EmitDefaultValue = false)]
        private string MgToConcreteW6
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.MgToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W6) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.MgToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W6) : null
                 : null;
            set { }
        }

        [DataMember(Name = "MgToConcreteW8", EmitDefaultValue = false)]
        private string MgToConcreteW8
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.MgToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W8) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.MgToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W8) : null
                 : null;
            set { }
        }

        [DataMember(Name = "MgToConcreteW1012", EmitDefaultValue = false)]
        private string MgToConcreteW1012
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.MgToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W10_W12) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.MgToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W10_W12) : null
                 : null;
            set { }
        }

        /// <summary>
        /// The ammonium-based verdicts from Nh4ToConcrete, again double-called and filtered per
        /// grade.
        /// </summary>
        [DataMember(Name = "Nh4ToConcreteW4", EmitDefaultValue = false)]
        private string Nh4ToConcreteW4
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.Nh4ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W4) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.Nh4ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W4) : null
                 : null;
            set { }
        }

        [DataMember(Name = "Nh4ToConcreteW6", EmitDefaultValue = false)]
        private string Nh4ToConcreteW6
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.Nh4ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W6) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.Nh4ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W6) : null
                 : null;
            set { }
        }

        [DataMember(Name = "Nh4ToConcreteW8", EmitDefaultValue = false)]
        private string Nh4ToConcreteW8
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.Nh4ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W8) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.Nh4ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W8) : null
                 : null;
            set { }
        }

        [DataMember(Name = "Nh4ToConcreteW1012", EmitDefaultValue = false)]
        private string Nh4ToConcreteW1012
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.Nh4ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W10_W12) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.Nh4ToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W10_W12) : null
                 : null;
            set { }
        }

        /// <summary>
        /// The sodium-plus-potassium verdicts from NaKToConcrete for the four grades.
        /// </summary>
        [DataMember(Name = "NaKToConcreteW4", EmitDefaultValue = false)]
        private string NaKToConcreteW4
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.NaKToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W4) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.NaKToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W4) : null
                 : null;
            set { }
        }

        [DataMember(Name = "NaKToConcreteW6", EmitDefaultValue = false)]
        private string NaKToConcreteW6
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.NaKToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W6) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.NaKToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W6) : null
                 : null;
            set { }
        }

        [DataMember(Name = "NaKToConcreteW8", EmitDefaultValue = false)]
        private string NaKToConcreteW8
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.NaKToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W8) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.NaKToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W8) : null
                 : null;
            set { }
        }

        [DataMember(Name = "NaKToConcreteW1012", EmitDefaultValue = false)]
        private string NaKToConcreteW1012
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.NaKToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W10_W12) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.NaKToConcrete.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W10_W12) : null
                 : null;
            set { }
        }

        /// <summary>
        /// The sulfate groups PortlandCementSo42, SlagPortlandCementSo42 and SulfateCementSo42 each
        /// use six grades. They add W14 and W16_W20 to the four used by the groups above.
        /// </summary>
        [DataMember(Name = "PortlandCementW4", EmitDefaultValue = false)]
        private string PortlandCementW4
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W4) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W4) : null
                 : null;
            set { }
        }

        [DataMember(Name = "PortlandCementW6", EmitDefaultValue = false)]
        private string PortlandCementW6
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W6) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W6) : null
                 : null;
            set { }
        }

        [DataMember(Name = "PortlandCementW8", EmitDefaultValue = false)]
        private string PortlandCementW8
        {
            get => DataObject.ChemistryWaterExperiment != null
                 ? DataObject.ChemistryWaterExperiment.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W8) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W8) : null
                  : null;
            set { }
        }

        [DataMember(Name = "PortlandCementW1012", EmitDefaultValue = false)]
        private string PortlandCementW1012
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W10_W12) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W10_W12) : null
                 : null;
            set { }
        }

        /// <summary>
        /// The element named PortlandCementW1014 carries the W14 grade. The slag and sulfate
        /// variants use the same W1014 naming for W14.
        /// </summary>
        [DataMember(Name = "PortlandCementW1014", EmitDefaultValue = false)]
        private string PortlandCementW1014
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W14) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W14) : null
                 : null;
            set { }
        }

        /// <summary>
        /// Grade W16_W20 is written under the joined name W1620, in the same way W10_W12 becomes
        /// W1012.
        /// </summary>
        [DataMember(Name = "PortlandCementW1620", EmitDefaultValue = false)]
        private string PortlandCementW1620
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W16_W20) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W16_W20) : null
                 : null;
            set { }
        }

        /// <summary>
        /// Slag Portland cement uses its own So42 calculator, evaluated for the same six grades as
        /// Portland cement.
        /// </summary>
        [DataMember(Name = "SlagPortlandCementW4", EmitDefaultValue = false)]
        private string SlagPortlandCementW4
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W4) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W4) : null
                 : null;
            set { }
        }

        [DataMember(Name = "SlagPortlandCementW6", EmitDefaultValue = false)]
        private string SlagPortlandCementW6
        {
            get => DataObject.ChemistryWaterExperiment != null
                 ? DataObject.ChemistryWaterExperiment.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W6) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W6) : null
                 : null;
            set { }
        }

        [DataMember(Name = "SlagPortlandCementW8", EmitDefaultValue = false)]
        private string SlagPortlandCementW8
        {
            get => DataObject.ChemistryWaterExperiment != null
                 ? DataObject.ChemistryWaterExperiment.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W8) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W8) : null
                 : null;
            set { }
        }

        [DataMember(Name = "SlagPortlandCementW1012", EmitDefaultValue = false)]
        private string SlagPortlandCementW1012
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W10_W12) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W10_W12) : null
                 : null;
            set { }
        }

        /// <summary>
        /// This element is also named W1014 but carries grade W14, matching the Portland cement
        /// member.
        /// </summary>
        [DataMember(Name = "SlagPortlandCementW1014", EmitDefaultValue = false)]
        private string SlagPortlandCementW1014
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W14) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W14) : null
                 : null;
            set { }
        }

        [DataMember(Name = "SlagPortlandCementW1620", EmitDefaultValue = false)]
        private string SlagPortlandCementW1620
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W16_W20) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W16_W20) : null
                 : null;
            set { }
        }

        /// <summary>
        /// Sulfate-resisting cement has its own calculator and its own six grade elements, filtered
        /// against Undefined like the rest.
        /// </summary>
        [DataMember(Name = "SulfateCementW4", EmitDefaultValue = false)]
        private string SulfateCementW4
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W4) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W4) : null
                 : null;
            set { }
        }

        [DataMember(Name = "SulfateCementW6", EmitDefaultValue = false)]
        private string SulfateCementW6
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W6) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W6) : null
                 : null;
            set { }
        }

        [DataMember(Name = "SulfateCementW8", EmitDefaultValue = false)]
        private string SulfateCementW8
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W8) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W8) : null
                 : null;
            set { }
        }

        [DataMember(Name = "SulfateCementW1012", EmitDefaultValue = false)]
        private string SulfateCementW1012
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W10_W12) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W10_W12) : null
                 : null;
            set { }
        }

        /// <summary>
        /// Again the W1014 element name maps to grade W14.
        /// </summary>
        [DataMember(Name = "SulfateCementW1014", EmitDefaultValue = false)]
        private string SulfateCementW1014
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W14) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W14) : null
                 : null;
            set { }
        }

        [DataMember(Name = "SulfateCementW1620", EmitDefaultValue = false)]
        private string SulfateCementW1620
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W16_W20) != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(Sybedor.Experiments.Chemistry.Calcs.Aggressiveness.ConcreteGrade.W16_W20) : null
                 : null;
            set { }
        }

        /// <summary>
        /// The chloride verdicts for reinforced concrete and the metal-structure verdicts take no
        /// grade. CalcAggrResult is likewise called twice per read and filtered against Undefined.
        /// </summary>
        [DataMember(Name = "TempWettingFerrConcrCl", EmitDefaultValue = false)]
        private string TempWettingFerrConcrCl
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.TempWettingFerrConcrCl.CalcAggrResult() != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.TempWettingFerrConcrCl.CalcAggrResult() : null
                 : null;
            set { }
        }

        /// <summary>
        /// The same chloride calculation for the PermWettingFerrConcrCl calculator. It is a
        /// separate object from the TempWetting one, and each yields its own element.
        /// </summary>
        [DataMember(Name = "PermWettingFerrConcrCl", EmitDefaultValue = false)]
        private string PermWettingFerrConcrCl
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.PermWettingFerrConcrCl.CalcAggrResult() != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.PermWettingFerrConcrCl.CalcAggrResult() : null
                 : null;
            set { }
        }

        /// <summary>
        /// The aggressiveness verdict toward metal structures, from a parameterless CalcAggrResult.
        /// </summary>
        [DataMember(Name = "AggrToMetalStructs", EmitDefaultValue = false)]
        private string AggrToMetalStructs
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.AggrToMetalStructs.CalcAggrResult() != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.AggrToMetalStructs.CalcAggrResult() : null
                 : null;
            set { }
        }

        /// <summary>
        /// The liquid-aggressiveness counterpart, computed by its own calculator with the same null
        /// and Undefined handling.
        /// </summary>
        [DataMember(Name = "LiqAggrToMetalStructs", EmitDefaultValue = false)]
        private string LiqAggrToMetalStructs
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrBySp.LiqAggrToMetalStructs.CalcAggrResult() != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrBySp.LiqAggrToMetalStructs.CalcAggrResult() : null
                 : null;
            set { }
        }

        /// <summary>
        /// The AggrByGost values are read as members without arguments rather than through
        /// calculator calls. Each is read twice and compared with Undefined in the same way.
        /// </summary>
        [DataMember(Name = "GumusToPb", EmitDefaultValue = false)]
        private string GumusToPb
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrByGost.GumusToPb != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrByGost.GumusToPb : null
                 : null;
            set { }
        }

        /// <summary>
        /// The pH verdict toward Pb from AggrByGost. The element is dropped when it equals the
        /// marker.
        /// </summary>
        [DataMember(Name = "PhToPb", EmitDefaultValue = false)]
        private string PhToPb
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrByGost.PhToPb != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrByGost.PhToPb : null
                 : null;
            set { }
        }

        /// <summary>
        /// The pH verdict toward Al, which is separate from the Pb verdict above.
        /// </summary>
        [DataMember(Name = "PhToAl", EmitDefaultValue = false)]
        private string PhToAl
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrByGost.PhToAl != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrByGost.PhToAl : null
                 : null;
            set { }
        }

        /// <summary>
        /// WorstToPb and WorstToAl are read as separate AggrByGost members. This getter does not
        /// derive them from the individual verdicts.
        /// </summary>
        [DataMember(Name = "WorstToPb", EmitDefaultValue = false)]
        private string WorstToPb
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrByGost.WorstToPb != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrByGost.WorstToPb : null
                 : null;
            set { }
        }

        [DataMember(Name = "WorstToAl", EmitDefaultValue = false)]
        private string WorstToAl
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrByGost.WorstToAl != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrByGost.WorstToAl : null
                 : null;
            set { }
        }

        /// <summary>
        /// The iron verdict toward Al, filtered against Undefined.
        /// </summary>
        [DataMember(Name = "FeToAl", EmitDefaultValue = false)]
        private string FeToAl
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrByGost.FeToAl != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrByGost.FeToAl : null
                 : null;
            set { }
        }

        /// <summary>
        /// The chloride verdict toward Al.
        /// </summary>
        [DataMember(Name = "ClToAl", EmitDefaultValue = false)]
        private string ClToAl
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrByGost.ClToAl != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrByGost.ClToAl : null
                 : null;
            set { }
        }

        /// <summary>
        /// The nitrate verdict toward Pb.
        /// </summary>
        [DataMember(Name = "No3ToPb", EmitDefaultValue = false)]
        private string No3ToPb
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrByGost.No3ToPb != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrByGost.No3ToPb : null
                 : null;
            set { }
        }

        /// <summary>
        /// The general-hardness verdict toward Pb. It is read from AggrByGost, not computed from
        /// the hardness elements above.
        /// </summary>
        [DataMember(Name = "GenHardnessToPb", EmitDefaultValue = false)]
        private string GenHardnessToPb
        {
            get => DataObject.ChemistryWaterExperiment != null
                ? DataObject.ChemistryWaterExperiment.AggrByGost.GenHardnessToPb != Undefined ?
                    DataObject.ChemistryWaterExperiment.AggrByGost.GenHardnessToPb : null
                 : null;
            set { }
        }

        /// <summary>
        /// The descriptive members from here on pass experiment values through unchanged, with no
        /// rounding and no Undefined filter. ?. makes them null when there is no experiment.
        /// </summary>
        [DataMember(Name = "Classification", EmitDefaultValue = false)]
        private string Classification { get => DataObject.ChemistryWaterExperiment?.Classification; set { } }

        /// <summary>
        /// T is the only data member typed double? instead of string. Its text comes from the
        /// serializer's own culture-invariant number formatting rather than from Round, and a null
        /// value still omits the element.
        /// </summary>
        [DataMember(Name = "T", EmitDefaultValue = false)]
        private double? T { get => DataObject.ChemistryWaterExperiment?.T; set { } }

        /// <summary>
        /// Smell, Taste, Color, Muddiness and Sludge are copied as stored text. An empty string is
        /// still written, because only null counts as the default for a string.
        /// </summary>
        [DataMember(Name = "Smell", EmitDefaultValue = false)]
        private string Smell { get => DataObject.ChemistryWaterExperiment?.Smell; set { } }

        [DataMember(Name = "Taste", EmitDefaultValue = false)]
        private string Taste { get => DataObject.ChemistryWaterExperiment?.Taste; set { } }

        [DataMember(Name = "Color", EmitDefaultValue = false)]
        private string Color { get => DataObject.ChemistryWaterExperiment?.Color; set { } }

        [DataMember(Name = "Muddiness", EmitDefaultValue = false)]
        private string Muddiness { get => DataObject.ChemistryWaterExperiment?.Muddiness; set { } }

        [DataMember(Name = "Sludge", EmitDefaultValue = false)]
        private string Sludge { get => DataObject.ChemistryWaterExperiment?.Sludge; set { } }

        /// <summary>
        /// Formula is itself optional. The second ?. returns null when the experiment has no
        /// formula, and all four formula parts are then omitted together.
        /// </summary>
        [DataMember(Name = "FormulaBegin", EmitDefaultValue = false)]
        private string FormulaBegin { get => DataObject.ChemistryWaterExperiment?.Formula?.Begin; set { } }

        [DataMember(Name = "FormulaEnd", EmitDefaultValue = false)]
        private string FormulaEnd { get => DataObject.ChemistryWaterExperiment?.Formula?.End; set { } }

        /// <summary>
        /// The numerator and denominator are written as separate elements next to FormulaBegin and
        /// FormulaEnd. Together the four elements make up the formula's text.
        /// </summary>
        [DataMember(Name = "FormulaNumerator", EmitDefaultValue = false)]
        private string FormulaNumerator { get => DataObject.ChemistryWaterExperiment?.Formula?.Numerator; set { } }

        [DataMember(Name = "FormulaDenominator", EmitDefaultValue = false)]
        private string FormulaDenominator { get => DataObject.ChemistryWaterExperiment?.Formula?.Denominator; set { } }
    }
}
