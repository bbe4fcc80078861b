/*
 * Builds the two data sets and the parameters for the heaving report from the project's soil
 * element collection. InitDataSets walks the elements in LegendId order and skips those without a
 * classification. For each remaining element it fills a shared EfhInfo row, then places it in the
 * cohesive list, the loose list, or neither, in which case the row is dropped. Both lists are
 * registered even when empty. InitParams adds the project description and one format string per
 * reported parameter, taken from the base class GetParamFormat.
 */
using System.Linq;
using Sybedor.Calculates.SoilClassification;
using Sybedor.Calculates.SoilClassification.Types;
using static Sybedor.Iges.FrostyHeaving;

namespace Reports.Models.EfhReport
{
    public sealed class EfhInfoCollector : BaseSoilProbeParamsCollector
    {
        #region Свойства и константы

        /// <summary>
        /// Метод расчета СП 22.13330.2011
        /// </summary>
        private const string CalcMethodSpGuide = "СП 22.13330.2011";

        /// <summary>
        /// Метод расчета Пособие к СНиП 2.02.01-83
        /// </summary>
        private const string CalcMethodSnipGuide = "Пособие к СНиП 2.02.01-83";

        /// <summary>
        /// Метод расчета Лабораторый опыт
        /// </summary>
        private const string CalcMethodLabExp = "Лабораторный опыт";

        /// <summary>
        /// Метод расчета ГОСТ 25100-95
        /// </summary>
        private const string CalcMethodGost = "ГОСТ 25100-95";

        /// <summary>
        /// Указанное слово заменяется на пустую строку
        /// </summary>
        private const string SoilWord = "Грунт ";

        #endregion Свойства и константы

        /// <summary>
        /// Adds nothing of its own; all inputs go to the base collector.
        /// </summary>
        public EfhInfoCollector(Sybedor.Models.ProjectData projectData,
                                 TemplatesReports templateReports,
                                 string projectName,
                                 string projectDescription,
                                 System.Func<Common.Data.SoilProbeParams, int> getSoilProbeParamPrecision)
            : base(projectData, templateReports, projectName, projectDescription, getSoilProbeParamPrecision)
        {
        }

        protected override void InitDataSets()
        {
            // Both lists are registered at the end regardless of input, so both data set names are
            // always present, possibly with no rows.
            var collDataCohesiveSoil = new System.Collections.Generic.List<EfhInfo>();
            var collDataLooseSoil = new System.Collections.Generic.List<EfhInfo>();

            var col = ProjectData.IgeCol;

            if (col != null && col.Count != 0)
            {
                // OrderBy is stable, so elements sharing a LegendId keep their collection order;
                // this order becomes the row order in both data sets.
                foreach (var ige in col.OrderBy(ige => ige.LegendId))
                {
                    var classification = ige.Classification;

                    if (classification == null)
                    {
                        continue;
                    }

                    // FrostyHeaving is read without a null check here and below, so every
                    // classified element must carry one.
                    var data = new EfhInfo()
                    {
                        Ige = ige.Name,
                        Classification = classification.ClassificationString,
                        W = ige.FrostyHeaving.W,
                        Efh = ige.FrostyHeaving.Efh,
                    };

                    #region Описание и метод расчета

                    var description = ige.FrostyHeaving.Description;

                    if (description != null)
                    {
                        // Replace removes every occurrence of the prefix including its trailing
                        // space, so "Грунт X" becomes "X"; a null description leaves
                        // EfhDescription null.
                        if (description.Contains(SoilWord))
                        {
                            description = description.Replace(SoilWord, "");
                        }

                        data.EfhDescription = description;
                    }

                    // There is no default branch: any other calculation type leaves EfhCalcMethod
                    // null.
                    switch (ige.FrostyHeavingCalcType)
                    {
                        case CalculationTypes.SpGuide:
                            data.EfhCalcMethod = CalcMethodSpGuide;
                            break;

                        case CalculationTypes.SnipGuide:
                            data.EfhCalcMethod = CalcMethodSnipGuide;
                            break;

                        case CalculationTypes.Gost:
                            data.EfhCalcMethod = CalcMethodGost;
                            break;

                        case CalculationTypes.ParticularValues:
                            data.EfhCalcMethod = CalcMethodLabExp;
                            break;
                    }

                    #endregion Описание и метод расчета

                    // Cohesive is tested first, so a classification meeting both predicates lands
                    // only in the cohesive set.
                    if (IsCohesiveSoil(classification))
                    {
                        data.Wl = ige.FrostyHeaving.Wl;
                        data.Wp = ige.FrostyHeaving.Wp;
                        data.Wcr = ige.FrostyHeaving.Wcr;
                        data.Wsat = ige.FrostyHeaving.Wsat;
                        // Lifted nullable arithmetic: a null Wsat yields a null percentage.
                        data.WsatPercent = ige.FrostyHeaving.Wsat * 100;
                        data.Ip = ige.FrostyHeaving.Ip;
                        // Sr is taken from the element's Normatives table at its Med entry, not
                        // from the heaving data like the other fields.
                        data.Sr = ige.Normatives[Common.Data.SoilProbeParams.Sr][Common.Data.NormParam.Med];
                        data.M0 = ige.FrostyHeaving.M0;
                        data.Pd = ige.FrostyHeaving.Pd;
                        data.PdDivided = ige.FrostyHeaving.PdDivOneAndHalf;
                        data.Rf = ige.FrostyHeaving.Rf;
                        data.RfMultiplied = ige.FrostyHeaving.RfPercentage;

                        collDataCohesiveSoil.Add(data);
                    }
                    else if (IsLooseSoil(classification))
                    {
                        data.E = ige.FrostyHeaving.E;
                        // K is a fixed constant for every loose row, not read from the element.
                        data.K = 0.000185;
                        data.Dcp = ige.FrostyHeaving.AverageDiameter;
                        data.D = ige.FrostyHeaving.D;

                        collDataLooseSoil.Add(data);
                    }
                }
            }

            AddDataSet("CohesiveSoilDataSet", collDataCohesiveSoil);
            AddDataSet("LooseSoilDataSet", collDataLooseSoil);
        }

        /// <summary>
        /// Only the project description and format strings are added; each format comes from
        /// GetParamFormat for the matching parameter, so displayed precision follows that base
        /// method.
        /// </summary>
        protected override void InitParams()
        {
            AddParam("ProjectDescription", ProjectDescription);
            AddParam("FormatW", GetParamFormat(Common.Data.SoilProbeParams.w));
            AddParam("FormatWl", GetParamFormat(Common.Data.SoilProbeParams.Wl));
            AddParam("FormatWp", GetParamFormat(Common.Data.SoilProbeParams.Wp));
            AddParam("FormatIp", GetParamFormat(Common.Data.SoilProbeParams.Ip));
            AddParam("FormatSr", GetParamFormat(Common.Data.SoilProbeParams.Sr));
            AddParam("FormatPd", GetParamFormat(Common.Data.SoilProbeParams.Pd));
            AddParam("FormatE", GetParamFormat(Common.Data.SoilProbeParams.E));
            AddParam("FormatEfh", GetParamFormat(Common.Data.SoilProbeParams.Efh));
        }

        #region Методы

        /// <summary>
        /// Проверяет состоит ли грунт из суглинков (включительно), либо глин/скальных/полускальных грунтов. 
        /// </summary>
        private bool IsCohesiveSoil(SoilClassificationObj classificationObj)
        {
            // Returns true for dispersive soils with IsLoamySoil set or Type Clay, and for any
            // classification with a RockySoil part; null and everything else give false.
            if (classificationObj == null)
            {
                return false;
            }

            var dispersiveSoil = classificationObj.GetType<DispersiveSoil>();
            if (dispersiveSoil != null)
            {
                if (dispersiveSoil.IsLoamySoil)
                {
                    return true;
                }
                if (dispersiveSoil.Type == DispersiveSoil.Types.Clay)
                {
                    return true;
                }
            }

            if (classificationObj.GetType<RockySoil>() != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Проверяет состоит ли грунт из крупнообломочных или песчаных грунтов
        /// </summary>
        private bool IsLooseSoil(SoilClassificationObj classificationObj)
        {
            // True only for dispersive soils of Type Sand or with IsLargeSoil set; rocky soils are
            // not checked here, so they never reach the loose set.
            if (classificationObj == null)
            {
                return false;
            }

            var dispersiveSoil = classificationObj.GetType<DispersiveSoil>();
            if (dispersiveSoil != null)
            {
                if (dispersiveSoil.Type == DispersiveSoil.Types.Sand)
                {
                    return true;
                }
                if (dispersiveSoil.IsLargeSoil)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion Методы
    }
}
