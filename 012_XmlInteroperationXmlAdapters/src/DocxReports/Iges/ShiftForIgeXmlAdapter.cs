using System.Runtime.Serialization;
using Common.Data;
using CommonModel;
using Sybedor.Experiments;
using Sybedor.Experiments.Mechanical.Shift;
using Sybedor.Iges;
using XmlInteroperation.XmlAdapters.Common;
using NumbersRoundingExtension = XmlInteroperation.XmlAdapters.Common.NumbersRoundingExtension;

namespace XmlInteroperation.XmlAdapters.DocxReports.Iges
{
  /// <summary>
  /// Результат опыта на сдвиг c прочностными характеристиками грунта (сцепление и угол внутреннего трения) образца (массив).
  /// </summary>
  [DataContract(Name = "ShiftForIge", Namespace = "")]
  internal sealed class ShiftForIgeXmlAdapter
  {
    public ShiftForIgeXmlAdapter(ShiftExperiment exp, ShiftType shiftType, SoilProbeParams cParam, SoilProbeParams fiParam, Ige ige)
    {
      // For shift types outside Kp, Kv and Kzv, both values stay null and C and Fi are omitted.
      double? c = null;
      double? fi = null;

      switch (shiftType)
      {
        case ShiftType.Kp:
          // .Value is read without a null check, so the C1 and Fi1 holders must exist for this
          // scheme.
          c = exp.C1.Value;
          fi = exp.Fi1.Value;
          break;
        case ShiftType.Kv:
          c = exp.C2.Value;
          fi = exp.Fi2.Value;
          break;
        case ShiftType.Kzv:
          c = exp.C3.Value;
          fi = exp.Fi3.Value;
          break;
      }

      // The exclusion state is keyed by the probe that owns the experiment, through ParentGuid.
      var probeGuid = ((SyncObject) exp).ParentGuid;

      // If the whole probe is excluded, C and Fi are both marked, whatever the state of each
      // parameter.
      var isProbeExcluded = ige.ExcludedProbeParamsColl.GetProbeState(probeGuid);

      // с - прочностные характеристики грунта; cParam - расчетный параметр
      C = NumbersRoundingExtension.Round(c, SoilProbeParams.Shift0C)
        .MarkIfExcluded(isProbeExcluded || ige.ExcludedProbeParamsColl.GetParamState(probeGuid, cParam));

      // fi - прочностные характеристики грунта; fiParam - расчетный параметр
      Fi = NumbersRoundingExtension.Round(fi, SoilProbeParams.Shift0Fi)
        .MarkIfExcluded(isProbeExcluded || ige.ExcludedProbeParamsColl.GetParamState(probeGuid, fiParam));

      // Notation comes from the experiment's own type, which was matched to the relevant schema by
      // exact type.
      var shiftSchemaLegends = exp.GetType().GetShiftSchemaInfo();
      if (shiftSchemaLegends != null)
        Notation = shiftSchemaLegends.Item1;
    }

    /// <summary>
    /// Краткое обозначение схемы сдвига
    /// </summary>
    [DataMember(Name = "Notation", EmitDefaultValue = false)]
    public string Notation { get; private set; }

    /// <summary>
    /// Значение сцепления образца
    /// </summary>
    [DataMember(Name = "C", EmitDefaultValue = false)]
    private string C { get; set; }

    /// <summary>
    /// Значение угла внутреннего трения образца, °
    /// </summary>
    [DataMember(Name = "Fi", EmitDefaultValue = false)]
    private string Fi { get; set; }
  }
}
