/*
 * Base for report collectors tied to one probe: it keeps the SoilProbe given to its constructor
 * and, when one is set, prefixes the report file name with the probe's cleaned name.
 */
using System;
using Common.Data;
using Sybedor.Models;
using Sybedor.Probes;

namespace Reports.Models
{
	/// <summary>
	/// Информация для отчета о скважине (по одной).
	/// </summary>
	public abstract class BaseProbeCollector : BaseSoilProbeParamsCollector
	{
		/// <summary>
		/// Описание скважины.
		/// </summary>
		protected readonly SoilProbe Probe;
		/// <summary>
		/// Конструктор.
		/// </summary>
		protected BaseProbeCollector(
			ProjectData projectData,
			TemplatesReports templateReports,
			string projectName,
			string projectDescription,
			SoilProbe probe,
			Func<SoilProbeParams, int> getSoilProbeParamPrecision)
			: base(projectData, templateReports, projectName, projectDescription, getSoilProbeParamPrecision)
		{
			Probe = probe;
		}

		public override string GenerateFileName()
		{
			if (Probe == null)
			{
				return base.GenerateFileName();
			}
			// Example: a probe named "A/1" loses the invalid '/', giving "Проба A1-" followed by
			// the template's description name.
			return $"Проба {CleanFileName(Probe.Name)}-{base.GenerateFileName()}";
		}
	}
}
