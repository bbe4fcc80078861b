using System;
using Geolog.ViewModels.ImportHelpers;

namespace Geolog.Helpers.Messages
{
    /// <summary>
    /// Asks the view to show the holes import window for ImportDataVm and to report its outcome
    /// through Callback.
    /// </summary>
    internal sealed class ImportHolesWndMessage
    {
        public ImportHolesWndMessage(ImportHolesDataVM importDataVm, Action<bool> callback)
        {
            ImportDataVm = importDataVm;
            Callback = callback;
        }

        public ImportHolesDataVM ImportDataVm { get; private set; }
        public Action<bool> Callback { get; private set; }
    }
}
