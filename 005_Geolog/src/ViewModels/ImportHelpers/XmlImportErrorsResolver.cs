/*
 * Lets the XML importer put its collected errors to the user. Solve shows them in a modal dialog
 * and returns the user's answer, or false if the dialog never calls back.
 */
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.Locator;
using System.Collections.Generic;
using XmlInteroperation.ImportErrors;

namespace Geolog.ViewModels.ImportHelpers
{
    internal sealed class XmlImportErrorsResolver : IXmlImportErrorsResolver
    {
        public bool Solve(IReadOnlyCollection<string> errors)
        {
            bool solve = false;

            // The dialog is sent under BusyStateHelper(false), like the other prompts in the
            // import code; Send is synchronous, so solve is set before it is returned.
            using (new BusyStateHelper(false))
            {
                Messenger.Default.Send(
                    new ModalDialogMessage<XmlImportErrorsResolverVM>(
                        new XmlImportErrorsResolverVM(errors),
                        (result, vm) => solve = result));
            }

            return solve;
        }
    }
}
