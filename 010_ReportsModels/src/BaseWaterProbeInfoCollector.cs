using System;
using Common.Data;
using Sybedor.Models;

namespace Reports.Models
{
	/// <summary>
	/// Базовая информация для отчета о характеристиках воды (агрессивность к бетону и оболочке кабеля).
	/// </summary>
	public abstract class BaseWaterProbeInfoCollector : BaseInfoCollector
	{
		private readonly Func<WaterProbeParams, Int32> _getWaterProbeParamPrecision;

		protected BaseWaterProbeInfoCollector(
			ProjectData projectData, 
			TemplatesReports templateReports, 
			string projectName,
			string projectDescription,
			Func<WaterProbeParams, Int32> getWaterProbeParamPrecision)
			: base(projectData, templateReports, projectName, projectDescription)
		{
			// The delegate is checked once here, so GetParamFormat calls it without a null check.
			if (getWaterProbeParamPrecision == null)
			{
				throw new ArgumentNullException("getWaterProbeParamPrecision");
			}
			_getWaterProbeParamPrecision = getWaterProbeParamPrecision;
		}
		/// <summary>
		/// Получить формат строки для десятичного выражения заданного параметра агрессивности воды.
		/// </summary>
		/// <param name="param">Параметр агрессивности воды.</param>
		/// <returns>Формат строки десятичной дроби с учетом количества знаков после запятой для выражения параметра агрессивности воды.</returns>
		protected string GetParamFormat(WaterProbeParams param)
		{
			// The precision is the number of digits after the decimal point, each filled with '0'.
			return ReportHelper.GetStringFormat(_getWaterProbeParamPrecision(param), '0');
		}
	}
}
