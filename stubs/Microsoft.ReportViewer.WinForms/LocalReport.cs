// Stand-in for the report viewer's LocalReport. The RDLC renderer is not rebuilt: the report keeps
// its definition (ReportPath), data sources and parameters, and Render writes them as a plain XML
// document (parameters, then each data source's rows with their public properties), whatever the
// format asked for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public sealed class LocalReport : IDisposable
    {
        private List<ReportParameterInfo> _parameters;
        private string _reportPath;

        public string ReportPath
        {
            get => _reportPath;
            set
            {
                _reportPath = value;
                _parameters = null;
            }
        }

        public Collection<ReportDataSource> DataSources { get; } = new Collection<ReportDataSource>();

        /// <summary>
        /// The parameters that the report definition declares.
        /// </summary>
        public ReadOnlyCollection<ReportParameterInfo> GetParameters()
        {
            return Definition().AsReadOnly();
        }

        /// <summary>
        /// Sets the values of declared parameters; a name the definition lacks is an error.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            var declared = Definition();
            foreach (var p in parameters)
            {
                var info = declared.FirstOrDefault(d => d.Name == p.Name)
                    ?? throw new ArgumentException("The report has no parameter '" + p.Name + "'.", nameof(parameters));
                info.Values = p.Values.ToList();
            }
        }

        public byte[] Render(string format)
        {
            var report = new XElement("Report",
                new XAttribute("Name", Path.GetFileNameWithoutExtension(ReportPath ?? "")),
                new XAttribute("Format", format ?? ""));
            foreach (var p in Definition())
            {
                report.Add(new XElement("Parameter", new XAttribute("Name", p.Name), p.Values.FirstOrDefault()));
            }
            foreach (var source in DataSources)
            {
                var set = new XElement("DataSet", new XAttribute("Name", source.Name));
                foreach (var item in source.Value as IEnumerable ?? Array.Empty<object>())
                {
                    set.Add(Row(item));
                }
                report.Add(set);
            }
            using (var stream = new MemoryStream())
            {
                new XDocument(report).Save(stream);
                return stream.ToArray();
            }
        }

        private static XElement Row(object item)
        {
            var row = new XElement("Row");
            if (item == null)
                return row;
            foreach (var prop in item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                         .Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                string text;
                try
                {
                    text = Convert.ToString(prop.GetValue(item), CultureInfo.InvariantCulture);
                }
                catch (TargetInvocationException)
                {
                    // The renderer shows a field whose value fails as #Error.
                    text = "#Error";
                }
                row.Add(new XElement("Field", new XAttribute("Name", prop.Name), text));
            }
            return row;
        }

        private List<ReportParameterInfo> Definition()
        {
            if (_parameters != null)
                return _parameters;
            if (string.IsNullOrEmpty(ReportPath))
                throw new InvalidOperationException("The report definition has not been specified.");
            var doc = XDocument.Load(ReportPath);
            _parameters = doc.Descendants().Where(e => e.Name.LocalName == "ReportParameter")
                .Select(e => new ReportParameterInfo((string)e.Attribute("Name"))).ToList();
            return _parameters;
        }

        public void Dispose()
        {
            DataSources.Clear();
        }
    }
}
