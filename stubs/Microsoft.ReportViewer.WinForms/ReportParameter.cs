// Stand-in for the report viewer's ReportParameter: a parameter value handed to a report.
using System.Collections.Generic;

namespace Microsoft.Reporting.WinForms
{
    public sealed class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values = new List<string> { value };
        }

        public string Name { get; set; }

        public List<string> Values { get; }
    }
}
