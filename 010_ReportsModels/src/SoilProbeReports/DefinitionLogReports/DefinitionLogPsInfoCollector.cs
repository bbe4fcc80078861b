using System;
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Sybedor.Models;

namespace Reports.Models.SoilProbeReports.DefinitionLogReports
{
    /// <summary>
    /// Сборщик для отчета "Журнал определения плотности грунта пикнометром".
    /// </summary> 
    public sealed class DefinitionLogPsInfoCollector : BaseSoilProbeParamsCollector
    {
        /// <summary>
        /// Сборщик для отчета "Журнал определения плотности грунта пикнометром".
        /// </summary>
        /// <param name="projectData"> Проект. </param>
        /// <param name="templateReports"> Многопользовательский шаблон отчетов. </param>
        /// <param name="projectName"> Название отчета. </param>
        /// <param name="projectDescription"> Описание отчета. </param>
        /// <param name="getSoilProbeParamPrecision"> Определение точности выходного числа. </param>
        public DefinitionLogPsInfoCollector(ProjectData projectData, 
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
            var dataList = new List<DefinitionLogPsInfo>();
            // Only probes that have a pycnometer experiment produce rows. Probes without one are
            // skipped entirely and use no row number.
            var probes = ProjectData.SoilProbeCol.Where(item => item.PsExperiment != null).ToList();
            // Numbering is continuous across all probes in this journal and starts at 1.
            int colNum = 0;
            foreach (var probe in probes)
            {
                foreach (var parallel in probe.PsExperiment.ParallelCollection)
                {
                    dataList.Add(new DefinitionLogPsInfo(parallel)
                    {
                        ColumnNum = ++colNum,
                        Date = probe.PsExperiment.ExecutionDate?.ToString("dd.MM.yyyy"),
                        DepthSelection = probe.Depth?.To,
                        HoleName = probe.Hole?.Name,
                        LabNum = probe.Name,
                        MidPs = probe.PsExperiment.Result.Value
                    });
                }
            }

            // This name must match the dataset name in the report template.
            AddDataSet(@"DefinitionLogPsDataSet", dataList);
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
