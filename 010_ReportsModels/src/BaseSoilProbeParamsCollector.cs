using System;
using Common.Data;
using Sybedor.Models;

namespace Reports.Models
{
	/// <summary>
	/// Базовая информация для отчета о характеристиках грунта.
	/// </summary>
	public abstract class BaseSoilProbeParamsCollector : BaseInfoCollector
	{
		public readonly Func<SoilProbeParams, int> GetSoilProbeParamPrecision;

		protected BaseSoilProbeParamsCollector(
			ProjectData projectData,
			TemplatesReports templateReports,
			string projectName,
			string projectDescription,
			Func<SoilProbeParams, int> getSoilProbeParamPrecision)
			: base(projectData, templateReports, projectName, projectDescription)
		{
			// The delegate is checked once here, so derived collectors call it without null
			// checks.
			if (getSoilProbeParamPrecision == null)
			{
				throw new ArgumentNullException("getSoilProbeParamPrecision");
			}
			GetSoilProbeParamPrecision = getSoilProbeParamPrecision;
		}

		/// <summary>
		/// Получить формат строки для десятичного выражения заданного грунтового параметра.
		/// </summary>
		protected string GetParamFormat(SoilProbeParams param)
		{
			return ReportHelper.GetParamFormat(GetSoilProbeParamPrecision, param);
		}

		/// <summary>
		/// Привести значение грунтового параметра к строке с учетом заданной точности округления и добавить признак исключенного из обработки результата.
		/// </summary>
		protected string RoundToStringExludedResult(double? value, SoilProbeParams param)
		{
			// The precision delegate is called even when the value is null, because the call comes
			// before the null check.
			var precision = GetSoilProbeParamPrecision(param);
			if (value == null)
			{
				return null;
			}
			// The asterisk marks a result excluded from processing. Null stays null, so empty
			// cells get no marker. The "F" format uses the current culture; for example, precision
			// 2 prints exactly two decimals, as in "1.20*".
			return ReportHelper.RoundResult(value.Value, precision).ToString("F" + precision) + (@"*");			
		}

		/// <summary>
		/// Привести значение грунтового параметра к строке с учетом заданной точности округления и добавить признак исключенного из обработки результата.
		/// </summary>
		protected string RoundToStringExludedResult(double? value, int precision)
		{
			// This overload takes a precision from the caller instead of looking it up per
			// parameter.
			if (value == null)
			{
				return null;
			}
			return ReportHelper.RoundResult(value.Value, precision).ToString("F" + precision) + ("*");			
		}
	}
}
