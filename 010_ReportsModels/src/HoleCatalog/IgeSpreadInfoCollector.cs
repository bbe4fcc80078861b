/*
 * Builds the "IgeSpreadDataSet" with one row per engineering-geological element, ordered by
 * LegendId. Each row combines the element's own text properties with ranges of top, bottom, mark
 * and thickness values that IgeStatistics computes across the project's holes. A null or empty
 * element collection yields an empty dataset.
 */
using System.Collections.Generic;
using System.Linq;

namespace Reports.Models.HoleCatalog
{
    public class IgeSpreadInfoCollector : BaseInfoCollector
    {
        public IgeSpreadInfoCollector(Sybedor.Models.ProjectData projectData, TemplatesReports templateReports, string projectName, string projectDescription)
                    : base(projectData, templateReports, projectName, projectDescription)
        {
        }

        protected override void InitDataSets()
        {
            var ige = new List<IgeSpreadInfo>();
            var igeCol = ProjectData.IgeCol;
            if (igeCol != null && igeCol.Count != 0)
            {
                // OrderNum is zero-based and follows the legend order.
                int orderNum = 0;
                foreach (var iges in igeCol.OrderBy(item => item.LegendId))
                {
                    // The statistics are computed per element over the whole hole collection and
                    // supply the hole names and every min/max range used below.
                    var igeStatistics = new Sybedor.Iges.IgeStatistics(iges, ProjectData.HoleCol);

                    // A null classification string is replaced with an empty string, so the report
                    // never receives null for this field.
                    string classification = string.Empty;
                    if (iges.ClassificationString != null)
                        classification = iges.ClassificationString;

                    var result = new IgeSpreadInfo()
                    {
                        IgeNum = iges.Name,
                        HolesName = "Скв: " + igeStatistics.HoleNames,
                        GeoIndex = Common.Utils.ConvertString2Rtf.RtfToPlainText(iges.GeneticIndex.GeneticIndexRtf),
                        GeoAge = Common.Utils.ConvertString2Rtf.RtfToPlainText(iges.GeoAge.GeoAgeRtf),
                        TopMax = igeStatistics.TopMax,
                        TopMin = igeStatistics.TopMin,
                        DepthMax = igeStatistics.BottomMax,
                        DepthMin = igeStatistics.BottomMin,
                        OtmTopMax = igeStatistics.MarkTopMax,
                        OtmTopMin = igeStatistics.MarkTopMin,
                        OtmDepthMax = igeStatistics.MarkBottomMax,
                        OtmDepthMin = igeStatistics.MarkBottomMin,
                        ThicknessMax = igeStatistics.ThicknessMax,
                        ThicknessMin = igeStatistics.ThicknessMin,
                        Classification = classification,
                        Description = iges.Description,
                        OrderNum = orderNum++
                    };
                    ige.Add(result);
                }
            }

            AddDataSet("IgeSpreadDataSet", ige);
        }
        protected override void InitParams()
        {
            AddParam("ProjectDescription", ProjectDescription);
        }
    }
}
