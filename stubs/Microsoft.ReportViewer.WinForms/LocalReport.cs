// Stand-in for the report viewer's LocalReport. It renders what the report definition (ReportPath)
// lays out: the parameters, then each table (Tablix) with its header row and one row for each item
// of its data set, the cells holding the fields that the details row names. EXCELOPENXML gives a
// real .xlsx (ClosedXML), WORDOPENXML a real .docx (DocumentFormat.OpenXml); any other format gives
// a plain XML document of the parameters and each data source's rows with their public properties.
// As a real viewer, it refuses a definition whose data set names a field its data lacks, or a data
// set that no data source supplies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using ClosedXML.Excel;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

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
            // Returns a plain read-only list, where the report viewer returns a
            // ReportParameterInfoCollection. Default values in the definition are not read, so a
            // parameter holds a value only after SetParameters.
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
            var blocks = Layout();
            // The report viewer also renders formats such as PDF and Image. Here only the two Open
            // XML formats give a document of that kind.
            switch ((format ?? "").ToUpperInvariant())
            {
                case "EXCELOPENXML":
                    return Xlsx(blocks.SelectMany(b => b).ToList());
                case "WORDOPENXML":
                    return Docx(blocks);
            }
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
                row.Add(new XElement("Field", new XAttribute("Name", prop.Name),
                    Convert.ToString(Value(prop, item), CultureInfo.InvariantCulture)));
            }
            return row;
        }

        private static object Value(PropertyInfo prop, object item)
        {
            try
            {
                return prop.GetValue(item);
            }
            catch (TargetInvocationException)
            {
                // The renderer shows a field whose value fails as #Error.
                return "#Error";
            }
        }

        private static readonly Regex FieldRef = new Regex(@"Fields!(\w+)\.Value");
        private static readonly Regex ParameterRef = new Regex(@"Parameters!(\w+)\.Value");

        /// <summary>
        /// The rendered report as blocks of lines of cells: each text box of the body outside tables
        /// (one line of one cell), each table (its header row and one row an item of its data set).
        /// </summary>
        private List<List<object[]>> Layout()
        {
            Definition();
            var doc = XDocument.Load(ReportPath);
            var fields = new Dictionary<string, Dictionary<string, string>>();
            foreach (var set in Elements(doc.Root, "DataSet"))
            {
                var name = (string)set.Attribute("Name");
                var source = DataSources.LastOrDefault(s => s.Name == name)
                    ?? throw new InvalidOperationException("A data source instance has not been supplied for the data source '" + name + "'.");
                var map = new Dictionary<string, string>();
                foreach (var field in Elements(set, "Field"))
                {
                    var dataField = Elements(field, "DataField").Select(e => e.Value).FirstOrDefault() ?? (string)field.Attribute("Name");
                    if (Property(source.Value, dataField) == null)
                        throw new InvalidOperationException("The data set '" + name + "' has no field '" + dataField + "'.");
                    map[(string)field.Attribute("Name")] = dataField;
                }
                fields[name] = map;
            }

            var blocks = new List<List<object[]>>();
            var body = Elements(doc.Root, "Body").FirstOrDefault();
            if (body == null)
                return blocks;
            // Only text boxes and tables produce output. Images, charts and other report items
            // that the viewer would render are skipped.
            foreach (var item in Elements(body, "ReportItems").SelectMany(r => r.Elements()))
            {
                if (item.Name.LocalName == "Textbox")
                {
                    blocks.Add(new List<object[]> { new object[] { ParameterText(Text(item)) } });
                }
                else if (item.Name.LocalName == "Tablix")
                {
                    var setName = Elements(item, "DataSetName").First().Value;
                    if (!fields.TryGetValue(setName, out var map))
                        throw new InvalidOperationException("The table '" + (string)item.Attribute("Name") + "' refers to the data set '" + setName + "', which the report lacks.");
                    var rows = Elements(item, "TablixRow").ToList();
                    var lines = new List<object[]>();
                    blocks.Add(lines);
                    // Only the first table row is read, as the header, and only the second, as
                    // details. Row groups, further rows and nested data regions, which the viewer
                    // lays out, are not handled.
                    lines.Add(Cells(rows[0]).Select(t => (object)ParameterText(t)).ToArray());
                    var details = Cells(rows[1]).Select(t => FieldRef.Match(t)).ToList();
                    foreach (var missing in details.Where(m => m.Success && !map.ContainsKey(m.Groups[1].Value)))
                        throw new InvalidOperationException("The table '" + (string)item.Attribute("Name") + "' names the field '" + missing.Groups[1].Value + "', which its data set lacks.");
                    var source = DataSources.Last(s => s.Name == setName);
                    foreach (var row in source.Value as IEnumerable ?? Array.Empty<object>())
                    {
                        lines.Add(details.Select(m => m.Success ? FieldValue(row, map[m.Groups[1].Value]) : null).ToArray());
                    }
                }
            }
            return blocks;
        }

        private static IEnumerable<XElement> Elements(XElement parent, string localName) =>
            parent.Descendants().Where(e => e.Name.LocalName == localName);

        private static string Text(XElement textbox) =>
            string.Concat(Elements(textbox, "Value").Select(v => v.Value));

        private static IEnumerable<string> Cells(XElement row) =>
            Elements(row, "Textbox").Select(Text);

        private string ParameterText(string expression)
        {
            // This handles far less than the viewer's expression language. Only parameter
            // references are replaced, and then quotes and " & " are stripped, so any other
            // expression comes out as its stripped source text.
            return ParameterRef.Replace(expression.StartsWith("=") ? expression.Substring(1) : expression, m =>
            {
                var p = Definition().FirstOrDefault(d => d.Name == m.Groups[1].Value)
                    ?? throw new InvalidOperationException("The report has no parameter '" + m.Groups[1].Value + "'.");
                return p.Values.FirstOrDefault();
            }).Replace("\"", "").Replace(" & ", "");
        }

        /// <summary>The property of the data set's items, read off their declared type, else the first item.</summary>
        private static PropertyInfo Property(object source, string name)
        {
            var type = source?.GetType().GetInterfaces().Concat(new[] { source.GetType() })
                .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                .Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
            if (type == null || type == typeof(object))
                type = (source as IEnumerable)?.Cast<object>().FirstOrDefault(o => o != null)?.GetType();
            return type?.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
        }

        private static object FieldValue(object item, string name)
        {
            var prop = item?.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            return prop == null ? null : Value(prop, item);
        }

        /// <summary>
        /// Cells get raw values with no format or style, unlike the viewer, which applies each text
        /// box's formatting.
        /// </summary>
        private byte[] Xlsx(List<object[]> lines)
        {
            using (var book = new XLWorkbook())
            using (var stream = new MemoryStream())
            {
                var sheet = book.AddWorksheet(SheetName());
                for (var r = 0; r < lines.Count; r++)
                {
                    for (var c = 0; c < lines[r].Length; c++)
                    {
                        var cell = sheet.Cell(r + 1, c + 1);
                        switch (lines[r][c])
                        {
                            case null:
                                break;
                            case double d when !double.IsNaN(d) && !double.IsInfinity(d):
                                cell.Value = d;
                                break;
                            case int i:
                                cell.Value = i;
                                break;
                            case float f when !float.IsNaN(f) && !float.IsInfinity(f):
                                cell.Value = f;
                                break;
                            case decimal m:
                                cell.Value = m;
                                break;
                            case DateTime t:
                                cell.Value = t;
                                break;
                            case bool b:
                                cell.Value = b;
                                break;
                            default:
                                cell.Value = Convert.ToString(lines[r][c], CultureInfo.CurrentCulture);
                                break;
                        }
                    }
                }
                book.SaveAs(stream);
                return stream.ToArray();
            }
        }

        /// <summary>The sheet is named after the report, cut to Excel's 31 characters without the characters it forbids.</summary>
        private string SheetName()
        {
            var name = Regex.Replace(Path.GetFileNameWithoutExtension(ReportPath ?? ""), @"[\[\]\*\?/\\:]", " ").Trim();
            name = name.Length > 31 ? name.Substring(0, 31) : name;
            return name.Length == 0 ? "Report" : name;
        }

        private static byte[] Docx(List<List<object[]>> blocks)
        {
            using (var stream = new MemoryStream())
            {
                using (var document = WordprocessingDocument.Create(stream, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
                {
                    var body = new W.Body();
                    foreach (var lines in blocks)
                    {
                        if (lines.Count == 1 && lines[0].Length == 1)
                        {
                            body.Append(Paragraph(lines[0][0]));
                            continue;
                        }
                        var table = new W.Table(new W.TableProperties(new W.TableBorders(
                                new W.TopBorder { Val = W.BorderValues.Single }, new W.BottomBorder { Val = W.BorderValues.Single },
                                new W.LeftBorder { Val = W.BorderValues.Single }, new W.RightBorder { Val = W.BorderValues.Single },
                                new W.InsideHorizontalBorder { Val = W.BorderValues.Single }, new W.InsideVerticalBorder { Val = W.BorderValues.Single })));
                        table.Append(lines.Select(line => new W.TableRow(line.Select(v => new W.TableCell(Paragraph(v))))));
                        body.Append(table, new W.Paragraph());
                    }
                    document.AddMainDocumentPart().Document = new W.Document(body);
                }
                return stream.ToArray();
            }
        }

        private static W.Paragraph Paragraph(object value) =>
            new W.Paragraph(new W.Run(new W.Text(Convert.ToString(value, CultureInfo.CurrentCulture) ?? "") { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve }));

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
