using System;
using System.Globalization;
using System.IO;
using System.Text;
using Sybedor.Experiments;

namespace Sybedor.Logs
{
    /// <summary>
    /// Collects a text report piece by piece; Create writes it to a .txt file in the temporary
    /// folder.
    /// </summary>
    public sealed class TxtFileLogger
    {
        private const string TabText = "    ";

        private readonly StringBuilder _text = new StringBuilder();

        /// <summary>
        /// File name without the extension.
        /// </summary>
        public string FileName { get; set; }

        public string Text
        {
            get { return _text.ToString(); }
        }

        public TxtFileLogger Add(string text)
        {
            _text.Append(text);
            return this;
        }

        /// <summary>
        /// A missing value is written as a dash.
        /// </summary>
        public TxtFileLogger Add(double? value)
        {
            return Add(value.HasValue ? value.Value.ToString(CultureInfo.CurrentCulture) : "-");
        }

        /// <summary>
        /// The value rounded to the given number of decimals; a missing value is written as a dash.
        /// </summary>
        public TxtFileLogger Add(double? value, int digits)
        {
            return Add(value.HasValue ? Math.Round(value.Value, digits).ToString(CultureInfo.CurrentCulture) : "-");
        }

        /// <summary>
        /// The result of an experiment; a missing experiment or result is written as a dash.
        /// </summary>
        public TxtFileLogger Add(ISimpleExperimentResult experiment)
        {
            return Add(experiment?.Result.Value);
        }

        public TxtFileLogger Tab()
        {
            return Add(TabText);
        }

        public TxtFileLogger NewLine()
        {
            return Add(Environment.NewLine);
        }

        /// <summary>
        /// Appends everything another log holds.
        /// </summary>
        public TxtFileLogger Copy(TxtFileLogger log)
        {
            return log == null ? this : Add(log.Text);
        }

        /// <summary>
        /// Writes the text to FileName.txt in the temporary folder and returns the file's path.
        /// </summary>
        public string Create()
        {
            var name = string.IsNullOrEmpty(FileName) ? "log" : FileName;
            var path = Path.Combine(Path.GetTempPath(), name + ".txt");
            File.WriteAllText(path, Text, Encoding.UTF8);
            return path;
        }
    }
}
