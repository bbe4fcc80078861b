using System;
using System.Collections.Generic;
using Common.Data;
using Sybedor.Iges;
using Sybedor.Models;

namespace Reports.Models
{
	/// <summary>
	/// Информация для отчета по ИГЭ (по нескольким).
	/// </summary>
	public abstract class BaseFewIgeCollector : BaseSoilProbeParamsCollector
	{
		/// <summary>
		/// Список ИГЭ.
		/// </summary>
		protected readonly List<Ige> IgeList;

		/// <summary>
		/// конструктор.
		/// </summary>
		protected BaseFewIgeCollector(
			ProjectData projectData,
			TemplatesReports templateReports,
			string projectName,
			string projectDescription,
			List<Ige> igeList,
			Func<SoilProbeParams, int> getSoilProbeParamPrecision)
			: base(projectData, templateReports, projectName, projectDescription, getSoilProbeParamPrecision)
		{
			// The list is stored by reference without a null check, so later changes by the caller
			// are seen here.
			IgeList = igeList;
		}
	}
}
