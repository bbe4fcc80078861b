/*
 * Serializes one soil probe as a "Probe" XML element for an IGE report, reading every value live
 * from the wrapped SoilProbe (DataObject) at the moment of serialization. Plain numeric results go
 * through GetFormattedValue, which rounds each value by its parameter's rule and marks it when
 * IsParamExcluded reports the probe, or that parameter, as excluded in the probe's IGE. W, Wl and
 * Wp become nested PercentageOrUnitFractionXmlAdapter elements that carry the same flag. Optional
 * sub-results such as Wl, Chemistry, Compression and Gran are null-checked first. A null getter
 * result, together with EmitDefaultValue = false, drops the element. Shift is the only member
 * assigned from outside.
 */
using System.Runtime.Serialization;
using Common.Data;
using Sybedor.Probes;
using XmlInteroperation.XmlAdapters.Common;

namespace XmlInteroperation.XmlAdapters.DocxReports.Iges
{
    /// <summary>
    /// With no Order set, DataContractSerializer writes these members after the base class's
    /// members and in alphabetical order of Name, so the XML order differs from the declaration
    /// order below.
    /// </summary>
    [DataContract(Name = "Probe", Namespace = "")]
    internal sealed class IgeReportProbeXmlAdapter : DataObjectXmlAdapter<SoilProbe>
    {
        /// <summary>
        /// Each empty setter exists because DataContractSerializer requires a set accessor on
        /// data-member properties; anything written back is discarded, since every getter
        /// recomputes its value from DataObject.
        /// </summary>
        [DataMember(Name = "LabNumber", EmitDefaultValue = false)] private string LabNumber { get => DataObject.Name; set { } }

        /// <summary>
        /// Public, unlike the other computed members; it yields null, and so no element, when the
        /// probe has no Hole.
        /// </summary>
        [DataMember(Name = "HoleName", EmitDefaultValue = false)] public string HoleName { get => DataObject.Hole?.Name; set { } }

        [DataMember(Name = "Depth", EmitDefaultValue = false)] private string Depth { get => DataObject.Depth.InterfaceDepth; set { } }

        [DataMember(Name = "W", EmitDefaultValue = false)]
        private PercentageOrUnitFractionXmlAdapter W
        {
            // W is a nullable number checked with HasValue, whereas Wl and Wp below are result
            // objects checked for null; in both cases the value is passed as a unit fraction, and
            // the third argument hands the exclusion flag to the nested element.
            get => DataObject.W.HasValue
                ? new PercentageOrUnitFractionXmlAdapter(new PercentageOrUnitFraction() {UnitFraction = DataObject.W}, SoilProbeParams.W, IsParamExcluded(SoilProbeParams.W))
                : null;
            set { }
        }

        [DataMember(Name = "Wl", EmitDefaultValue = false)]
        private PercentageOrUnitFractionXmlAdapter Wl
        {
            get => DataObject.Wl is null
                ? null
                : new PercentageOrUnitFractionXmlAdapter(new PercentageOrUnitFraction() {UnitFraction = DataObject.Wl.Result.Value}, SoilProbeParams.Wl, IsParamExcluded(SoilProbeParams.Wl));
            set { }
        }

        [DataMember(Name = "Wp", EmitDefaultValue = false)]
        private PercentageOrUnitFractionXmlAdapter Wp
        {
            get => DataObject.Wp is null
                ? null
                : new PercentageOrUnitFractionXmlAdapter(new PercentageOrUnitFraction() {UnitFraction = DataObject.Wp.Result.Value}, SoilProbeParams.Wp, IsParamExcluded(SoilProbeParams.Wp));
            set { }
        }

        /// <summary>
        /// Plain numeric results are passed straight to GetFormattedValue with no null check here;
        /// the parameter chooses both the rounding rule and which exclusion entry is looked up.
        /// </summary>
        [DataMember(Name = "Ip", EmitDefaultValue = false)] private string Ip { get => GetFormattedValue(DataObject.Ip, SoilProbeParams.Ip); set { } }

        [DataMember(Name = "Il", EmitDefaultValue = false)] private string Il { get => GetFormattedValue(DataObject.Il, SoilProbeParams.Il); set { } }

        [DataMember(Name = "Sr", EmitDefaultValue = false)] private string Sr { get => GetFormattedValue(DataObject.Sr, SoilProbeParams.Sr); set { } }

        /// <summary>
        /// The element name and the parameter key differ here: Ps is rounded and checked for
        /// exclusion under PsOrPsCa, and P below under POrPCa, so an exclusion stored under that
        /// combined key marks this value.
        /// </summary>
        [DataMember(Name = "Ps", EmitDefaultValue = false)] private string Ps { get => GetFormattedValue(DataObject.Ps, SoilProbeParams.PsOrPsCa); set { } }

        [DataMember(Name = "P", EmitDefaultValue = false)] private string P { get => GetFormattedValue(DataObject.P, SoilProbeParams.POrPCa); set { } }

        [DataMember(Name = "Pd", EmitDefaultValue = false)] private string Pd { get => GetFormattedValue(DataObject.Pd, SoilProbeParams.Pd); set { } }

        [DataMember(Name = "E", EmitDefaultValue = false)] private string E { get => GetFormattedValue(DataObject.E, SoilProbeParams.E); set { } }

        /// <summary>
        /// Ir is a result object; when it is absent the getter returns null before touching Result,
        /// so the element is omitted rather than formatted.
        /// </summary>
        [DataMember(Name = "Ir", EmitDefaultValue = false)] private string Ir { get => DataObject.Ir is null ? null : GetFormattedValue(DataObject.Ir.Result.Value, SoilProbeParams.Ir); set { } }

        /// <summary>
        /// DegreeSalinity comes from the Chemistry block; a probe without Chemistry omits Dsal.
        /// </summary>
        [DataMember(Name = "Dsal", EmitDefaultValue = false)] private string Dsal { get => DataObject.Chemistry is null ? null : GetFormattedValue(DataObject.Chemistry.DegreeSalinity, SoilProbeParams.DSal); set { } }

        /// <summary>
        /// The seven compression members from Ek to Esl share one guard: if Compression is null,
        /// all of them are omitted together.
        /// </summary>
        [DataMember(Name = "Ek", EmitDefaultValue = false)] private string Ek { get => DataObject.Compression is null ? null : GetFormattedValue(DataObject.Compression.Ek.Value, SoilProbeParams.EkColCom); set { } }

        [DataMember(Name = "EkW", EmitDefaultValue = false)] private string EkW { get => DataObject.Compression is null ? null : GetFormattedValue(DataObject.Compression.EkW.Value, SoilProbeParams.EkWColCom); set { } }

        [DataMember(Name = "EkMk", EmitDefaultValue = false)] private string EkMk { get => DataObject.Compression is null ? null : GetFormattedValue(DataObject.Compression.EkMk.Value, SoilProbeParams.EkMkColCom); set { } }

        [DataMember(Name = "EkMkW", EmitDefaultValue = false)] private string EkMkW { get => DataObject.Compression is null ? null : GetFormattedValue(DataObject.Compression.EkMkW.Value, SoilProbeParams.EkMkWColCom); set { } }

        [DataMember(Name = "Pesl", EmitDefaultValue = false)] private string Pesl { get => DataObject.Compression is null ? null : GetFormattedValue(DataObject.Compression.PSigPrProp, SoilProbeParams.Pesl); set { } }

        [DataMember(Name = "Psl", EmitDefaultValue = false)] private string Psl { get => DataObject.Compression is null ? null : GetFormattedValue(DataObject.Compression.StartingPSigPr, SoilProbeParams.Psl); set { } }

        [DataMember(Name = "Esl", EmitDefaultValue = false)] private string Esl { get => DataObject.Compression is null ? null : GetFormattedValue(DataObject.Compression.SigPrProp, SoilProbeParams.Esl); set { } }

        /// <summary>
        /// Assigned by whoever builds the adapter, not derived from DataObject; the private getter
        /// still lets the serializer read it, and leaving it null omits the Shift element.
        /// </summary>
        [DataMember(Name = "Shift", EmitDefaultValue = false)] public ShiftForIgeXmlAdapter Shift { private get; set; }

        /// <summary>
        /// Each of these reads one diameter band of Gran, from the largest (More200) down to the
        /// smallest (Less0001), and rounds it under the matching Diametr parameter; a probe without
        /// Gran omits all of them and GaCu.
        /// </summary>
        [DataMember(Name = "GaMore200", EmitDefaultValue = false)] private string GaMore200 { get => DataObject.Gran is null ? null : GetFormattedValue(DataObject.Gran.DiameterMore200.Value, SoilProbeParams.DiametrMore200); set { } }

        [DataMember(Name = "Ga100To200", EmitDefaultValue = false)] private string Ga100To200 { get => DataObject.Gran is null ? null : GetFormattedValue(DataObject.Gran.DiameterFrom100To200.Value, SoilProbeParams.DiametrFrom100To200); set { } }

        [DataMember(Name = "Ga60To100", EmitDefaultValue = false)] private string Ga60To100 { get => DataObject.Gran is null ? null : GetFormattedValue(DataObject.Gran.DiameterFrom60To100.Value, SoilProbeParams.DiametrFrom60To100); set { } }

        [DataMember(Name = "Ga40To60", EmitDefaultValue = false)] private string Ga40To60 { get => DataObject.Gran is null ? null : GetFormattedValue(DataObject.Gran.DiameterFrom40To60.Value, SoilProbeParams.DiametrFrom40To60); set { } }

        [DataMember(Name = "Ga20To40", EmitDefaultValue = false)] private string Ga20To40 { get => DataObject.Gran is null ? null : GetFormattedValue(DataObject.Gran.DiameterFrom20To40.Value, SoilProbeParams.DiametrFrom20To40); set { } }

        [DataMember(Name = "Ga10To20", EmitDefaultValue = false)] private string Ga10To20 { get => DataObject.Gran is null ? null : GetFormattedValue(DataObject.Gran.DiameterFrom10To20.Value, SoilProbeParams.DiametrFrom10To20); set { } }

        [DataMember(Name = "Ga5To10", EmitDefaultValue = false)] private string Ga5To10 { get => DataObject.Gran is null ? null : GetFormattedValue(DataObject.Gran.DiameterFrom5To10.Value, SoilProbeParams.DiametrFrom5To10); set { } }

        [DataMember(Name = "Ga2To5", EmitDefaultValue = false)] private string Ga2To5 { get => DataObject.Gran is null ? null : GetFormattedValue(DataObject.Gran.DiameterFrom2To5.Value, SoilProbeParams.DiametrFrom2To5); set { } }

        [DataMember(Name = "Ga1To2", EmitDefaultValue = false)] private string Ga1To2 { get => DataObject.Gran is null ? null : GetFormattedValue(DataObject.Gran.DiameterFrom1To2.Value, SoilProbeParams.DiametrFrom1To2); set { } }

        [DataMember(Name = "Ga05To1", EmitDefaultValue = false)] private string Ga05To1 { get => DataObject.Gran is null ? null : GetFormattedValue(DataObject.Gran.DiameterFrom05To1.Value, SoilProbeParams.DiametrFrom05To1); set { } }

        [DataMember(Name = "Ga025To05", EmitDefaultValue = false)] private string Ga025To05 { get => DataObject.Gran is null ? null : GetFormattedValue(DataObject.Gran.DiameterFrom025To05.Value, SoilProbeParams.DiametrFrom025To05); set { } }

        [DataMember(Name = "Ga01To025", EmitDefaultValue = false)] private string Ga01To025 { get => DataObject.Gran is null ? null : GetFormattedValue(DataObject.Gran.DiameterFrom01To025.Value, SoilProbeParams.DiametrFrom01To025); set { } }

        [DataMember(Name = "Ga005To01", EmitDefaultValue = false)] private string Ga005To01 { get => DataObject.Gran is null ? null : GetFormattedValue(DataObject.Gran.DiameterFrom005To01.Value, SoilProbeParams.DiametrFrom005To01); set { } }

        [DataMember(Name = "Ga001To005", EmitDefaultValue = false)] private string Ga001To005 { get => DataObject.Gran is null ? null : GetFormattedValue(DataObject.Gran.DiameterFrom001To005.Value, SoilProbeParams.DiametrFrom001To005); set { } }

        [DataMember(Name = "Ga0005To001", EmitDefaultValue = false)] private string Ga0005To001 { get => DataObject.Gran is null ? null : GetFormattedValue(DataObject.Gran.DiameterFrom0005To001.Value, SoilProbeParams.DiametrFrom0005To001); set { } }

        [DataMember(Name = "Ga0002To0005", EmitDefaultValue = false)] private string Ga0002To0005 { get => DataObject.Gran is null ? null : GetFormattedValue(DataObject.Gran.DiameterFrom0002To0005.Value, SoilProbeParams.DiametrFrom0002To0005); set { } }

        [DataMember(Name = "Ga0001To0002", EmitDefaultValue = false)] private string Ga0001To0002 { get => DataObject.Gran is null ? null : GetFormattedValue(DataObject.Gran.DiameterFrom0001To0002.Value, SoilProbeParams.DiametrFrom0001To0002); set { } }

        [DataMember(Name = "GaLess0001", EmitDefaultValue = false)] private string GaLess0001 { get => DataObject.Gran is null ? null : GetFormattedValue(DataObject.Gran.DiameterLess0001.Value, SoilProbeParams.DiametrLess0001); set { } }

        [DataMember(Name = "GaCu", EmitDefaultValue = false)] private string GaCu { get => DataObject.Gran is null ? null : GetFormattedValue(DataObject.Gran.Cu, SoilProbeParams.PCu); set { } }

        /// <summary>
        /// Ad, Aw, Pmin, Pmax and Kf follow the Ir pattern, where a missing result object yields
        /// null and no element; Pmin and Pmax are rounded under their Precise parameters.
        /// </summary>
        [DataMember(Name = "Ad", EmitDefaultValue = false)] private string Ad { get => DataObject.Ad is null ? null : GetFormattedValue(DataObject.Ad.Result.Value, SoilProbeParams.Ad); set { } }

        [DataMember(Name = "Aw", EmitDefaultValue = false)] private string Aw { get => DataObject.Aw is null ? null : GetFormattedValue(DataObject.Aw.Result.Value, SoilProbeParams.Aw); set { } }

        [DataMember(Name = "Pmin", EmitDefaultValue = false)] private string Pmin { get => DataObject.Pmin is null ? null : GetFormattedValue(DataObject.Pmin.Result.Value, SoilProbeParams.PMinPrecise); set { } }

        [DataMember(Name = "Pmax", EmitDefaultValue = false)] private string Pmax { get => DataObject.Pmax is null ? null : GetFormattedValue(DataObject.Pmax.Result.Value, SoilProbeParams.PMaxPrecise); set { } }

        [DataMember(Name = "Kf", EmitDefaultValue = false)] private string Kf { get => DataObject.Kf is null ? null : GetFormattedValue(DataObject.Kf.Result.Value, SoilProbeParams.Kf); set { } }

        /// <summary>
        /// The element is named Esw but reads Eswo and uses CEswo as its rounding and exclusion
        /// key.
        /// </summary>
        [DataMember(Name = "Esw", EmitDefaultValue = false)] private string Esw { get => GetFormattedValue(DataObject.Eswo, SoilProbeParams.CEswo); set { } }

        /// <summary>
        /// Exclusion is stored on the probe's IGE and keyed by the probe's Guid, and a probe with
        /// no IGE is never excluded. Otherwise a whole-probe exclusion takes precedence: if
        /// GetProbeState is true for the Guid, the method returns true for every parameter, so Ip,
        /// Sr and W are all marked even when none was flagged on its own. If GetProbeState is
        /// false, only parameters whose own GetParamState is true are marked.
        /// </summary>
        private bool IsParamExcluded(SoilProbeParams param)
        {
            var dataObjectIge = DataObject.Ige;

            if (dataObjectIge is null)
            {
                return false;
            }

            var probeId = DataObject.Guid;
            return dataObjectIge.ExcludedProbeParamsColl.GetProbeState(probeId) ||
                   dataObjectIge.ExcludedProbeParamsColl.GetParamState(probeId, param);
        }

        /// <summary>
        /// Rounds first and then marks, so the exclusion marker applies to the already rounded
        /// text; IsParamExcluded runs on every call, so each serialized value queries the IGE's
        /// exclusion collection again.
        /// </summary>
        private string GetFormattedValue(double? value, SoilProbeParams param) => value.Round(param).MarkIfExcluded(IsParamExcluded(param));
    }
}
