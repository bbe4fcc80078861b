// Stand-in for the report viewer's ReportParameterInfo: a parameter the report definition declares.
using System.Collections.Generic;

namespace Microsoft.Reporting.WinForms
{
    public sealed class ReportParameterInfo
    {
        internal ReportParameterInfo(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public IList<string> Values { get; internal set; } = new List<string>();
    }
}
