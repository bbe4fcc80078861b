/*
 * Builds the rows of the plastic-limit and liquid-limit moisture log, putting the Wp and Wl
 * parallel measurements of each probe side by side on shared rows. Only probes with at least one
 * of the two experiments are used; their parallels are copied into two lists and matched by
 * position, and a running counter numbers the rows across all probes. The list goes to the report
 * base class together with the project name and description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Sybedor.Experiments.Physical.WBase;
using Sybedor.Models;

namespace Reports.Models.SoilProbeReports.DefinitionLogReports
{
    /// <summary>
    /// Сборщик для отчета "Журнал определения влажности на границе раскатывания и границе текучести грунта".
    /// </summary>
    public sealed class DefinitionLogWpWlInfoCollector : BaseSoilProbeParamsCollector
    {
        /// <summary>
        /// Сборщик для отчета "Журнал определения влажности на границе раскатывания и границе текучести грунта".
        /// </summary>
        /// <param name="projectData"> Проект. </param>
        /// <param name="templateReports"> Многопользовательский шаблон отчетов. </param>
        /// <param name="projectName"> Название отчета. </param>
        /// <param name="projectDescription"> Описание отчета. </param>
        /// <param name="getSoilProbeParamPrecision"> Определение точности выходного числа. </param>
        public DefinitionLogWpWlInfoCollector(ProjectData projectData, 
            TemplatesReports templateReports, string projectName, 
            string projectDescription, 
            Func<SoilProbeParams, int> getSoilProbeParamPrecision) 
            : base(projectData, templateReports, projectName, projectDescription, getSoilProbeParamPrecision)
        {
        }

        /// <summary>
        /// Инициализация источников данных.
        /// </summary>
        protected override void InitDataSets()
        {
            var dataList = new List<DefinitionLogWpWlInfo>();
            // A probe with only one of the two experiments still qualifies; the other side of each
            // of its rows stays empty.
            var probes = ProjectData.SoilProbeCol.Where(item => item.Wp != null || item.Wl != null).ToList();
            int colNum = 0;
            foreach (var probe in probes)
            {
                // Copied into lists so the parallels can be read by index when pairing.
                var wpList = new List<WParallel>();
                var wlList = new List<WParallel>();
                if (probe.Wp != null)
                {
                    foreach (var wp in probe.Wp.ParallelCollection)
                    {
                        wpList.Add(wp);
                    }
                }
                if (probe.Wl != null)
                {
                    foreach (var wl in probe.Wl.ParallelCollection)
                    {
                        wlList.Add(wl);
                    }
                }

                // Rows per probe equal the larger count: 3 Wp and 2 Wl parallels give 3 rows, and
                // the third row has no Wl parallel.
                int count = Math.Max(wpList.Count, wlList.Count);

                for (int i = 0; i < count; i++)
                {
                    // The date is the probe's ExtractDate, not an experiment date; both averages
                    // and Ip are repeated on every row of the probe.
                    var data = new DefinitionLogWpWlInfo
                    {
                        ColumnNum = ++colNum,
                        Date = probe.ExtractDate?.ToString("dd.MM.yyyy"),
                        DepthSelection = probe.Depth?.To,
                        HoleName = probe.Hole?.Name,
                        LabNum = probe.Name,
                        MidWp = probe.Wp?.Result.Value,
                        MidWl = probe.Wl?.Result.Value,
                        Ip = probe.Ip,
                    };

                    // The index checks leave the shorter side's parallel null, and that side's
                    // bowl, weight and moisture properties then read as null through their
                    // null-conditional access.
                    if (i < wpList.Count)
                    {
                        data.WpParallel = wpList[i];
                    }
                    if (i < wlList.Count)
                    {
                        data.WlParallel = wlList[i];
                    }

                    dataList.Add(data);
                }
            }

            // Registered under DefinitionLogWpWlDataSet after all probes are processed.
            AddDataSet(@"DefinitionLogWpWlDataSet", dataList);
        }

        /// <summary>
        /// Инициализация параметров.
        /// </summary>
        protected override void InitParams()
        {
            AddParam(@"ProjectName", ProjectName);
            AddParam(@"ProjectDescription", ProjectDescription);
        }
    }
}
