/*
 * Takes a read-only collection of import error strings and returns a bool.
 */
using System.Collections.Generic;

namespace XmlInteroperation.ImportErrors
{
    public interface IXmlImportErrorsResolver
    {
        bool Solve(IReadOnlyCollection<string> errors);
    }
}
