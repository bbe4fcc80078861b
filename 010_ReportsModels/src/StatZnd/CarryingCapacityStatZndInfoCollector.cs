/*
 * Builds a carrying-capacity report for one static sounding point. Every pile calculation in the
 * project that has a result for that point becomes a row with pile length, widths, the five values
 * and the soil at pile toe depth. InitParams adds the point name, and the file name is prefixed
 * with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sybedor.Models;
using Sybedor.StatZnd.Points;
using JetBrains.Annotations;

namespace Reports.Models.StatZnd
{
	/// <summary>
	/// Проверка несущей способности по результатам статзондирования.
	/// Из выбранной точки статзондирования выбираются все сваи и подставляются в результат
	/// </summary>
	public sealed class CarryingCapacityStatZndInfoCollector : BaseInfoCollector
	{
		private readonly StatZndPoint _statZnd;

		public CarryingCapacityStatZndInfoCollector(ProjectData projectData, TemplatesReports templateReports,
			string projectName, string projectDescription, StatZndPoint statZnd)
			:base(projectData, templateReports, projectName, projectDescription)
		{
			_statZnd = statZnd;
		}

		protected override void InitDataSets()
		{
			var result = new List<CarryingCapacityInfo>();
			foreach (var t in ProjectData.CarryingCapacityColl)
			{
				// Calculations without a result for this point are skipped, so there can be fewer
				// rows than calculations.
				var results = t.FindResult(_statZnd.Guid);
				if (results != null)
				{
					var info = new CarryingCapacityInfo
					{
						Depth = t.PileLenght,
						PileA = t.PileA,
						PileB = t.PileB,
						F = results.F,
						FWet = results.FWet,
						Q = results.Q,
						Sum = results.Sum,
						SumWet = results.SumWet
					};

					var layers = _statZnd.Layers;
					if (layers != null && layers.Count > 0)
					{
						var pile = t;
						// The first layer whose inclusive top–depth span holds the pile length
						// wins. An Ige missing from IgeCol leaves SoilIge null.
						foreach (var gl in layers.Where(layer => pile.PileLenght >= layer.Top &&
						                                         pile.PileLenght <= layer.Depth &&
						                                         layer.Ige != Guid.Empty)
							.Select(layer => ProjectData.IgeCol.Find(layer.Ige)))
						{
							info.SoilIge = gl?.Name;
							break;
						}
					}
					result.Add(info);
				}
			}
			AddDataSet("CarryingCapacityStatZnd", result);
		}

		protected override void InitParams()
		{
			AddParam("ProjectDescription", ProjectDescription);
			if (_statZnd == null)
				return;
			AddParam("StatZndName", _statZnd.Name);
		}

		public override string GenerateFileName()
		{
			if (_statZnd == null)
				return base.GenerateFileName();
			return
				$"{"Точка " + CleanFileName(_statZnd.Name)}-{base.GenerateFileName()}";
		}
	}
}
