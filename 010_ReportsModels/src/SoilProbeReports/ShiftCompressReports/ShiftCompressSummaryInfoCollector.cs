/*
 * Builds two report tables from the project's soil probes, read in the order set by
 * SoilProbeHoleDepthComparer. The compression table gets one row per probe with usable compression
 * data, and the shift table gets one row per probe with a usable shift test. InitDataSets fills
 * the hole, lab number and depth fields that both rows share. It then calls SetCompressLoad and
 * SetShiftLoad, which put each measurement into the fixed column for its load. Each probe is
 * judged separately for each table, so it may appear in either, both or neither. Both lists are
 * registered as data sets only after every probe has been read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Common.Data;
using Common.Utils;

using Sybedor.Experiments;
using Sybedor.Experiments.Mechanical.Compression;
using Sybedor.Experiments.Mechanical.Shift;
using Sybedor.Models;
using Sybedor.Probes;

using JetBrains.Annotations;

namespace Reports.Models.SoilProbeReports.ShiftCompressReports
{
    /// <summary>
    /// Row of the compression table. Each Pnnn column holds the E value and each PShrinkagennn
    /// column the Shrinkage value of the table item whose load is nnn/1000, so P025 belongs to load
    /// 0.025.
    /// </summary>
    [UsedByReports]
    // ReSharper disable once InconsistentNaming
    internal class CompressSummaryInfo : CommonSummaryInfo
    {
        #region Properties

        public double? P000 { get; set; }
        public double? P025 { get; set; }
        public double? P050 { get; set; }
        public double? P075 { get; set; }
        public double? P100 { get; set; }
        public double? P125 { get; set; }
        public double? P150 { get; set; }
        public double? P175 { get; set; }
        public double? P200 { get; set; }
        public double? P225 { get; set; }
        public double? P250 { get; set; }
        public double? P275 { get; set; }
        public double? P300 { get; set; }
        public double? P325 { get; set; }
        public double? P350 { get; set; }
        public double? P400 { get; set; }
        public double? P500 { get; set; }
        public double? P600 { get; set; }

        /// <summary>
        /// Filled together with the matching Pnnn column from the same table item. A column stays
        /// null when no item has that load.
        /// </summary>
        public double? PShrinkage000 { get; set; }
        public double? PShrinkage025 { get; set; }
        public double? PShrinkage050 { get; set; }
        public double? PShrinkage075 { get; set; }
        public double? PShrinkage100 { get; set; }
        public double? PShrinkage125 { get; set; }
        public double? PShrinkage150 { get; set; }
        public double? PShrinkage175 { get; set; }
        public double? PShrinkage200 { get; set; }
        public double? PShrinkage225 { get; set; }
        public double? PShrinkage250 { get; set; }
        public double? PShrinkage275 { get; set; }
        public double? PShrinkage300 { get; set; }
        public double? PShrinkage325 { get; set; }
        public double? PShrinkage350 { get; set; }
        public double? PShrinkage400 { get; set; }
        public double? PShrinkage500 { get; set; }
        public double? PShrinkage600 { get; set; }

        #endregion
    }

    /// <summary>
    /// Turns the project's probes into the shift and compression summary data sets. It declares no
    /// fields and works only through members inherited from BaseSoilProbeParamsCollector.
    /// </summary>
    public sealed class ShiftCompressSummaryInfoCollector : BaseSoilProbeParamsCollector
    {
        /// <summary>
        /// Passes every argument unchanged to the base collector and does no other setup.
        /// </summary>
        public ShiftCompressSummaryInfoCollector(ProjectData projectData, TemplatesReports templateReports, string projectName, string projectDescription, Func<SoilProbeParams, int> getSoilProbeParamPrecision)
            : base(projectData, templateReports, projectName, projectDescription, getSoilProbeParamPrecision)
        {
        }

        /// <summary>
        /// Fills both lists in one pass over the sorted probes. Rows in each table therefore keep
        /// the same hole-and-depth order, and the shared fields are computed once per probe.
        /// </summary>
        protected override void InitDataSets()
        {
            var probes = ProjectData.SoilProbeCol;
            var shiftData = new List<ShiftSummaryInfo>();
            var compressData = new List<CompressSummaryInfo>();
            foreach (var probe in probes.OrderBy(item => item, new SoilProbeHoleDepthComparer()))
            {
                var shiftItem = new ShiftSummaryInfo();
                var compressItem = new CompressSummaryInfo();
                // A probe without a hole gets an empty string, not null, in the Hole column.
                var holeName = probe.Hole != null ? probe.Hole.Name : string.Empty;
                shiftItem.Hole = holeName;
                compressItem.Hole = holeName;
                shiftItem.LabNum = probe.Name;
                compressItem.LabNum = probe.Name;
                // Depth is optional. With no depth the row gets IsDepthFromExist false, a null
                // DepthTo and an empty InterfaceDepth. With a depth but no From value, only
                // IsDepthFromExist is false.
                shiftItem.IsDepthFromExist = probe.Depth != null && probe.Depth.From != null;
                shiftItem.DepthTo = probe.Depth != null ? probe.Depth.To : (double?)null;
                shiftItem.InterfaceDepth = probe.Depth != null ? probe.Depth.InterfaceDepth : string.Empty;
                // The compression row copies the values already computed for the shift row, so
                // both tables show the same depth data for a probe.
                compressItem.IsDepthFromExist = shiftItem.IsDepthFromExist;
                compressItem.DepthTo = shiftItem.DepthTo;
                compressItem.InterfaceDepth = shiftItem.InterfaceDepth;

                var compress = probe.Compression;
                // A compression row is added only when the input is not manual and the table holds
                // at least one item. Manual or empty experiments leave the probe out of this
                // table.
                if (compress != null && !compress.ManualInput && compress.CompressionExperimentTable != null && compress.CompressionExperimentTable.CompressionExperimentTableItems.Any())
                {
                    // The row is added after SetCompressLoad returns even if no item matched a
                    // known load; in that case every P and PShrinkage column stays null.
                    SetCompressLoad(compress.CompressionExperimentTable, compressItem);
                    compressData.Add(compressItem);
                }

                // The six shift experiments are tried in a fixed order: Kp, Kv, Kzv, Np, Nv, Nzv.
                // Only the first one that exists, is not manual input and has measures is used.
                // For example, a manual ShiftKp and a measured ShiftKv give the row ShiftKv's
                // values, and ShiftKzv onward are not read.
                if (probe.ShiftKp != null && !probe.ShiftKp.ManualInput && probe.ShiftKp.Measures.Any())
                {
                    SetShiftLoad(probe.ShiftKp, shiftItem);
                }
                else if (probe.ShiftKv != null && !probe.ShiftKv.ManualInput && probe.ShiftKv.Measures.Any())
                {
                    SetShiftLoad(probe.ShiftKv, shiftItem);
                }
                else if (probe.ShiftKzv != null && !probe.ShiftKzv.ManualInput && probe.ShiftKzv.Measures.Any())
                {
                    SetShiftLoad(probe.ShiftKzv, shiftItem);
                }
                else if (probe.ShiftNp != null && !probe.ShiftNp.ManualInput && probe.ShiftNp.Measures.Any())
                {
                    SetShiftLoad(probe.ShiftNp, shiftItem);
                }
                else if (probe.ShiftNv != null && !probe.ShiftNv.ManualInput && probe.ShiftNv.Measures.Any())
                {
                    SetShiftLoad(probe.ShiftNv, shiftItem);
                }
                else if (probe.ShiftNzv != null && !probe.ShiftNzv.ManualInput && probe.ShiftNzv.Measures.Any())
                {
                    SetShiftLoad(probe.ShiftNzv, shiftItem);
                }
                else
                {
                    // No shift experiment qualified, so the Add below is skipped and the probe
                    // gets no shift row. Its compression row, if any, has already been added.
                    continue;
                }

                // Reached only when one of the branches above has filled the shift row.
                shiftData.Add(shiftItem);
            }

            // AddDataSet is called for both lists even when one or both are empty.
            AddDataSet("ShiftSummaryDataSet", shiftData);
            AddDataSet("CompressSummaryDataSet", compressData);
        }

        /// <summary>
        /// Устанавливаем давление и модуль деформации при сжатии
        /// </summary>
        /// <param name="compressTable">Таблица компрессии</param>
        /// <param name="data">Данные компрессии</param>
        private void SetCompressLoad(CompressionExperimentTable compressTable, CompressSummaryInfo data)
        {
            // Items are read in table order. When two items share a load, the later one overwrites
            // the earlier values in that column.
            foreach (var item in compressTable.CompressionExperimentTableItems)
            {
                // A null item ends the whole method, not just this iteration, so items after it
                // are not read and their columns stay null.
                if (item == null) return;
                var load = item.Load;
                // The load is compared through MathUtils.Equals with each fixed step from 0 to
                // 0.6, and a load matching none of them, such as 0.45, is ignored. Example: an
                // item with Load 0.025 sets P025 to its E and PShrinkage025 to its Shrinkage.
                if (MathUtils.Equals(load, 0))
                {
                    data.P000 = item.E;
                    data.PShrinkage000 = item.Shrinkage;
                }
                else if (MathUtils.Equals(load, 0.025))
                {
                    data.P025 = item.E;
                    data.PShrinkage025 = item.Shrinkage;
                }
                else if (MathUtils.Equals(load, 0.05))
                {
                    data.P050 = item.E;
                    data.PShrinkage050 = item.Shrinkage;
                }
                else if (MathUtils.Equals(load, 0.075))
                {
                    data.P075 = item.E;
                    data.PShrinkage075 = item.Shrinkage;
                }
                else if (MathUtils.Equals(load, 0.1))
                {
                    data.P100 = item.E;
                    data.PShrinkage100 = item.Shrinkage;
                }
                else if (MathUtils.Equals(load, 0.125))
                {
                    data.P125 = item.E;
                    data.PShrinkage125 = item.Shrinkage;
                }
                else if (MathUtils.Equals(load, 0.150))
                {
                    data.P150 = item.E;
                    data.PShrinkage150 = item.Shrinkage;
                }
                else if (MathUtils.Equals(load, 0.175))
                {
                    data.P175 = item.E;
                    data.PShrinkage175 = item.Shrinkage;
                }
                else if (MathUtils.Equals(load, 0.2))
                {
                    data.P200 = item.E;
                    data.PShrinkage200 = item.Shrinkage;
                }
                else if (MathUtils.Equals(load, 0.225))
                {
                    data.P225 = item.E;
                    data.PShrinkage225 = item.Shrinkage;
                }
                else if (MathUtils.Equals(load, 0.25))
                {
                    data.P250 = item.E;
                    data.PShrinkage250 = item.Shrinkage;
                }
                else if (MathUtils.Equals(load, 0.275))
                {
                    data.P275 = item.E;
                    data.PShrinkage275 = item.Shrinkage;
                }
                else if (MathUtils.Equals(load, 0.3))
                {
                    data.P300 = item.E;
                    data.PShrinkage300 = item.Shrinkage;
                }
                else if (MathUtils.Equals(load, 0.325))
                {
                    data.P325 = item.E;
                    data.PShrinkage325 = item.Shrinkage;
                }
                else if (MathUtils.Equals(load, 0.35))
                {
                    data.P350 = item.E;
                    data.PShrinkage350 = item.Shrinkage;
                }
                else if (MathUtils.Equals(load, 0.4))
                {
                    data.P400 = item.E;
                    data.PShrinkage400 = item.Shrinkage;
                }
                else if (MathUtils.Equals(load, 0.5))
                {
                    data.P500 = item.E;
                    data.PShrinkage500 = item.Shrinkage;
                }
                else if (MathUtils.Equals(load, 0.6))
                {
                    data.P600 = item.E;
                    data.PShrinkage600 = item.Shrinkage;
                }
            }
        }

        /// <summary>
        /// Устанавливаем давление и время сдвига
        /// </summary>
        /// <param name="exp">Испытание сдвигом</param>
        /// <param name="data">Данные сдвига</param>
        private void SetShiftLoad(ShiftExperiment exp, ShiftSummaryInfo data)
        {
            // Each measure's P is its load and T1 is the value stored. For example, a measure with
            // P 0.1 writes its T1 into P100. As with compression, a later measure with the same
            // load overwrites an earlier one.
            foreach (var p in exp.Measures)
            {
                // A null measure ends the method, and the loads of any later measures stay unset.
                if (p == null) return;
                var load = p.P;
                // Unlike the compression table, loads 0, 0.325 and 0.35 have no column here and
                // are ignored, while 0.7 maps to P700.
                if (MathUtils.Equals(load, 0.025))
                {
                    data.P025 = p.T1;
                }
                else if (MathUtils.Equals(load, 0.05))
                {
                    data.P050 = p.T1;
                }
                else if (MathUtils.Equals(load, 0.075))
                {
                    data.P075 = p.T1;
                }
                else if (MathUtils.Equals(load, 0.1))
                {
                    data.P100 = p.T1;
                }
                else if (MathUtils.Equals(load, 0.125))
                {
                    data.P125 = p.T1;
                }
                else if (MathUtils.Equals(load, 0.150))
                {
                    data.P150 = p.T1;
                }
                else if (MathUtils.Equals(load, 0.175))
                {
                    data.P175 = p.T1;
                }
                else if (MathUtils.Equals(load, 0.2))
                {
                    data.P200 = p.T1;
                }
                else if (MathUtils.Equals(load, 0.225))
                {
                    data.P225 = p.T1;
                }
                else if (MathUtils.Equals(load, 0.25))
                {
                    data.P250 = p.T1;
                }
                else if (MathUtils.Equals(load, 0.275))
                {
                    data.P275 = p.T1;
                }
                else if (MathUtils.Equals(load, 0.3))
                {
                    data.P300 = p.T1;
                }
                else if (MathUtils.Equals(load, 0.4))
                {
                    data.P400 = p.T1;
                }
                else if (MathUtils.Equals(load, 0.5))
                {
                    data.P500 = p.T1;
                }
                else if (MathUtils.Equals(load, 0.6))
                {
                    data.P600 = p.T1;
                }
                else if (MathUtils.Equals(load, 0.7))
                {
                    data.P700 = p.T1;
                }
            }
        }
    }

    /// <summary>
    /// Row of the shift table. Each Pnnn column holds the T1 value of the measure taken at load
    /// nnn/1000, all from the single shift experiment that InitDataSets chose.
    /// </summary>
    [UsedByReports]
    internal class ShiftSummaryInfo : CommonSummaryInfo
    {
        #region Properties

        public double? P025 { get; set; }
        public double? P050 { get; set; }
        public double? P075 { get; set; }
        public double? P100 { get; set; }
        public double? P125 { get; set; }
        public double? P150 { get; set; }
        public double? P175 { get; set; }
        public double? P200 { get; set; }
        public double? P225 { get; set; }
        public double? P250 { get; set; }
        public double? P275 { get; set; }
        public double? P300 { get; set; }
        public double? P400 { get; set; }
        public double? P500 { get; set; }
        public double? P600 { get; set; }
        public double? P700 { get; set; }

        #endregion
    }

    /// <summary>
    /// Fields shared by both summary rows; InitDataSets fills them identically for a probe's shift
    /// row and compression row.
    /// </summary>
    [UsedByReports]
    internal abstract class CommonSummaryInfo
    {
        #region Properties

        /// <summary>
        /// InitDataSets does not assign ExecutionDate, so it stays null in both tables this
        /// collector produces.
        /// </summary>
        public string ExecutionDate { get; set; }
        public string Hole { get; set; }
        public string LabNum { get; set; }
        public string InterfaceDepth { get; set; }
        public bool IsDepthFromExist { get; set; }
        public double? DepthTo { get; set; }

        #endregion
    }
}
