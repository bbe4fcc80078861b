/*
 * Builds the row data and named parameters for a probe sealing report from the probe's max-density
 * experiment. InitDataSets turns each measurement into a numbered group 1 row, adds zero-air rows
 * (group 2) derived from the probe's Ps, and stores both lists under "ProbeSealingDataSet". While
 * looping, it records whether all measurements share one cylinder volume. InitParams reads that
 * state when it adds CylinderVolume. If InitParams runs without InitDataSets having run first,
 * _cylinderV is still null and the flag still true. InitParams also adds probe descriptors, test
 * results, grain-size fractions and format strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Common;
using Common.Data;
using Common.EnumExtensions;

using Sybedor.Probes;

namespace Reports.Models.ProbePassport
{
    public sealed class ProbeSealingReportInfoCollector : BaseProbeCollector
    {
        /// <summary>
        /// Holds the volume of the previous measurement. After the loop it is the last
        /// measurement's volume, which is the common volume whenever _isSameCylinderVol is still
        /// true.
        /// </summary>
        private double? _cylinderV;

        /// <summary>
        /// Starts true and is only ever cleared, never set back.
        /// </summary>
        private bool _isSameCylinderVol = true;

        public ProbeSealingReportInfoCollector(Sybedor.Models.ProjectData          projectData, TemplatesReports templateReports,
                                               string                          projectName, string projectDescription, SoilProbe probe,
                                               Func<SoilProbeParams, int> getSoilProbeParamPrecision) :
            base(projectData, templateReports, projectName, projectDescription, probe, getSoilProbeParamPrecision)
        {

        }
        protected override void InitDataSets()
        {
            var res = new List<ProbeSealingReportInfo>();

            var experiment = Probe.MaxDensityWet;
            var ps = Probe.Ps;
            // Row numbers come from this counter, not from the measurement's own N, so rows read
            // 1, 2, 3 in list order.
            var num = 0;
            if (experiment != null && experiment.CollectionData != null && experiment.CollectionData.Measurements != null
                && experiment.CollectionData.Measurements.Count > 0)
            {
                // Seeded with the first volume so the first item is compared with itself and only
                // a null volume can clear the flag there.
                _cylinderV = experiment.CollectionData.Measurements.First().CylinderVolume;
                foreach (var item in experiment.CollectionData.Measurements)
                {
                    //Как оказалось не все измерения приходят в потоке они могут приходить упорядоченно
                    //и по этой причине  num =  item.N(так считалось раньше),обязательно должен быть увеличивающимся
                    res.Add(new ProbeSealingReportInfo
                            {
                                RowNumber  = ++num,
                                GroupId    = 1,
                                P          = item.Density,
                                W          = item.W,
                                Pd         = item.DryDensity,
                                WforChart  = item.W
                            });

                    // Any null volume or any change between neighbours clears the flag. For
                    // example, volumes 100, 100, 250 clear it on the third item. Comparing
                    // neighbours is enough, because one change anywhere already ends sameness.
                    if (!_cylinderV.HasValue || _cylinderV != item.CylinderVolume)
                        _isSameCylinderVol = false;

                    _cylinderV = item.CylinderVolume;
                }
                // Zero-air rows get no RowNumber. They put their moisture into WforChart as the
                // measured rows do, so both groups fill that column.
                res.AddRange(experiment.CollectionData.CreateNullAirMeasures(ps).Select(zeroAirItem => new ProbeSealingReportInfo
                                                                                          {
                                                                                              GroupId      = 2,
                                                                                              WzeroAir     = zeroAirItem.W,
                                                                                              PdzeroAir    = zeroAirItem.DryDensityData,
                                                                                              WforChart    = zeroAirItem.W
                                                                                          }));
            }
            else
            {
                // With no measurements there is no volume to show, so the parameter becomes empty.
                _isSameCylinderVol = false;
            }
            AddDataSet("ProbeSealingDataSet", res);
        }

        protected override void InitParams()
        {
            AddParam("ProjectName", ProjectName);
            AddParam("ProjectDescription", ProjectDescription);
            AddParam("LabNum", Probe.Name);
            AddParam("Classification", Probe.ClassificationHolder.ClassificationString ?? "");
            AddParam("Broken", Probe.Broken ? "нарушенное" : "монолит");
            AddParam("HoleName", Probe.Hole != null ? Probe.Hole.Name : "");
            if (Probe.Depth != null && Probe.Depth.From != null)
            {
                // A known start gives a range text with two decimals. For example, From 1.5 and To
                // 3 give "1.50 - 3.00". The text cannot be converted back, so CanConvertDepth is
                // false. If Depth is null, neither parameter is added.
                AddParam("HoleDepth", Probe.Depth.From.Value.ToString("F2") + " - " + Probe.Depth.To.ToString("F2"));
                AddParam("CanConvertDepth", bool.FalseString);
            }
            else if (Probe.Depth != null)
            {
                // Only the end depth is known, so it is passed as a raw value and marked
                // convertible.
                AddParam("HoleDepth", Probe.Depth.To);
                AddParam("CanConvertDepth", bool.TrueString);
            }
            // Empty when volumes differ or are missing; otherwise the shared volume rounded to
            // three digits.
            AddParam("CylinderVolume", _isSameCylinderVol ? ReportHelper.RoundToStringResult(_cylinderV, 3) : "");
            AddParam("W", Probe.W);
            AddParam("Wl", Probe.Wl?.Result.Value);
            AddParam("Wp", Probe.Wp?.Result.Value);
            AddParam("Ip", Probe.Ip);
            AddParam("Il", Probe.Il);
            AddParam("IlLess2", Probe.IlLess2);
            AddParam("Ps", Probe.Ps);
            AddParam("MaxDensity", Probe.MaxDensityWet?.MaxDensityDrySoil.Value);
            AddParam("OptimalWet", Probe.MaxDensityWet?.OptimalWet.Value);

            AddParam("Kf", Probe.Kf?.Result.Value);

            // An empty string stands in when the probe has no HCl test.
            AddParam("HClReaction", Probe.HCl != null ? Probe.HCl.AcidReactionsType.GetDescription() : "");
            
            var gran = Probe.Gran;
            // Grain-size fraction parameters are added only when a grain analysis exists. Without
            // one, the template gets none of the Ga names.
            if (gran != null)
            {
                AddParam("Ga100To200", gran.DiameterFrom100To200.Value);
                AddParam("Ga60To100", gran.DiameterFrom60To100.Value);
                AddParam("Ga40To60", gran.DiameterFrom40To60.Value);
                AddParam("Ga20To40", gran.DiameterFrom20To40.Value);
                AddParam("Ga10To20", gran.DiameterFrom10To20.Value);
                AddParam("Ga5To10", gran.DiameterFrom5To10.Value);
                AddParam("Ga2To5", gran.DiameterFrom2To5.Value);
                AddParam("Ga1To2", gran.DiameterFrom1To2.Value);
                AddParam("Ga05To1", gran.DiameterFrom05To1.Value);
                AddParam("Ga025To05", gran.DiameterFrom025To05.Value);
                AddParam("Ga01To025", gran.DiameterFrom01To025.Value);
                AddParam("Ga005To01", gran.DiameterFrom005To01.Value);
                AddParam("Ga001To005", gran.DiameterFrom001To005.Value);
                AddParam("Ga0005To001", gran.DiameterFrom0005To001.Value);
                AddParam("GaLess0005", gran.DiameterLess0005);
            }
            // The format strings come from the base class for each parameter family. All grain
            // fractions share the single FormatGa entry.
            AddParam("FormatW", GetParamFormat(SoilProbeParams.W));
            AddParam("FormatWl", GetParamFormat(SoilProbeParams.Wl));
            AddParam("FormatWp", GetParamFormat(SoilProbeParams.Wp));
            AddParam("FormatIp", GetParamFormat(SoilProbeParams.Ip));
            AddParam("FormatIl", GetParamFormat(SoilProbeParams.Il));
            AddParam("FormatIlLess2", GetParamFormat(SoilProbeParams.IlLess2));
            AddParam("FormatPs", GetParamFormat(SoilProbeParams.Ps));
            AddParam("FormatKf", GetParamFormat(SoilProbeParams.Kf));
            AddParam("FormatGa", GetParamFormat(SoilProbeParams.Gran));
            AddParam("FormatMaxP", GetParamFormat(SoilProbeParams.MaxDensity));
            AddParam("FormatOptWet", GetParamFormat(SoilProbeParams.WOpt));
        }
    }
}
