namespace Geolog.ViewModels.BaseCode
{
    public interface IHoleCopyCoordinatesQuestion
    {
        /// <summary>
        /// Support copy values for coords of hole to probes without showing warning window.
        /// </summary>
        bool CopyHoleCoordinatesQuestion { get; set; }
    }
}
