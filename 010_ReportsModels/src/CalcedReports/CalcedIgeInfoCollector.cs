using System;
using Common.Data;
using Sybedor.Iges;
using Sybedor.Models;
using Sybedor.Probes;

namespace Reports.Models.CalcedReports
{
    public sealed partial class CalcedIgeInfoCollector : BaseIgeCollector
    {
        private readonly ProbeSortingTypes _sortingType;
        private readonly Func<SoilProbe, Ige, bool> _probeFilter;

        /// <summary>
        /// Hands project data, report templates, project name and description, the layer and the
        /// per-parameter rounding precision function to the base collector, and keeps the probe
        /// order and the probe filter (null takes every probe of the layer) for the rows.
        /// </summary>
        public CalcedIgeInfoCollector
            (ProjectData projectData, TemplatesReports templateReports, string projectName, string projectDescription,
            ProbeSortingTypes sortingType, Ige ige, Func<SoilProbe, Ige, bool> probeFilter,
            Func<SoilProbeParams, Int32> getSoilProbeParamPrecision)
            : base
            (projectData, templateReports, projectName, projectDescription, ige, getSoilProbeParamPrecision)
        {
            _sortingType = sortingType;
            _probeFilter = probeFilter;
        }
    }
}
