/*
 * Builds the "ThermometryDataSet" for every hole, taking holes in natural name order. Each of a
 * hole's thermometry measurements produces one row per depth record, carrying that measurement's
 * temperature at that depth. The mean temperature is not filled here.
 */
using System.Collections.Generic;
using System.Linq;
using Sybedor.Models;

namespace Reports.Models.HoleCatalog
{
    public sealed class ThermometryInfoAllCollector : BaseInfoCollector
    {
        public ThermometryInfoAllCollector(ProjectData projectData, TemplatesReports templateReports, string projectName, string projectDescription)
                    : base(projectData, templateReports, projectName, projectDescription)
        {
        }

        protected override void InitDataSets()
        {
            var thermometries = new List<ThermometryInfo>();

            var holes = ProjectData.HoleCol;
            // The measurement counter is 1-based and runs across all holes. For example, 2 holes
            // with 2 measurements each and 3 records each give 12 rows with RecordId values 1 to
            // 4.
            int recordId = 0;

            foreach (var hole in holes.OrderBy(hole => hole.Name, new Common.Comparers.NaturalStringComparer()))
            {
                foreach (var measurement in hole.Thermometry.Measurements)
                {
                    ++recordId;
                    thermometries.AddRange(hole.Thermometry.Records
                        .Select(record => new ThermometryInfo
                        {
                            HoleNum = hole.Name,
                            Date = measurement.Date.ToShortDateString(),
                            Depth = record.Depth,
                            Temperature = record.Temperatures.First(i=> i.MeasurementId == measurement.Id).Temperature,
                            RecordId = recordId
                        }));

                }
            }

            AddDataSet("ThermometryDataSet", thermometries);
        }

        protected override void InitParams()
        {
            AddParam("ProjectDescription", ProjectDescription);
        }
    }
}
