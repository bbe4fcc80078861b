/*
 * Reads a v33 shear project. The LogProject XML supplies the task name and start time, and it must
 * declare a SampleHeight_mm column in the General log and the needed columns in the Test log. The
 * sample diameter is taken from the first data row of General/General.1.log. The points come from
 * the rows of Test/Test.1.log whose Action is "WaitLimit". The checks run in order and the method
 * returns null at the first one that fails, so the Test log is opened only after the General log
 * has given a diameter. Neither DateTimeEnd nor the per-point DateTime is filled from this format.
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

namespace ImportASIS.ShiftExperiment
{
    /// <summary>Считыватель файлов сдвига версии 33+</summary>
    public sealed class ShiftAsisV33Reader : BaseAsisV33Reader<ShiftData>
    {
        #region Методы

        /// <summary>
        /// Returns null when the General log has no header row or no data row. A missing
        /// SampleDiameter_mm column makes GetField throw, and the base class wraps that exception.
        /// </summary>
        private double? ReadSampleDiameter(string tsvFileName)
        {
            using (var csv = new CsvReader(File.OpenText(tsvFileName), CsvConfiguration))
            {
                // The first row is the header; the diameter comes from the row after it.
                if (!csv.Read() || !csv.ReadHeader() || !csv.Read())
                {
                    return null;
                }

                return csv.GetField<double>("SampleDiameter_mm");
            }
        }

        /// <summary>
        /// This is a lazy iterator, so the file is opened only when the sequence is enumerated.
        /// ReadInternal calls ToArray to keep the reading inside the base class's try.
        /// </summary>
        private IEnumerable<TestShift> ReadTestShifts(string tsvFileName)
        {
            using (var csv = new CsvReader(File.OpenText(tsvFileName), CsvConfiguration))
            {
                // The first row is the header, read before GetField by name.
                csv.Read();
                csv.ReadHeader();

                while (csv.Read())
                {
                    var action = csv.GetField("Action");

                    // Only WaitLimit rows are kept as points. Every other action is skipped.
                    if (action != "WaitLimit")
                    {
                        continue;
                    }

                    // Time is given in seconds and parsed with the ru-RU decimal comma, so "12,5"
                    // becomes 12.5 seconds.
                    yield return new TestShift
                    {
                        Time = TimeSpan.FromSeconds(csv.GetField<double>("Time")),
                        Deformation = csv.GetField<double>("ShearDeformation_mm"),
                        NormalPress = csv.GetField<double>("VerticalPress_MPa"),
                        TangentPress = csv.GetField<double>("ShearPress_MPa")
                    };
                }
            }
        }

        protected override ShiftData ReadInternal(XPathNavigator xPathNavigator, string filePath)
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

            // The project is rejected unless its General log declares a SampleHeight_mm column.
            var sampleHeightNavigator =
                logProjectNavigator.SelectSingleNode("Logs/Log[@name='General']/Columns/LogColumn[@name='SampleHeight_mm']");
            if (sampleHeightNavigator == null)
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

            // The diameter comes from <project folder>/General/General.1.log.
            var sampleDiameter = ReadSampleDiameter(Path.Combine(filesDirectory, "General", "General.1.log"));
            if (!sampleDiameter.HasValue)
            {
                return null;
            }

            // Only the columns' declarations are checked here. The Test log's own header row must
            // still contain these names, or GetField fails while reading.
            var testColumnsNavigator = logProjectNavigator.SelectSingleNode("Logs/Log[@name='Test']/Columns");
            if (testColumnsNavigator == null
                || testColumnsNavigator.SelectSingleNode("LogColumn[@name='Time']") == null
                || testColumnsNavigator.SelectSingleNode("LogColumn[@name='Action']") == null
                || testColumnsNavigator.SelectSingleNode("LogColumn[@name='ShearDeformation_mm']") == null
                || testColumnsNavigator.SelectSingleNode("LogColumn[@name='VerticalPress_MPa']") == null
                || testColumnsNavigator.SelectSingleNode("LogColumn[@name='ShearPress_MPa']") == null)
            {
                return null;
            }

            // The points come from <project folder>/Test/Test.1.log.
            var tests = ReadTestShifts(Path.Combine(filesDirectory, "Test", "Test.1.log")).ToArray();

            // A log with no WaitLimit rows yields null.
            if (!tests.Any())
            {
                return null;
            }

            // DateTimeEnd is left at its default value, and the constructor removes tests whose
            // tangent press matches an earlier one.
            return new ShiftData(tests)
            {
                TaskName = taskName,
                SampleDiameter = sampleDiameter.Value,
                DateTimeStart = dateTimeStart
            };
        }

        #endregion
    }
}
