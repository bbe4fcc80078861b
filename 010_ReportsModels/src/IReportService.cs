/*
 * Declares a contract for registering named generic data sets and named string parameters.
 */
using System.Collections.Generic;

namespace Reports.Models
{
    public interface IReportService
    {
        void AddDataSet<T>(string datasetName, IEnumerable<T> objects);
        void AddParam(string name, string value);
    }
}
