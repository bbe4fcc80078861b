/*
 * Pairs an import data view model with a callback that takes a bool; both are set once in the
 * constructor and cannot be replaced.
 */
using System;
using Geolog.ViewModels.ImportHelpers;

namespace Geolog.Helpers.Messages
{
    internal sealed class ImportExperimentsWndMessage
    {
        public ImportExperimentsWndMessage(CommonImportDataVm importDataVm, Action<bool> callback)
        {
            ImportDataVm = importDataVm;
            Callback = callback;
        }

        public CommonImportDataVm ImportDataVm { get; private set; }
        public Action<bool> Callback { get; private set; }
    }
}
