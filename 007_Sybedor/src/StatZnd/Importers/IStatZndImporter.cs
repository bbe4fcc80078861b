/*
 * Reads the given files into an array of StatZndPoint.
 */
using System.Collections.Generic;
using Sybedor.StatZnd.Points;

namespace Sybedor.StatZnd.Importers
{
    public interface IStatZndImporter
    {
        StatZndPoint[] Import(IEnumerable<string> files);
    }
}
