/*
 * Presents the import errors as a single numbered text block for the resolver dialog.
 */
using GalaSoft.MvvmLight;
using System.Collections.Generic;
using System.Linq;

namespace Geolog.ViewModels.ImportHelpers
{
    internal class XmlImportErrorsResolverVM : ViewModelBase
    {
        private readonly IReadOnlyCollection<string> _errors;

        public XmlImportErrorsResolverVM(IReadOnlyCollection<string> errors)
        {
            _errors = errors;
        }

        public string Errors
        {
            get
            {
                // The counter restarts on every read, so numbering always begins at 1, e.g. errors
                // "a" and "b" give "1. a" and "2. b" on separate lines.
                int index = 0;
                return string.Join(
                    System.Environment.NewLine,
                    _errors.Select(item => $"{++index}. {item}"));
            }
        }
    }
}
