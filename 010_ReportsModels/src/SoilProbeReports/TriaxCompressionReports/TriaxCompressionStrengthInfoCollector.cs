/*
 * Builds the triaxial compression report: a file name, the scalar parameters of the soil probe,
 * and two data sets. InitDataSets fills TriaxCompressionDataSet with one TriaxCompressionInfo per
 * measure. It fills TriaxCircleMoraDataSet with chart rows: the C-Fi line, the CStrain-FiStrain
 * line, then the point lists of Measure1 to Measure5 and their strain lists. InitParams adds
 * project and probe values together with display formats from GetParamFormat. All data come from
 * the experiment and the probe given to the constructor.
 */
using System.Collections.Generic;
using Common.Utils;
using Sybedor.Experiments.Mechanical.TriaxCompression;
using Sybedor.Experiments.Mechanical.TriaxCompression.Measures;

namespace Reports.Models.SoilProbeReports.TriaxCompressionReports
{
    public sealed class TriaxCompressionStrengthInfoCollector : BaseProbeCollector
    {
        /// <summary>
        /// The experiment whose measures and C/Fi results feed both data sets. It is set once, in
        /// the constructor.
        /// </summary>
        private TriaxCompressionExperiment TriaxCompressionExp { get; set; }

        /// <summary>
        /// Only the experiment is kept here; every other argument goes to the base.
        /// </summary>
        public TriaxCompressionStrengthInfoCollector(
            Sybedor.Models.ProjectData projectData,
            TemplatesReports templateReports,
            string projectName, string projectDescription, Sybedor.Probes.SoilProbe probe,
            TriaxCompressionExperiment triaxCompressionExp,
            System.Func<Common.Data.SoilProbeParams, int> getSoilProbeParamPrecision
        ) : base(projectData, templateReports, projectName, projectDescription, probe, getSoilProbeParamPrecision)
        {
            this.TriaxCompressionExp = triaxCompressionExp;
        }

        public override string GenerateFileName()
        {
            // The deformation template gets the deformation title. Any other template gets the
            // strength title.
            var reportName = this.TemplateReports == TemplatesReports.TriaxCompressionDeformationReport
                ? "Трехосное сжатие (деформация)"
                : "Трехосное сжатие (прочность)";
            // A probe without a hole gives an empty hole part.
            var holeName = this.Probe.Hole != null ? this.Probe.Hole.Name : string.Empty;
            // A depth with From gives "From-To"; a depth without From gives only To. Both use two
            // decimals in the current culture, and no depth gives an empty part. For example, From
            // 2.5 and To 3 give 2.50-3.00.
            var holeDepth = this.Probe.Depth != null
                ? this.Probe.Depth.From.HasValue
                    ? this.Probe.Depth.From.Value.ToString("0.00") + "-" + this.Probe.Depth.To.ToString("0.00")
                    : this.Probe.Depth.To.ToString("0.00")
                : string.Empty;

            // For example, hole 12, depth 2.50-3.00 and probe 7 give Скв.12;Глуб.2.50-3.00;Номер7_
            // followed by the title, provided CleanFileName leaves those names as they are.
            return $"Скв.{BaseInfoCollector.CleanFileName(holeName)};Глуб.{holeDepth};Номер{BaseInfoCollector.CleanFileName(this.Probe.Name)}_{reportName}";
        }

        protected override void InitDataSets()
        {
            // Each CircleMoraInfo row fills one column pair only. This lets rows of different
            // series share one list, while each series stays in its own columns and the other
            // columns stay null.
            var triaxCompressionDataSet = new List<TriaxCompressionInfo>();
            var circleMoraDataSet = new List<CircleMoraInfo>();

            /*добавление прямой линии Ф-С паспорта прочности*/
            if (this.TriaxCompressionExp.C != null && this.TriaxCompressionExp.Fi != null)
            {
                // Both C and Fi are needed; without either, no strength-line rows are added. The
                // first row starts the line at X = 0 with Y = C.
                circleMoraDataSet.Add(
                    new CircleMoraInfo
                    {
                        //начальная точка прямой линии
                        StreightLineX = 0,
                        StreightLineY = this.TriaxCompressionExp.C
                    }
                );
                // The slope k comes from TanInDegree of Fi, and the intercept b is C. Trend then
                // gives the line's Y for a given X.
                var k = MathUtils.TanInDegree(this.TriaxCompressionExp.Fi.Value);
                var b = this.TriaxCompressionExp.C.Value;
                var trend = new Trend(k, b);

                // A null measure, or one with no failure sigma1, adds nothing. Every other measure
                // adds a line point at X = sigma1 and a temp-line row.
                foreach (var measure in this.TriaxCompressionExp.Measures)
                {
                    if (measure?.DestroyLoadFlagSigma1 != null)
                    {
                        /*фаза разрушения*/
                        circleMoraDataSet.Add(
                            new CircleMoraInfo
                            {
                                StreightLineX = measure.DestroyLoadFlagSigma1.Value,
                                StreightLineY = trend.Predict(measure.DestroyLoadFlagSigma1.Value)
                            }
                        );
                        // The temp-line row puts that sigma1 on the Y axis at X = 0.
                        circleMoraDataSet.Add(
                            new CircleMoraInfo
                            {
                                StreightTempLineX = 0,
                                StreightTempLineY = measure.DestroyLoadFlagSigma1.Value
                            }
                        );
                    }
                }
            }
           
            /*добавление прямой линии Ф-С  деформации*/
            if (this.TriaxCompressionExp.CStrain != null && this.TriaxCompressionExp.FiStrain != null)
            {
                // The strain line is built the same way from CStrain and FiStrain into the strain
                // columns, and is skipped unless both are set. It takes its X values from the same
                // DestroyLoadFlagSigma1 as the strength line.
                circleMoraDataSet.Add(
                    new CircleMoraInfo
                    {
                        //начальная точка прямой линии
                        StreightLineStrainX = 0,
                        StreightLineStrainY = this.TriaxCompressionExp.CStrain
                    }
                );
                // For this line, k comes from FiStrain and b is CStrain.
                var k = MathUtils.TanInDegree(this.TriaxCompressionExp.FiStrain.Value);
                var b = this.TriaxCompressionExp.CStrain.Value;
                var trend = new Trend(k, b);
                foreach (var measure in this.TriaxCompressionExp.Measures)
                {
                    if (measure?.DestroyLoadFlagSigma1 != null)
                    {
                        /*фаза разрушения*/
                        circleMoraDataSet.Add(
                            new CircleMoraInfo
                            {
                                StreightLineStrainX = measure.DestroyLoadFlagSigma1.Value,
                                StreightLineStrainY = trend.Predict(measure.DestroyLoadFlagSigma1.Value)
                            }
                        );
                        circleMoraDataSet.Add(
                            new CircleMoraInfo
                            {
                                StreightTempLineStrainX = 0,
                                StreightTempLineStrainY = measure.DestroyLoadFlagSigma1.Value
                            }
                        );
                    }
                }
            }

            // A missing Measure1 or a null point list adds nothing. Otherwise one row is added per
            // point, in list order. Measures 2 to 5 below repeat this with their own column pairs.
            var circleMorePointsMeasure1 = this.TriaxCompressionExp.Measure1?.CircleMoraPoints;
            if (circleMorePointsMeasure1 != null)
            {
                foreach (var point in circleMorePointsMeasure1)
                {
                    circleMoraDataSet.Add(
                        new CircleMoraInfo
                        {
                            CircleMoraXMeasure1 = point.X,
                            CircleMoraYMeasure1 = point.Y
                        }
                    );
                }
            }

            var circleMorePointsMeasure2 = this.TriaxCompressionExp.Measure2?.CircleMoraPoints;
            if (circleMorePointsMeasure2 != null)
            {
                foreach (var point in circleMorePointsMeasure2)
                {
                    circleMoraDataSet.Add(
                        new CircleMoraInfo
                        {
                            CircleMoraXMeasure2 = point.X,
                            CircleMoraYMeasure2 = point.Y
                        }
                    );
                }
            }

            var circleMorePointsMeasure3 = this.TriaxCompressionExp.Measure3?.CircleMoraPoints;
            if (circleMorePointsMeasure3 != null)
            {
                foreach (var point in circleMorePointsMeasure3)
                {
                    circleMoraDataSet.Add(
                        new CircleMoraInfo
                        {
                            CircleMoraXMeasure3 = point.X,
                            CircleMoraYMeasure3 = point.Y
                        }
                    );
                }
            }

            var circleMorePointsMeasure4 = this.TriaxCompressionExp.Measure4?.CircleMoraPoints;
            if (circleMorePointsMeasure4 != null)
            {
                foreach (var point in circleMorePointsMeasure4)
                {
                    circleMoraDataSet.Add(
                        new CircleMoraInfo
                        {
                            CircleMoraXMeasure4 = point.X,
                            CircleMoraYMeasure4 = point.Y
                        }
                    );
                }
            }

            var circleMorePointsMeasure5 = this.TriaxCompressionExp.Measure5?.CircleMoraPoints;
            if (circleMorePointsMeasure5 != null)
            {
                foreach (var point in circleMorePointsMeasure5)
                {
                    circleMoraDataSet.Add(
                        new CircleMoraInfo
                        {
                            CircleMoraXMeasure5 = point.X,
                            CircleMoraYMeasure5 = point.Y
                        }
                    );
                }
            }

            // Strain points per measure go to the strain columns in the same way. They are added
            // after all strength points.
            var circleMorePointsMeasure1Strain = this.TriaxCompressionExp.Measure1?.CircleMoraPointsStrain;
            if (circleMorePointsMeasure1Strain != null)
            {
                foreach (var point in circleMorePointsMeasure1Strain)
                {
                    circleMoraDataSet.Add(
                        new CircleMoraInfo
                        {
                            CircleMoraStrainXMeasure1 = point.X,
                            CircleMoraStrainYMeasure1 = point.Y
                        }
                    );
                }
            }

            var circleMorePointsMeasure2Strain = this.TriaxCompressionExp.Measure2?.CircleMoraPointsStrain;
            if (circleMorePointsMeasure2Strain != null)
            {
                foreach (var point in circleMorePointsMeasure2Strain)
                {
                    circleMoraDataSet.Add(
                        new CircleMoraInfo
                        {
                            CircleMoraStrainXMeasure2 = point.X,
                            CircleMoraStrainYMeasure2 = point.Y
                        }
                    );
                }
            }

            var circleMorePointsMeasure3Strain = this.TriaxCompressionExp.Measure3?.CircleMoraPointsStrain;
            if (circleMorePointsMeasure3Strain != null)
            {
                foreach (var point in circleMorePointsMeasure3Strain)
                {
                    circleMoraDataSet.Add(
                        new CircleMoraInfo
                        {
                            CircleMoraStrainXMeasure3 = point.X,
                            CircleMoraStrainYMeasure3 = point.Y
                        }
                    );
                }
            }

            var circleMorePointsMeasure4Strain = this.TriaxCompressionExp.Measure4?.CircleMoraPointsStrain;
            if (circleMorePointsMeasure4Strain != null)
            {
                foreach (var point in circleMorePointsMeasure4Strain)
                {
                    circleMoraDataSet.Add(
                        new CircleMoraInfo
                        {
                            CircleMoraStrainXMeasure4 = point.X,
                            CircleMoraStrainYMeasure4 = point.Y
                        }
                    );
                }
            }

            var circleMorePointsMeasure5Strain = this.TriaxCompressionExp.Measure5?.CircleMoraPointsStrain;
            if (circleMorePointsMeasure5Strain != null)
            {
                foreach (var point in circleMorePointsMeasure5Strain)
                {
                    circleMoraDataSet.Add(
                        new CircleMoraInfo
                        {
                            CircleMoraStrainXMeasure5 = point.X,
                            CircleMoraStrainYMeasure5 = point.Y
                        }
                    );
                }
            }

            // Only the first measure's row shows C, Fi, CStrain and FiStrain. Later rows get
            // viewCFi false, so these experiment-wide values appear once. With no measures, the
            // data set is empty.
            var isFirst = true;
            foreach (var measure in this.TriaxCompressionExp.Measures)
            {
                triaxCompressionDataSet.Add(new TriaxCompressionInfo(measure, isFirst));
                isFirst = false;
            }

            // Both lists are added under fixed names, even when they are empty.
            this.AddDataSet("TriaxCompressionDataSet", triaxCompressionDataSet);
            this.AddDataSet("TriaxCircleMoraDataSet", circleMoraDataSet);
        }

        protected override void InitParams()
        {
            // Parameters are added by name, and the values may be null.
            this.AddParam("ProjectName", this.ProjectName);
            this.AddParam("ProjectDescription", this.ProjectDescription);

            this.AddParam("ProbeName", Probe.Name);
            this.AddParam("HoleName", Probe.Hole != null ? Probe.Hole.Name : "");

            this.AddParam("IgeName", Probe.Ige != null ? Probe.Ige.Name : "");

            // With From, the depth is a formatted range string and CanConvertDepth is false. With
            // only To, the raw value is passed and CanConvertDepth is true. With no depth, neither
            // HoleDepth nor CanConvertDepth is added.
            if (Probe.Depth?.From != null)
            {
                this.AddParam("HoleDepth", Probe.Depth.From.Value.ToString("F2") + " - " + Probe.Depth.To.ToString("F2"));
                this.AddParam("CanConvertDepth", false);
            }
            else if (Probe.Depth != null)
            {
                this.AddParam("HoleDepth", Probe.Depth.To);
                this.AddParam("CanConvertDepth", true);
            }

            // ClassificationHolder is read without a null check; a null classification string
            // becomes empty.
            this.AddParam("Classification", Probe.ClassificationHolder.ClassificationString ?? "");

            this.AddParam("W", Probe.W);
            // A missing Wl or Wp gives null for its parameter.
            this.AddParam("Wl", Probe.Wl?.Result.Value);
            this.AddParam("Wp", Probe.Wp?.Result.Value);
            this.AddParam("Ip", Probe.Ip);
            this.AddParam("Il", Probe.Il);
            this.AddParam("IlLess2", Probe.IlLess2);
            this.AddParam("Sr", Probe.Sr);
            this.AddParam("Ps", Probe.Ps);
            this.AddParam("P", Probe.P);
            this.AddParam("Pd", Probe.Pd);
            this.AddParam("E", Probe.E);

            // Each Format parameter comes from GetParamFormat for the matching SoilProbeParams
            // entry. It pairs with the value added above that has the same suffix.
            this.AddParam("FormatW", this.GetParamFormat(Common.Data.SoilProbeParams.NaturalMoistureWPercent));
            this.AddParam("FormatWl", this.GetParamFormat(Common.Data.SoilProbeParams.LiquidLimitWlPercent));
            this.AddParam("FormatWp", this.GetParamFormat(Common.Data.SoilProbeParams.PlasticityLimitWpPercent));
            this.AddParam("FormatIp", this.GetParamFormat(Common.Data.SoilProbeParams.PlasticityIndexIp));
            this.AddParam("FormatIl", this.GetParamFormat(Common.Data.SoilProbeParams.LiquidityIndexIlAndRelativeConsistency));
            this.AddParam("FormatIlLess2", this.GetParamFormat(Common.Data.SoilProbeParams.LiquidityIndexLess2));
            this.AddParam("FormatSr", this.GetParamFormat(Common.Data.SoilProbeParams.DegreeOfWaterSaturationSr));
            this.AddParam("FormatPs", this.GetParamFormat(Common.Data.SoilProbeParams.ParticleDensityPs));
            this.AddParam("FormatP", this.GetParamFormat(Common.Data.SoilProbeParams.NaturalDensityP));
            this.AddParam("FormatPd", this.GetParamFormat(Common.Data.SoilProbeParams.DryDensityPd));
            this.AddParam("FormatE", this.GetParamFormat(Common.Data.SoilProbeParams.VoidRatioE));
        }
    }
}
