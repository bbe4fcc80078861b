using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Sybedor.Exceptions;
using Sybedor.StatZnd.Measurements;
using Sybedor.StatZnd.Points;

namespace Sybedor.StatZnd.Importers
{
    /// <summary>
    /// Reads a sounding from a text table: one reading a line, the depth (m) first, then the two
    /// values; the columns are split by tabs, ';', spaces or (without ';') commas. Lines that do
    /// not start with numbers (headers) are skipped.
    /// </summary>
    public abstract class BaseStatZndTextImporter : IStatZndImporter
    {
        public StatZndPoint[] Import(IEnumerable<string> files)
        {
            var points = new List<StatZndPoint>();
            var index = 0;
            foreach (var file in files)
            {
                var lines = File.ReadAllLines(file);
                var point = new StatZndPoint { Name = GetPointName(file, lines, index++) };
                foreach (var row in lines.Select(ParseRow).Where(r => r != null))
                {
                    var values = ToFrontAndSide(row[1], row[2]);
                    point.MeasurementCollection.Add(StatZndMeasurement.CreateAndInitValues(row[0], values.Item1, values.Item2));
                }
                if (point.MeasurementCollection.Count == 0)
                    throw new StatZndImportException(string.Format("Файл '{0}' не содержит измерений", Path.GetFileName(file)));
                points.Add(point);
            }
            return points.ToArray();
        }

        protected virtual string GetPointName(string file, string[] lines, int index)
        {
            return Path.GetFileNameWithoutExtension(file);
        }

        /// <summary>
        /// Front resistance (MPa) and side friction (kPa) from the two values read.
        /// </summary>
        protected virtual Tuple<double, double> ToFrontAndSide(double first, double second)
        {
            return Tuple.Create(first, second);
        }

        private static double[] ParseRow(string line)
        {
            var separators = line.Contains(';') || line.Contains('\t') ? new[] { ';', '\t' } : new[] { ' ', ',' };
            var cells = line.Split(separators, StringSplitOptions.RemoveEmptyEntries);
            if (cells.Length < 3)
                return null;
            var values = new double[3];
            for (var i = 0; i < 3; i++)
            {
                if (!double.TryParse(cells[i].Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out values[i]))
                    return null;
            }
            return values;
        }
    }

    /// <summary>
    /// CSV export of the Pica-17 recorder: depth, cone resistance (MPa), sleeve friction (kPa);
    /// the files hold no point number, so the number is asked and counts on for each file.
    /// </summary>
    public sealed class Pica17Importer : BaseStatZndTextImporter
    {
        private readonly int _number;

        public Pica17Importer(int number)
        {
            _number = number;
        }

        protected override string GetPointName(string file, string[] lines, int index)
        {
            return (_number + index).ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Test-K2 file (.gxl): depth and the forces (kN) on the cone and on the sleeve, turned into
    /// resistances by the kit's areas (cm²).
    /// </summary>
    public sealed class TestK2Importer : BaseStatZndTextImporter
    {
        private readonly double _coneSquare;
        private readonly double _muffSquare;

        public TestK2Importer(double coneSquare, double muffSquare)
        {
            _coneSquare = coneSquare;
            _muffSquare = muffSquare;
        }

        protected override Tuple<double, double> ToFrontAndSide(double first, double second)
        {
            // kN / cm² = 10 MPa = 10000 kPa.
            return Tuple.Create(first * 10 / _coneSquare, second * 10000 / _muffSquare);
        }
    }

    /// <summary>
    /// CPTU text export: depth, qc (MPa), fs (kPa); further columns (pore pressure) are ignored.
    /// </summary>
    public sealed class CPTUImporter : BaseStatZndTextImporter
    {
    }

    /// <summary>
    /// GM Envi text export: as CPTU, the point named by its "Sounding ID" line.
    /// </summary>
    public sealed class GMEnviImporter : BaseStatZndTextImporter
    {
        private const string SoundingIdKey = "Sounding ID";

        protected override string GetPointName(string file, string[] lines, int index)
        {
            var idLine = lines.FirstOrDefault(l => l.Contains(SoundingIdKey));
            var id = idLine?.Substring(idLine.IndexOf(SoundingIdKey, StringComparison.Ordinal) + SoundingIdKey.Length)
                .Trim(' ', '\t', ':', ';', '=');
            return string.IsNullOrEmpty(id) ? base.GetPointName(file, lines, index) : id;
        }
    }
}
