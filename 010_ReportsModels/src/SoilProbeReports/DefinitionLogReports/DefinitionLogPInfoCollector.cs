/*
 * Builds the rows of the cutting-ring density log from every soil probe in the project and hands
 * them, with the project name and description, to the report base class. InitDataSets walks each
 * probe and, for each of its three density experiments that is present (Pr, then PrFrozen, then
 * PmFrozen), emits one row per parallel measurement. InitProbeData fills the probe-level fields of
 * each row and advances one counter shared through ref, so row numbers run from 1 upward across
 * all probes and experiments.
 */
using System;
using System.Collections.Generic;
using Common.Data;
using Sybedor.Models;

namespace Reports.Models.SoilProbeReports.DefinitionLogReports
{
    /// <summary>
    /// Сборщик для отчета "Журнал определения плотности грунта методом режущего кольца".
    /// </summary>
    public sealed class DefinitionLogPInfoCollector : BaseSoilProbeParamsCollector
    {
        /// <summary>
        /// Сборщик для отчета "Журнал определения плотности грунта методом режущего кольца".
        /// </summary>
        /// <param name="projectData"> Проект. </param>
        /// <param name="templateReports"> Многопользовательский шаблон отчетов. </param>
        /// <param name="projectName"> Название отчета. </param>
        /// <param name="projectDescription"> Описание отчета. </param>
        /// <param name="getSoilProbeParamPrecision"> Определение точности выходного числа. </param>
        public DefinitionLogPInfoCollector(ProjectData projectData, 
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
            var dataList = new List<DefinitionLogPInfo>();
            // One counter for all three loops; because it is passed by ref, a probe with 2 Pr
            // parallels and 1 PmFrozen parallel gets rows 1, 2, 3 and the next probe continues at
            // 4.
            int colNum = 0;
            foreach (var probe in ProjectData.SoilProbeCol)
            {
                // A missing experiment is skipped, so a probe with none of the three adds no rows.
                if (probe.Pr != null)
                {
                    foreach (var parallel in probe.Pr.ParallelCollection)
                    {
                        var info = InitProbeData(probe, ref colNum);
                        // Null when the experiment has no execution date, otherwise written as
                        // day.month.year.
                        info.Date = probe.Pr?.ExecutionDate?.ToString("dd.MM.yyyy");
                        info.RingName = parallel.Name;
                        info.RingVolume = parallel.Volume;
                        info.RingWeight = parallel.Weight;
                        info.RingWeightWithSoil = parallel.WeightWithSoil;
                        info.P = parallel.CalcResult;
                        // The experiment's averaged result is repeated on every row of its
                        // parallels, beside each parallel's own value in P.
                        info.MidP = probe.Pr?.Result.Value;
                        dataList.Add(info);
                    }
                }
                // Frozen experiments use the same row layout, so one probe may appear as up to
                // three consecutive groups of rows.
                if (probe.PrFrozen != null)
                {
                    foreach (var parallel in probe.PrFrozen.ParallelCollection)
                    {
                        var info = InitProbeData(probe,  ref colNum);
                        info.Date = probe.PrFrozen?.ExecutionDate?.ToString("dd.MM.yyyy");
                        info.RingName = parallel.Name;
                        info.RingVolume = parallel.Volume;
                        info.RingWeight = parallel.Weight;
                        info.RingWeightWithSoil = parallel.WeightWithSoil;
                        info.P = parallel.CalcResult;
                        info.MidP = probe.PrFrozen?.Result.Value;
                        dataList.Add(info);
                    }
                }
                if (probe.PmFrozen != null)
                {
                    foreach (var parallel in probe.PmFrozen.ParallelCollection)
                    {
                        var info = InitProbeData(probe, ref colNum);
                        info.Date = probe.PmFrozen?.ExecutionDate?.ToString("dd.MM.yyyy");
                        info.RingName = parallel.Name;
                        info.RingVolume = parallel.Volume;
                        info.RingWeight = parallel.Weight;
                        info.RingWeightWithSoil = parallel.WeightWithSoil;
                        info.P = parallel.CalcResult;
                        info.MidP = probe.PmFrozen?.Result.Value;
                        dataList.Add(info);
                    }
                }
            }

            // The list is registered once, under DefinitionLogPDataSet, after every probe has been
            // walked.
            AddDataSet(@"DefinitionLogPDataSet", dataList);
        }

        /// <summary>
        /// Pre-increments the caller's counter, so the first row gets 1; depth takes the To value
        /// of the probe's depth, and depth and hole name stay null when those are missing.
        /// </summary>
        private DefinitionLogPInfo InitProbeData(Sybedor.Probes.SoilProbe probe, ref int columnNum)
        {
            return new DefinitionLogPInfo
            {
                ColumnNum = ++columnNum,
                DepthSelection = probe.Depth?.To,
                HoleName = probe.Hole?.Name,
                LabNum = probe.Name
            };
        }

        /// <summary>
        /// Инициализация параметров.
        /// </summary>
        protected override void InitParams()
        {
            // The report parameters are the project name and description given to the constructor.
            AddParam(@"ProjectName", ProjectName);
            AddParam(@"ProjectDescription", ProjectDescription);
        }
    }
}
