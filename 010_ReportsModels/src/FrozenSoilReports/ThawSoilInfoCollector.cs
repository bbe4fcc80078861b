/*
 * Produces the thaw test data set and report parameters for one soil probe. InitDataSets turns the
 * measurements into numbered rows and, when both Ath and M exist, appends two points of the fitted
 * line; without usable data it emits one placeholder row. InitParams writes the header values, the
 * line equation, and chart label intervals taken from the optional chart data passed to the
 * constructor. The probe itself is held by the base collector.
 */
using Sybedor.Experiments.Mechanical.Thaw;
using Sybedor.Probes;
using JetBrains.Annotations;
using Reports.Models.ProbePassport;
using System.Collections.Generic;
using System.Linq;

namespace Reports.Models.FrozenSoilReports
{
    public sealed class ThawSoilInfoCollector : BaseProbeCollector
    {
        /// <summary>
        /// May be null; then InitParams adds no axis or label-interval parameters.
        /// </summary>
        private readonly CompressDataForChart _dataForChart;

        protected override void InitDataSets()
        {
            List<ThawSoilInfo> thawInfo = new List<ThawSoilInfo>();

            // Incremented inside the Select lambda, so rows are numbered 1..n in measurement order
            // as AddRange enumerates them once.
            int index = 0;
            var dataThaw = Probe.Thaw;

            // Manually entered thaw data falls to the placeholder branch as well, even when
            // measurements exist.
            if (dataThaw != null && dataThaw.Measurements != null &&
                dataThaw.Measurements.Any() && !dataThaw.ManualInput)
            {
                thawInfo.AddRange(dataThaw.Measurements.Select(data => new ThawSoilInfo
                {
                    RowNum = ++index,
                    P = data.Load,
                    Compression = data.GetRelativeCompression(dataThaw),
                }));

                var ath = dataThaw.Ath;
                var m = dataThaw.M;

                // The two extra rows set no RowNum and carry only CompressChart: the line's value
                // at P = 0 is Ath, and at P = pMax it is M·pMax + Ath, e.g. Ath 0.01, M 0.05, pMax
                // 0.3 gives 0.025.
                if (ath.HasValue && m.HasValue)
                {
                    thawInfo.Add(new ThawSoilInfo
                    {
                        P = 0,
                        CompressChart = ath.Value,
                    });
                    // Max cannot throw here because the branch already required at least one
                    // measurement.
                    double pMax = dataThaw.Measurements.Max(data => data.Load);

                    thawInfo.Add(new ThawSoilInfo
                    {
                        P = pMax,
                        CompressChart = m * pMax + ath.Value,
                    });
                }
            }
            else
            {
                // если в РПТ данные не вычислены и не введены вручную,
                // то все равно данные коллекция НЕ должна быть быть пустой,
                // для корректного построения документа.
                thawInfo.Add(new ThawSoilInfo { RowNum = 1 });
            }

            AddDataSet("ThawDataSet", thawInfo);
        }

        protected override void InitParams()
        {
            AddParam("ProjectName", ProjectName);
            AddParam("ProjectDescription", ProjectDescription);
            AddParam("LabNum", Probe.Name ?? "");
            AddParam("HoleName", Probe.Hole != null ? Probe.Hole.Name : "");
            // A set Depth.From selects InterfaceDepth with conversion off; otherwise To with
            // conversion on; a null Depth adds neither parameter.
            if (Probe.Depth?.From != null)
            {
                AddParam("HoleDepth", Probe.Depth.InterfaceDepth);
                AddParam("CanConvertDepth", false);
            }
            else if (Probe.Depth != null)
            {
                AddParam("HoleDepth", Probe.Depth.To);
                AddParam("CanConvertDepth", true);
            }
            AddParam("Classification", Probe.ClassificationHolder.ClassificationString ?? "");

            AddParam("Density", Probe.PFrozen);
            AddParam("Wet", Probe.WtotFrozen?.Result.Value);
            var thawData = Probe.Thaw;

            if (thawData != null)
            {
                AddParam("IsManual", thawData.ManualInput);
                AddParam("RingHeight", thawData.RingHeight);
                AddParam("Date", thawData.ExecutionDate.HasValue ? thawData.ExecutionDate.Value.ToShortDateString() : "");

                var ath = thawData.Ath;
                var m = thawData.M;

                AddParam("Ath", ath);
                AddParam("M", m);

                if (ath.HasValue && m.HasValue)
                {
                    // The sign is chosen from Ath and its absolute value printed, so M 0.0523 and
                    // Ath -0.0012 give "y = 0.0523x - 0.0012"; an Ath of exactly zero prints with
                    // a minus.
                    AddParam("ThawEqual", $"y = {m.Value:F4}x {(ath.Value > 0 ? '+' : '-')} {System.Math.Abs(ath.Value):F4}");
                }
            }

            if (_dataForChart != null)
            {
                AddParam("Pmax", _dataForChart.Pmax);
                AddParam("SigmaMax", _dataForChart.SigmaMax);
                AddParam("SigmaMin", _dataForChart.SigmaMin);

                if (_dataForChart.Pmax != null)
                {
                    // Above 0.5 the interval is Pmax/10 passed through ToUpperMultiple with step
                    // 0.05; a smaller or equal Pmax uses a fixed 0.05.
                    AddParam("PLabelInterval",
                        _dataForChart.Pmax.Value > 0.5 ? (_dataForChart.Pmax.Value / 10).ToUpperMultiple(0.05d) : 0.05d);
                }

                if (_dataForChart.SigmaMax != null && _dataForChart.SigmaMin != null)
                {
                    // Same rule on the vertical range SigmaMax minus SigmaMin, with threshold 0.1
                    // and step 0.01.
                    var difSigmaAxisY = _dataForChart.SigmaMax.Value - _dataForChart.SigmaMin.Value;
                    AddParam("SigmaLabelInterval",
                        difSigmaAxisY > 0.1 ? (difSigmaAxisY / 10).ToUpperMultiple(0.01d) : 0.01d);
                }
            }

            AddParam("FormatAth", GetParamFormat(Common.Data.SoilProbeParams.Ath));
            AddParam("FormatM", GetParamFormat(Common.Data.SoilProbeParams.M));
            AddParam("FormatW", GetParamFormat(Common.Data.SoilProbeParams.W));
            AddParam("FormatP", GetParamFormat(Common.Data.SoilProbeParams.P));
        }

        public ThawSoilInfoCollector(
            [NotNull] Sybedor.Models.ProjectData projectData,
            [NotNull] TemplatesReports templateReports,
            [NotNull] string projectName,
            [NotNull] string projectDescription,
            [NotNull] SoilProbe probe,
            CompressDataForChart chartData,
            [NotNull] System.Func<Common.Data.SoilProbeParams, int> getSoilProbeParamPrecision)
            : base(projectData, templateReports, projectName, projectDescription, probe, getSoilProbeParamPrecision)
        {
            _dataForChart = chartData;
        }
    }
}
