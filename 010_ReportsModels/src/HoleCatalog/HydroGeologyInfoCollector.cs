/*
 * Produces the "HydroGeologyDataSet" with one row per water layer of each hole whose ImagineType
 * is null, taking holes in natural name order. Holes without water layers are skipped and do not
 * use up a hole number. Hole-level values are computed once and repeated on every row for that
 * hole.
 */
using System.Collections.Generic;
using System.Linq;

namespace Reports.Models.HoleCatalog
{
    public class HydroGeologyInfoCollector : BaseInfoCollector
    {
        public HydroGeologyInfoCollector(Sybedor.Models.ProjectData projectData, TemplatesReports templateReports, string projectName, string projectDescription) : base(projectData, templateReports, projectName, projectDescription)
        {
        }

        protected override void InitDataSets()
        {
            var hydrogeology = new List<HydroGeologyInfo>();
            var holes = ProjectData.HoleCol;
            // A null or empty hole collection still registers an empty dataset below.
            if (holes != null && holes.Count != 0)
            {
                // holeNum counts only holes that have water layers, starting at 1. layerNum is a
                // zero-based row id that runs across all holes and is not reset per hole.
                int holeNum = 0;
                int layerNum = 0;
                foreach (var hole in holes.Where(hole => hole.ImagineType == null).OrderBy(hole => hole.Name, new Common.Comparers.NaturalStringComparer()))
                {
                    var waterLayers = hole.WaterLayers;

                    if (waterLayers != null && waterLayers.Any())
                    {
                        holeNum++;
                        var holeName = hole.Name;
                        double? otmTop = null;
                        double? otmBottom = null;
                        double? depth = hole.Depth;

                        // Without coordinates, otmTop stays null, so the bottom mark and every
                        // water-level mark for this hole also come out null.
                        if (hole.Coordinates != null)
                        {
                            otmTop = hole.Coordinates.Z;

                            if (depth != null)
                            {
                                // For example, a wellhead at 120.0 with a depth of 15.0 gives a
                                // bottom mark of 105.0.
                                otmBottom = otmTop - depth;
                            }
                        }

                        var dateHole = hole.Date;

                        // Each layer's marks are the wellhead mark minus that layer's depth.
                        // UupvDate falls back to the drilling date when the layer has no date of
                        // its own, and is null when neither date exists.
                        hydrogeology.AddRange(waterLayers.Select(waterLayer => new HydroGeologyInfo
                        {

                            HoleNum = holeNum,
                            HoleName = holeName,
                            OtmTop = otmTop,
                            Depth = depth,
                            OtmBottom = otmBottom,
                            DateHole = dateHole != null ? dateHole.GetValueOrDefault().ToString("dd.MM.yyyy") : null,
                            RowId = layerNum++,
                            UppvDepth = waterLayer.UppvDepth,
                            UppvOtm = otmTop - waterLayer.UppvDepth,
                            UupvDepth = waterLayer.UupvDepth,
                            UupvOtm = otmTop - waterLayer.UupvDepth,
                            UupvDate = waterLayer.UupvDate != null ? waterLayer.UupvDate.GetValueOrDefault().ToString("dd.MM.yyyy") :
                            dateHole != null? dateHole.GetValueOrDefault().ToString("dd.MM.yyyy"): null
                        }));
                    }
                }
            }

            AddDataSet("HydroGeologyDataSet", hydrogeology);
        }

        protected override void InitParams()
        {
            AddParam("ProjectDescription", ProjectDescription);
        }
    }
}
