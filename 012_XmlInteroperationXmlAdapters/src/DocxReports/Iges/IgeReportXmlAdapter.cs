using System;
using System.Linq;
using System.Runtime.Serialization;
using Common.Data;
using Sybedor.Experiments.Mechanical.Shift;
using Sybedor.Probes;
using XmlInteroperation.XmlAdapters.Common;

namespace XmlInteroperation.XmlAdapters.DocxReports.Iges
{
  /// <summary>
  /// Адаптер для сериализации параметров геологического элемента с учетом всех образцов и их опытов.<br/>
  /// Представляет собой корневой элемент xml-документа для формирования отчета.
  /// </summary>
  [DataContract(Name="Ige", Namespace="")]
  internal sealed class IgeReportXmlAdapter : DataObjectXmlAdapter<Sybedor.Iges.Ige>
  {

    #region private fields

    /// <summary>
    /// Интерфейс класса, осуществляющая сортировку образцов
    /// </summary>
    private readonly System.Collections.Generic.IComparer<SoilProbe> _probesComparer;

    /// <summary>
    /// Параметры нормативов, учитываемые при сипсание лабораторных опытов
    /// </summary>
    private readonly System.Collections.Generic.IEnumerable<NormParam> _normParams;
    #endregion

    /// <summary>
    /// Конструктор для сериализации
    /// </summary>
    public IgeReportXmlAdapter(Sybedor.Iges.Ige dataObject, System.Collections.Generic.IComparer<SoilProbe> probesComparer,
      System.Collections.Generic.IEnumerable<NormParam> normParams)
    {
      DataObject = dataObject;
      _probesComparer = probesComparer;
      _normParams = normParams;
    }

    /// <summary>
    /// Образцы грунта, относящиеся к элемента
    /// </summary>
    [DataMember(Name = "Probes", EmitDefaultValue = false)]
    private System.Collections.Generic.IEnumerable<IgeReportProbeXmlAdapter> Probes
    {
      get
      {
        // The query is deferred, so sorting and adapter building run again on each enumeration,
        // including on each serialization pass.
        return DataObject.
          ProbesInside.
          OrderBy(probe => probe, _probesComparer).
          Select(probe =>
          {
            var probeAdapter = new IgeReportProbeXmlAdapter
            {
              DataObject = probe
            };

            // Read inside the lambda, so RelevantShift is fetched once per probe rather than once
            // per enumeration.
            var relevantShift = RelevantShift;

            ShiftExperiment relevantShiftExp = null;
            // The first slot whose runtime type equals the relevant schema type wins, and the
            // checks run in this fixed order. A probe with no matching experiment gets no Shift
            // element.
            if (probe.ShiftKp?.GetType() == relevantShift.Item1)
              relevantShiftExp = probe.ShiftKp;
            else if (probe.ShiftKv?.GetType() == relevantShift.Item1)
              relevantShiftExp = probe.ShiftKv;
            else if (probe.ShiftKzv?.GetType() == relevantShift.Item1)
              relevantShiftExp = probe.ShiftKzv;
            else if (probe.ShiftNp?.GetType() == relevantShift.Item1)
              relevantShiftExp = probe.ShiftNp;
            else if (probe.ShiftNv?.GetType() == relevantShift.Item1)
              relevantShiftExp = probe.ShiftNv;
            else if (probe.ShiftNzv?.GetType() == relevantShift.Item1)
              relevantShiftExp = probe.ShiftNzv;

            // Item2 picks which C/Fi pair the shift adapter reads; Item3 and Item4 are the
            // parameters checked for exclusion.
            if (relevantShiftExp != null)
              probeAdapter.Shift = new ShiftForIgeXmlAdapter(relevantShiftExp, relevantShift.Item2,
                relevantShift.Item3, relevantShift.Item4, DataObject);

            return probeAdapter;
          });
      }
      // This empty setter exists only because DataContract members need one; deserialized values
      // are dropped.
      set { }
    }

    /// <summary>
    /// Краткое обозначение и полное название схемы сдвига в виде
    /// "краткое обозначение - полное название"
    /// </summary>
    public string ShiftSchemaLegend
    {
      get
      {
        var relevantShift = RelevantShift;

        Tuple<string, string> shiftSchemaInfo;
        // When Item5 is zero the legend is suppressed, even if a schema type is present.
        if (relevantShift.Item5 == 0)
          shiftSchemaInfo = null;
        else
          shiftSchemaInfo = relevantShift.Item1.GetShiftSchemaInfo();

        // Example: "КДП - Консолидированно-дренированный природной влажности".
        return shiftSchemaInfo != null ? $"{shiftSchemaInfo.Item1} - {shiftSchemaInfo.Item2}" : null;
      }

      set { }
    }

    /// <summary>
    /// Результаты статистической обработки
    /// </summary>
    [DataMember(Name = "Stats", EmitDefaultValue = false)]
    private System.Collections.Generic.IEnumerable<NormParamXmlAdapter> Stats
    {
      get
      {
        var relevantShift = RelevantShift;
        // One Stats entry is produced per norm parameter, in the order the caller supplied.
        return _normParams.
					// ReSharper disable once ImpureMethodCallOnReadonlyValueField - Parameter.
					Select(param => new NormParamXmlAdapter(DataObject, param, relevantShift.Item3, relevantShift.Item4));
      }
      set { }
    }

    /// <summary>
    /// Идентификатор элемента
    /// </summary>
    // ReSharper disable once UnusedMember.Local - Внутренее представление класса сериалиаазации.
    [DataMember(Name = "Name", EmitDefaultValue = false)]
    private string Name
    {
      get { return DataObject.Name; }
      set { }
    }

    /// <summary>
    /// Полное наименование грунта
    /// </summary>
    [DataMember(Name = "Classification", EmitDefaultValue = false)]
    private string Classification
    {
      get
      {
        // Both branches yield the same value, so null simply stays null and the element is
        // omitted.
        return DataObject.ClassificationString == null
          ? null
          : DataObject.ClassificationString;
      }
      set { }
    }

    /// <summary>
    /// Item1 is the experiment type, Item2 the shift type, Item3 and Item4 the C and Fi parameters,
    /// and Item5 a value where zero disables the legend.
    /// </summary>
    private Tuple<System.Type, ShiftType, SoilProbeParams, SoilProbeParams, double?>
      RelevantShift => DataObject.Normatives.RelevantShift;
  }
}
