using System;
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Sybedor.Models;
using Sybedor.Probes;
using Reports.Models.Info;

namespace Reports.Models
{
	/// <summary>
	/// Для всех скважин, которые должны быть внутри ИГЭ.
	/// </summary>
	public abstract class BaseProbeByIgeCollector : BaseIgeCollector
	{
		private readonly Func<Sybedor.Probes.SoilProbe, bool> _probeFilter;
		private readonly Func<SoilProbeParams, int> _getSoilProbeParamPrecision;
		private readonly ProbeSortingTypes _sortingType;

		/// <summary>
		/// Получить "информационную" модель скважины для отчета.
		/// </summary>
		/// <param name="probeModel">Модель скважины.</param>
		/// <param name="probeInfo">Информация о скважине для отчета, которую будем заполнять.</param>
		protected abstract void InitProbeInfo(Sybedor.Probes.SoilProbe probeModel, ReportSoilProbeInfo probeInfo);

		/// <summary>
		/// The override is sealed, so subclasses shape each row through InitProbeInfo only. The
		/// template must declare a data set named "ProbeDataSet".
		/// </summary>
		protected sealed override void InitDataSets()
		{
			AddDataSet("ProbeDataSet", GetProbesInfo());
		}

		private List<ReportSoilProbeInfo> GetProbesInfo()
		{
			var probesInfo = new List<ReportSoilProbeInfo>();

			//вариант для расчетной ведомости с зоной выделения ИГЭ или ИГЭ отчета
			if (Ige != null)
			{
				//EF 6: к сожалению, Include(x => x.X.Select) не работает с OrderBy (EF даже не пытается выполнить)
				//поэтому тупо сортируем через LINQ
				var probesInside = Ige.ProbesInside.OrderBy(p => p, GetProbesComparer(_sortingType)).ToList();
				// SchemeCount is built from the same sorted list that produces the rows, and the
				// same instance is shared by every row.
				var schemeCount = new IgeReport.SchemeCount(probesInside);
				foreach (var probe in probesInside)
				{
					var probeInfo = new ReportSoilProbeInfo(probe, _getSoilProbeParamPrecision, Ige, schemeCount);
					// InitProbeInfo runs after the base row is constructed and before the row is
					// added, so rows keep the sorted order.
					InitProbeInfo(probe, probeInfo);
					probesInfo.Add(probeInfo);
				}
			}
			//вариант с выборкой скважин по заданному фильтру
			else
			{
				// This branch runs only when no IGE is set, so _probeFilter is ignored whenever
				// Ige is not null. A null filter selects every project probe. Sorting happens
				// after filtering.
				var probes = _probeFilter != null ? ProjectData.SoilProbeCol.Where(p => _probeFilter(p)).OrderBy(p => p, GetProbesComparer(_sortingType)).ToList() : ProjectData.SoilProbeCol.OrderBy(p => p, GetProbesComparer(_sortingType)).ToList();
				foreach (var probe in probes)
				{
					// Without an IGE, both the IGE and the scheme count are passed as null.
					var probeInfo = new ReportSoilProbeInfo(probe, _getSoilProbeParamPrecision, null, null);
					InitProbeInfo(probe, probeInfo);
					probesInfo.Add(probeInfo);
				}
			}

			return probesInfo;
		}

		protected BaseProbeByIgeCollector(
			ProjectData projectData,
			TemplatesReports templateReports,
			string projectName,
			string projectDescription,
			ProbeSortingTypes sortingType,
			Sybedor.Iges.Ige ige,
			Func<Sybedor.Probes.SoilProbe, bool> probeFilter,
			Func<SoilProbeParams, int> getSoilProbeParamPrecision)
			: base(projectData, templateReports, projectName, projectDescription, ige, getSoilProbeParamPrecision)
		{
			_probeFilter = probeFilter;
			_sortingType = sortingType;
			_getSoilProbeParamPrecision = getSoilProbeParamPrecision;
		}

		/// <summary>
		/// Получить компоратор для сортировки скважин, в зависимости от типа сортировки.
		/// </summary>
		public static IComparer<SoilProbe> GetProbesComparer(ProbeSortingTypes sortingType)
		{
			// Any sorting type that is not listed, including ProbeSortingTypes.ByHoles... values
			// not covered here, falls back to the hole-depth comparer. A new comparer is created
			// on each call.
			switch (sortingType)
			{
				case ProbeSortingTypes.ByProbeNumber:
					return new SoilProbeNumberComparer();

				case ProbeSortingTypes.ByProbeByRl:
					return new SoilProbeDepthHoleComparer();

				case ProbeSortingTypes.ByHolesByDepthByNumber:
					return new SoilProbeNumberHoleDepthComparer();

				case ProbeSortingTypes.ByIge:
					return new SoilProbeIgeHoleDepthComparer();

				case ProbeSortingTypes.ByClassify:
					return new SoilProbeClassifyHoleDepthComparer();

				default:
					return new SoilProbeHoleDepthComparer();
			}
		}
	}
}
