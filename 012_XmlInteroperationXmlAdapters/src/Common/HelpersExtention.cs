using System;

namespace XmlInteroperation.XmlAdapters.Common
{
  /// <summary>
  /// Вспомогательные функции
  /// </summary>
  internal static class HelpersExtention
  {

    /// <summary>
    /// Добавляет звездочку(*), если property не пустая строка и IsExcluded == true
    /// </summary>
    /// <param name="isExcluded"></param>
    /// <returns></returns>
    internal static string MarkIfExcluded(this string value, bool isExcluded)
    {
      // A null, empty or whitespace-only value is returned as is, so an excluded but missing value
      // never turns into a lone asterisk.
      if (!isExcluded || string.IsNullOrWhiteSpace(value))
        return value;

      // The asterisk is appended after rounding, so callers must round first; this result is no
      // longer a number.
      return value + "*";
    }

    /// <summary>
    /// Возвращает краткое обозначение и полное название схемы сдвига
    /// </summary>
    /// <param name="schemaType">тип схемы</param>
    /// <returns>
    /// <para>Item1 - краткое обозначение</para>
    /// <para>Item2 - полное название</para>
    /// Если схема не определена, то null
    /// </returns>
    internal static Tuple<string, string> GetShiftSchemaInfo(this Type schemaType)
    {
      // Matching uses exact type equality, so a subclass of any of these experiment types falls
      // through and gets null.
      if (schemaType == typeof(Sybedor.Experiments.Mechanical.Shift.ShiftExperimentKp))
        return Tuple.Create("КДП", "Консолидированно-дренированный природной влажности");
      if (schemaType == typeof(Sybedor.Experiments.Mechanical.Shift.ShiftExperimentKv))
        return Tuple.Create("КДВ", "Консолидированно-дренированный водонасыщенный");
      if (schemaType == typeof(Sybedor.Experiments.Mechanical.Shift.ShiftExperimentKzv))
        return Tuple.Create("КДЗ", "Консолидированно-дренированный заданной влажности");
      if (schemaType == typeof(Sybedor.Experiments.Mechanical.Shift.ShiftExperimentNp))
        return Tuple.Create("ННП", "Неконсолидированный природной влажности");
      if (schemaType == typeof(Sybedor.Experiments.Mechanical.Shift.ShiftExperimentNv))
        return Tuple.Create("ННВ", "Неконсолидированный водонасыщенный");
      if (schemaType == typeof(Sybedor.Experiments.Mechanical.Shift.ShiftExperimentNzv))
        return Tuple.Create("ННЗ", "Неконсолидированный заданной влажности");
      // Callers treat null as "no legend": the report omits the legend and the notation.
      return null;
    }
  }
}
