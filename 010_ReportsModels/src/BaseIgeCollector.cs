/*
 * Base for report collectors tied to one Ige: it keeps the Ige given to its constructor and
 * prefixes the report file name with that Ige's name, or falls back to the base name when no Ige
 * is set.
 */
using System;
using Common.Data;
using Sybedor.Iges;
using Sybedor.Models;

namespace Reports.Models
{
	/// <summary>
	/// Информация для отчета по ИГЭ (по одной).
	/// </summary>
	public abstract class BaseIgeCollector : BaseSoilProbeParamsCollector
	{
		/// <summary>
		/// ИГЭ.
		/// </summary>
		protected readonly Ige Ige;

		public override string GenerateFileName()
		{
			if (Ige != null)
			{
				// Characters that are invalid in file names are removed from the Ige name, and a
				// null or empty name becomes an empty string, so the prefix is then just "ИГЭ -".
				return $"ИГЭ {CleanFileName(Ige.Name)}-{base.GenerateFileName()}";
			}
			return base.GenerateFileName();
		}

		/// <summary>
		/// конструктор.
		/// </summary>
		protected BaseIgeCollector(
			ProjectData projectData,
			TemplatesReports templateReports,
			string projectName,
			string projectDescription,
			Ige ige,
			Func<SoilProbeParams, int> getSoilProbeParamPrecision)
			: base(projectData, templateReports, projectName, projectDescription, getSoilProbeParamPrecision)
		{
			Ige = ige;
		}
	}
}
