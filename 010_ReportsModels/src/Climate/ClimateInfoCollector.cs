/*
 * Builds the report inputs for climate settings: a one-row data set wrapping the given settings in
 * a ClimateInfo, plus the project name and description as parameters, all registered through the
 * base collector's AddDataSet and AddParam.
 */
using System.Collections.Generic;

namespace Reports.Models.Climate
{
	public sealed class ClimateInfoCollector : BaseInfoCollector
	{
		private Sybedor.Projects.Climate.ClimateSettings ClimateSettings { get; }

		protected override void InitDataSets()
		{
			var climateSettings = new List<ClimateInfo>
			{
					new(ClimateSettings)
			};

			AddDataSet("ClimateSettingsDataSet", climateSettings);
		}

		protected override void InitParams()
		{
			AddParam("ProjectDescription", ProjectDescription);
			AddParam("ProjectName", ProjectName);
		}

		public ClimateInfoCollector(Sybedor.Models.ProjectData projectData,
				Sybedor.Projects.Climate.ClimateSettings сlimateSettings,
				TemplatesReports templateReports,
				string projectName,
				string projectDescription)
				: base(projectData, templateReports, projectName, projectDescription)
		{
			ClimateSettings = сlimateSettings;
		}
	}
}
