/*
 * Builds a thermometry dataset for the single hole given to the constructor. It also supplies
 * report parameters for the hole name, the project description and a chart height that grows with
 * the number of depth records. When a hole is set, its name is appended to the generated file
 * name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Sybedor.Holes;
using Sybedor.Models;

namespace Reports.Models.HoleCatalog
{
    public sealed class ThermometryInfoHoleCollector : BaseInfoCollector
    {
        private readonly Hole _holeModel;

        public ThermometryInfoHoleCollector(ProjectData projectData, TemplatesReports templateReports, string projectName, string projectDescription, Hole holeModel)
                    : base(projectData, templateReports, projectName, projectDescription)
        {
            _holeModel = holeModel;
        }

        protected override void InitDataSets()
        {
            var thermometries = new List<ThermometryInfo>();
            int measuredId = 0;
            // If there is no hole, no thermometry or no measurements, an empty dataset is still
            // registered.
            if (_holeModel != null
                && _holeModel.Thermometry != null
                && _holeModel.Thermometry.Measurements.Any())
            {
                foreach (var measurement in _holeModel.Thermometry.Measurements)
                {
                    // measuredId numbers this hole's measurements from 1. Every depth record of
                    // one measurement shares that number, which groups the rows per measurement.
                    ++measuredId;
                    thermometries.AddRange(_holeModel.Thermometry.Records.Select(record => new ThermometryInfo
                    {
                        Depth = record.Depth,
                        Date = measurement.Date.ToShortDateString(),
                        Temperature = record.Temperatures.First(i => i.MeasurementId == measurement.Id).Temperature,
                        Tcp = record.Mean(),
                        RecordId = measuredId
                    }));
                }

            }
            AddDataSet("HoleTermometryDataSet", thermometries);
        }

        public override string GenerateFileName()
        {
            if (_holeModel != null)
            {
                // The hole name passes through CleanFileName before being appended after the
                // "-скв." suffix.
                return $"{base.GenerateFileName()}-скв.{CleanFileName(_holeModel.Name)}";
            }
            return base.GenerateFileName();
        }


        protected override void InitParams()
        {
            AddParam("HoleName", _holeModel != null ? _holeModel.Name : string.Empty);
            AddParam("ProjectDescription", ProjectDescription);
            // The height starts at 2.20 cm and adds 0.452 cm per depth record, with a floor of
            // 3.556 cm. For example, 2 records give 3.104, which is raised to 3.556, while 5
            // records give 4.46.
            var chartHeight = 2.20;
            if (_holeModel != null)
            {
                chartHeight += 0.452 * _holeModel.Thermometry.Records.Count();
            }
            if (chartHeight < 3.556)
            {
                chartHeight = 3.556;
            }
            // The en-US culture guarantees a dot as the decimal separator, producing for example
            // "4.46cm" regardless of the machine's culture.
            AddParam("ChartHeight", chartHeight.ToString(CultureInfo.CreateSpecificCulture("en-US")) + "cm");
        }

    }
}
