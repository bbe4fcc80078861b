/*
 * Eight settable flags, one for each kind of hole data such as coordinates, horizons, probes and
 * diameter; each one marks whether that data is overwritten.
 */
namespace Common.Data.Import
{
    public interface IHoleImportData
    {
        bool OverwriteCoordinatesXY { get; set; }
        bool OverwriteCoordinateZ { get; set; }
        bool OverwriteHorizons { get; set; }
        bool OverwriteWaterHorizons { get; set; }
        bool OverwritePenetrationMethod { get; set; }
        bool OverwriteWaterProbes { get; set; }
        bool OverwriteSoilProbes { get; set; }
        bool OverwriteDiameter { get; set; }
    }
}
