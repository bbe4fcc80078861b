/*
 * Builds the data for a report that spans several Ige entries: one row per soil probe, plus named
 * parameters. InitDataSets goes through IgeList in order and numbers each Ige from 1. Each row is
 * tagged with its Ige's number and shares one SchemeCount built from that Ige's probes. All rows
 * end up in a single data set. InitParams adds the project name and description, and one format
 * value per listed SoilProbeParams member, taken from GetParamFormat.
 */
using System;
using System.Collections.Generic;
using Common.Data;
using Sybedor.Iges;
using Sybedor.Models;
using Sybedor.Probes;
using Reports.Models.Info;
using Reports.Models.IgeReport;

namespace Reports.Models.CalcedReports {
    public class CalculatedProbeInfoCollector : BaseFewIgeCollector {

        /// <summary>
        /// Adds nothing of its own. Every argument, including the per-parameter precision callback,
        /// is handed to the base collector.
        /// </summary>
        public CalculatedProbeInfoCollector(ProjectData projectData, TemplatesReports templateReports, string projectName, string projectDescription, List<Ige> igeList, Func<SoilProbeParams, Int32> getSoilProbeParamPrecision) :
            base(projectData, templateReports, projectName, projectDescription, igeList, getSoilProbeParamPrecision) {

        }

        /// <summary>
        /// Always adds the data set, even when IgeList is empty or no Ige has probes; in that case
        /// the list is simply empty.
        /// </summary>
        protected override void InitDataSets() {
            List<ReportSoilProbeInfo> ReportProbeInfoList = new List<ReportSoilProbeInfo>();
            // Counts Iges, not probes. Every Ige advances it, even one with no probes. For
            // example, Iges with 3, 0 and 2 probes give rows in columns 1 and 3, and column 2
            // never appears.
            int count = 0;

            foreach (Ige ige in IgeList) {
                count++;
                List<SoilProbe> ProbesInside = ige.ProbesInside;
                // Built once per Ige from that Ige's whole probe list, so every row of the Ige
                // gets the same SchemeCount instance.
                SchemeCount SchemeCount = new SchemeCount(ProbesInside);

                foreach (SoilProbe probe in ProbesInside) {
                    // ColumnNum is set by the object initializer after the ReportSoilProbeInfo
                    // constructor has finished, so the constructor cannot see it.
                    ReportProbeInfoList.Add(new ReportSoilProbeInfo(probe, GetSoilProbeParamPrecision, ige, SchemeCount) { ColumnNum = count });
                }
            }

            // Rows from all Iges share this one data set, ordered first by Ige and then by probe
            // order within each Ige.
            AddDataSet<ReportSoilProbeInfo>("IgesProbeDataSet", ReportProbeInfoList);
        }

        protected override void InitParams() {
            AddParam("ProjectDescription", ProjectDescription);
            AddParam("ProjectName", ProjectName);

            // Most keys are "Format" followed by the enum member's name. Renaming either side
            // changes the key the report receives.
            AddParam("FormatW", GetParamFormat(SoilProbeParams.W));
            AddParam("FormatWl", GetParamFormat(SoilProbeParams.Wl));
            AddParam("FormatWp", GetParamFormat(SoilProbeParams.Wp));
            AddParam("FormatIp", GetParamFormat(SoilProbeParams.Ip));
            AddParam("FormatIl", GetParamFormat(SoilProbeParams.Il));
            AddParam("FormatIlLess2", GetParamFormat(SoilProbeParams.IlLess2));
            AddParam("FormatSr", GetParamFormat(SoilProbeParams.Sr));
            AddParam("FormatPs", GetParamFormat(SoilProbeParams.Ps));
            AddParam("FormatP", GetParamFormat(SoilProbeParams.P));
            AddParam("FormatPd", GetParamFormat(SoilProbeParams.Pd));
            AddParam("FormatN", GetParamFormat(SoilProbeParams.N));
            AddParam("FormatE", GetParamFormat(SoilProbeParams.E));
            AddParam("FormatIr", GetParamFormat(SoilProbeParams.Ir));
            AddParam("FormatDsal", GetParamFormat(SoilProbeParams.Dsal));
            AddParam("FormatGa", GetParamFormat(SoilProbeParams.Ga));
            AddParam("FormatGaCu", GetParamFormat(SoilProbeParams.GaCu));
            AddParam("FormatAd", GetParamFormat(SoilProbeParams.Ad));
            AddParam("FormatAw", GetParamFormat(SoilProbeParams.Aw));
            AddParam("FormatPmin", GetParamFormat(SoilProbeParams.Pmin));
            AddParam("FormatPmax", GetParamFormat(SoilProbeParams.Pmax));
            AddParam("FormatKf", GetParamFormat(SoilProbeParams.Kf));
            AddParam("FormatRc", GetParamFormat(SoilProbeParams.Rc));
            AddParam("FormatRcW", GetParamFormat(SoilProbeParams.RcW));
            AddParam("FormatKsof", GetParamFormat(SoilProbeParams.Ksof));
            AddParam("FormatKfr", GetParamFormat(SoilProbeParams.Kfr));
            AddParam("FormatKwr", GetParamFormat(SoilProbeParams.Kwr));
            AddParam("FormatKwrt", GetParamFormat(SoilProbeParams.Kwrt));
            // Here the key does not follow the member name: FormatHumus reads the Gh member.
            AddParam("FormatHumus", GetParamFormat(SoilProbeParams.Gh));
            AddParam("FormatPsigPr", GetParamFormat(SoilProbeParams.PsigPr));
            AddParam("FormatPsl", GetParamFormat(SoilProbeParams.Psl));
            AddParam("FormatSigPr", GetParamFormat(SoilProbeParams.SigPr));
            AddParam("FormatEsw", GetParamFormat(SoilProbeParams.Esw));
            AddParam("FormatEk", GetParamFormat(SoilProbeParams.Ek));
            AddParam("FormatEkW", GetParamFormat(SoilProbeParams.EkW));
            AddParam("FormatEkMk", GetParamFormat(SoilProbeParams.EkMk));
            AddParam("FormatEkMkW", GetParamFormat(SoilProbeParams.EkMkW));
            AddParam("FormatShiftC", GetParamFormat(SoilProbeParams.ShiftC));
            AddParam("FormatShiftFi", GetParamFormat(SoilProbeParams.ShiftFi));
            AddParam("FormatShiftTanFi", GetParamFormat(SoilProbeParams.ShiftTanFi));
            // The key does not follow the member name either: FormatOptimalWet takes OptWp and
            // FormatMaxDensityDrySoil takes MaxDrySoilPd.
            AddParam("FormatOptimalWet", GetParamFormat(SoilProbeParams.OptWp));
            AddParam("FormatMaxDensityDrySoil", GetParamFormat(SoilProbeParams.MaxDrySoilPd));
            AddParam("FormatWadm100", GetParamFormat(SoilProbeParams.Wadm100));
            AddParam("FormatWadm098", GetParamFormat(SoilProbeParams.Wadm098));
            AddParam("FormatWadm096", GetParamFormat(SoilProbeParams.Wadm096));
            AddParam("FormatWadm095", GetParamFormat(SoilProbeParams.Wadm095));
            AddParam("FormatWadm093", GetParamFormat(SoilProbeParams.Wadm093));
            AddParam("FormatWadm090", GetParamFormat(SoilProbeParams.Wadm090));
            // The key drops the suffix of the member name: FormatDdp takes DdpValue.
            AddParam("FormatDdp", GetParamFormat(SoilProbeParams.DdpValue));
            AddParam("FormatDas", GetParamFormat(SoilProbeParams.Das));
        }
    }
}
