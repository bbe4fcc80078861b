using System;
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Sybedor.Models;

namespace Reports.Models.SoilProbeReports.DefinitionLogReports
{
    /// <summary>
    /// Сборщик для отчета "Журнал определения влажности глины и суглинка методом режущего кольца".
    /// </summary>
    public sealed class DefinitionLogWInfoCollector : BaseSoilProbeParamsCollector
    {
        /// <summary>
        /// Сборщик для отчета "Журнал определения влажности глины и суглинка методом режущего кольца".
        /// </summary>
        /// <param name="projectData"> Проект. </param>
        /// <param name="templateReports"> Многопользовательский шаблон отчетов. </param>
        /// <param name="projectName"> Название отчета. </param>
        /// <param name="projectDescription"> Описание отчета. </param>
        /// <param name="getSoilProbeParamPrecision"> Определение точности выходного числа. </param>
        public DefinitionLogWInfoCollector(ProjectData projectData, 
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
            var dataList = new List<DefinitionLogWInfo>();
            // Only probes that have a moisture experiment contribute rows. The rest are skipped
            // and do not advance the counter.
            var probes = ProjectData.SoilProbeCol.Where(item => item.WExp != null).ToList();
            // Numbering is continuous across all probes and starts at 1.
            int colNum = 0;
            foreach (var probe in probes)
            {
                foreach (var parallel in probe.WExp.ParallelCollection)
                {
                    dataList.Add(new DefinitionLogWInfo(parallel)
                    {
                        ColumnNum = ++colNum,
                        Date = probe.WExp.ExecutionDate?.ToString("dd.MM.yyyy"),
                        DepthSelection = probe.Depth?.To,
                        HoleName = probe.Hole?.Name,
                        LabNum = probe.Name,
                        MidW = probe.WExp.Result.Value
                    });
                }
            }

            // This name must match the dataset name in the report template.
            AddDataSet(@"DefinitionLogWDataSet", dataList);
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
