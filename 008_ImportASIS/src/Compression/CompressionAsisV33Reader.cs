/*
 * Reads a v33 compression project. The LogProject XML supplies the task name and start time and
 * must declare the Test log columns that are used. The points themselves come from the
 * tab-separated Test/Test.1.log file next to the project file. Each log row whose Action is
 * "Stabilization" and whose Action_Changed is true becomes a TestCompression holding vertical
 * press and deformation. If any required node, column declaration or data row is missing, the
 * method returns null instead of throwing. Neither DateTimeEnd nor the per-point DateTime is
 * filled from this format.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.XPath;

using CsvHelper;
using CsvHelper.Configuration;

using ImportASIS.Common;

namespace ImportASIS.Compression
{
    /// <summary>Считыватель файлов осадки версии 33+</summary>
    public sealed class CompressionAsisV33Reader : BaseAsisV33Reader<CompressionData>
    {
        #region Методы

        /// <summary>
        /// This is a lazy iterator: the file is opened only when the sequence is enumerated.
        /// ReadInternal calls ToArray so that reading and its errors happen inside the base class's
        /// try.
        /// </summary>
        private IEnumerable<TestCompression> ReadTests(string tsvFileName)
        {
            using (var csv = new CsvReader(File.OpenText(tsvFileName), CsvConfiguration))
            {
                // The first row is read and registered as the header, so the GetField calls below
                // can look up columns by name.
                csv.Read();
                csv.ReadHeader();

                while (csv.Read())
                {
                    var action = csv.GetField("Action");
                    var actionChanged = csv.GetField("Action_Changed");

                    // Rows where Action_Changed is empty are skipped. bool.Parse accepts "True" or
                    // "False" in any letter case and throws on other text, which fails the file.
                    // For example, a Stabilization row with True is kept, and one with False is
                    // not.
                    if (action == "Stabilization" && !string.IsNullOrEmpty(actionChanged) && bool.Parse(actionChanged))
                    {
                        // The numbers are parsed with the ru-RU culture, so a field of "0,125"
                        // gives 0.125.
                        yield return new TestCompression
                        {
                            Deformation = csv.GetField<double>("VerticalDeformation_mm"),
                            Press = csv.GetField<double>("VerticalPress_MPa")
                        };
                    }
                }
            }
        }

        protected override CompressionData ReadInternal(XPathNavigator xPathNavigator, string filePath)
        {
            if (xPathNavigator == null)
            {
                return null;
            }

            var logProjectNavigator = xPathNavigator.SelectSingleNode("LogProject");
            if (logProjectNavigator == null)
            {
                return null;
            }

            var propertiesNavigator = logProjectNavigator.SelectSingleNode("Properties");
            if (propertiesNavigator == null)
            {
                return null;
            }

            // Selects the value attribute of the Property element named measurerText.
            var taskNameNavigator = propertiesNavigator.SelectSingleNode("Property[@name='measurerText']/@value");
            if (taskNameNavigator == null)
            {
                return null;
            }

            var taskName = taskNameNavigator.Value;

            var startTimeNavigator = propertiesNavigator.SelectSingleNode("Property[@name='startTime']/@value");
            if (startTimeNavigator == null)
            {
                return null;
            }

            // Parsed with the invariant culture.
            var dateTimeStart = DateTime.Parse(startTimeNavigator.Value, CultureInfo.InvariantCulture);

            // Only the columns' declarations in the project XML are checked here. The log's own
            // header row must still contain these names, or GetField fails while reading.
            var testColumnsNavigator = logProjectNavigator.SelectSingleNode("Logs/Log[@name='Test']/Columns");
            if (testColumnsNavigator == null
                || testColumnsNavigator.SelectSingleNode("LogColumn[@name='Action']") == null
                || testColumnsNavigator.SelectSingleNode("LogColumn[@name='Action_Changed']") == null
                || testColumnsNavigator.SelectSingleNode("LogColumn[@name='VerticalDeformation_mm']") == null
                || testColumnsNavigator.SelectSingleNode("LogColumn[@name='VerticalPress_MPa']") == null)
            {
                return null;
            }

            // GetDirectoryName returns null for a root path, and that case is treated as having no
            // data.
            var filesDirectory = Path.GetDirectoryName(filePath);
            if (filesDirectory == null)
            {
                return null;
            }

            // The log is expected at <project folder>/Test/Test.1.log.
            var tests = ReadTests(Path.Combine(filesDirectory, "Test", "Test.1.log")).ToArray();

            // A log with no matching Stabilization rows yields null.
            if (!tests.Any())
            {
                return null;
            }

            // DateTimeEnd is left at its default value.
            return new CompressionData
            {
                TaskName = taskName,
                DateTimeStart = dateTimeStart,
                TestCompressions = tests
            };
        }

        #endregion
    }
}
