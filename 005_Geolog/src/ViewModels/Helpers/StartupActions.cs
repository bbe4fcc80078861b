/*
 * Startup choice with explicit values; default(StartupActions) is OpenLocalFile, not None.
 */
namespace Geolog.ViewModels.Helpers
{
    public enum StartupActions
    {
        OpenLocalFile = 0,
        None = 1
    }
}
