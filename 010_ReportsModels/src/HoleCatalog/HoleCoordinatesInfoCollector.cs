/*
 * Builds the single "CoordinatesDataSet" for a coordinates report by flattening five project
 * collections into one list of point rows: geological holes, static sounding points, dynamic
 * sounding points, stamp experiments and impeller experiments. Each group is sorted naturally by
 * name and appended in that fixed order. One shared counter numbers the rows continuously across
 * all groups. Only holes carry water-level fields, and stamps take their X and Y from a linked
 * hole. InitParams adds only the project description.
 */
using System.Linq;
using System.Collections.Generic;
using System;
using Sybedor.StatZnd.Points;
namespace Reports.Models.HoleCatalog
{
    public sealed class HoleCoordinatesInfoCollector : BaseInfoCollector
    {
        public HoleCoordinatesInfoCollector(Sybedor.Models.ProjectData projectData, TemplatesReports templateReports, string projectName, string projectDescription) : base(projectData, templateReports, projectName, projectDescription)
        {
        }

        protected override void InitDataSets()
        {
            var holeCol = ProjectData.HoleCol;
            // Every projection's lambda captures this counter, and each group is enumerated
            // immediately by ToList or AddRange in the order written, so numbering continues
            // across groups. For example, with 3 holes the holes get 1 to 3 and the first static
            // sounding point gets 4.
            int row = 0;
            // Only holes whose ImagineType is null are listed. Water fields come from the first
            // water layer alone. If WaterLayers is null or empty, the depths become null through
            // null propagation, and Z minus null also yields null. For example, Z 150.0 with
            // UppvDepth 2.5 gives UppvOtm 147.5.
            var holes = holeCol.Where(hole => hole.ImagineType == null)
                .OrderBy(hole => hole.Name, new Common.Comparers.NaturalStringComparer())
                .Select(item => new HoleCoordinatesInfo
                {
                    HoleName = item.Name,
                    Depth = item.Depth,
                    X = item.Coordinates.X,
                    Y = item.Coordinates.Y,
                    Z = item.Coordinates.Z,
                    UppvDepth = item.WaterLayers?.FirstOrDefault()?.UppvDepth,
                    UppvOtm = item.Coordinates.Z - item.WaterLayers?.FirstOrDefault()?.UppvDepth,
                    UupvDepth = item.WaterLayers?.FirstOrDefault()?.UupvDepth,
                    UupvOtm = item.Coordinates.Z - item.WaterLayers?.FirstOrDefault()?.UupvDepth,
                    UupvDate = GetDate(item.WaterLayers?.FirstOrDefault()?.UupvDate),
                    HoleType = "Hole",
                    BoringDate = GetDate(item.Date),
                    RowNum = ++row
                })
                .ToList();
            // Depth for a static sounding point is the greatest depth in its measurement
            // collection, and no water fields are filled for this group.
            holes.AddRange(ProjectData.StatZndPointCol.OrderBy(hole => hole.Name, new Common.Comparers.NaturalStringComparer())
                .Select(item => new HoleCoordinatesInfo
                {
                    HoleName = item.Name,
                    Depth = item.MeasurementCollection.MaxDepth,
                    X = item.Coordinates.X,
                    Y = item.Coordinates.Y,
                    Z = item.Coordinates.Z,
                    HoleType = "StatZnd",
                    BoringDate = GetDate(item.Date),
                    RowNum = ++row
                }));
            // Dynamic sounding points use DepthTo as their depth.
            holes.AddRange(ProjectData.DynZndPointCol.OrderBy(hole => hole.Name, new Common.Comparers.NaturalStringComparer())
                .Select(item => new HoleCoordinatesInfo
                {
                    HoleName = item.Name,
                    Depth = item.DepthTo,
                    X = item.Coordinates.X,
                    Y = item.Coordinates.Y,
                    Z = item.Coordinates.Z,
                    HoleType = "DynZnd",
                    BoringDate = GetDate(item.Date),
                    RowNum = ++row
                }));
            // Stamps are built in a loop rather than a projection because their X and Y are set
            // conditionally, while Z comes from the stamp's own CoordinateZ.
            foreach (var i in ProjectData.StampExperiments.OrderBy(hole => hole.Name, new Common.Comparers.NaturalStringComparer()))
            {
                var stamp = new HoleCoordinatesInfo
                {
                    HoleName = i.Name,
                    Depth = i.Depth,
                    HoleType = "Stamp",
                    Z = i.CoordinateZ,
                    BoringDate = GetDate(i.Date),
                    RowNum = ++row
                };
                if (i.IsLinkedToGeoHole)
                {
                    // The parent hole is looked up by ParentGuid. If it is not found, X and Y are
                    // left unset and only Z is reported.
                    var hole = this.ProjectData.HoleCol.Find(i.ParentGuid);
                    if (hole != null)
                    {
                        stamp.X = hole.Coordinates.X;
                        stamp.Y = hole.Coordinates.Y;
                    }
                }

                holes.Add(stamp);
            }
            // Impeller experiments are appended last, so they get the highest row numbers.
            holes.AddRange(ProjectData.ImpellerExperiments.OrderBy(hole => hole.Name, new Common.Comparers.NaturalStringComparer())
                .Select(item => new HoleCoordinatesInfo
                {
                    HoleName = item.Name,
                    Depth = item.Depth,
                    X = item.Coordinates.X,
                    Y = item.Coordinates.Y,
                    Z = item.Coordinates.Z,
                    HoleType = "Impeller",
                    BoringDate = GetDate(item.Date),
                    RowNum = ++row
                }));
            AddDataSet("CoordinatesDataSet", holes);
        }

        protected override void InitParams()
        {
            AddParam("ProjectDescription", ProjectDescription);
        }

        /// <summary>
        /// Formats a date as day.month.year with a fixed pattern, so the output does not depend on
        /// the current culture. A missing date becomes an empty string, which leaves a blank cell.
        /// </summary>
        private static string GetDate(DateTime? date)
        {
            return date.HasValue ? date.Value.ToString("dd.MM.yyyy") : string.Empty;
        }


    }
}
