/*
 * Checks the static sounding importers against one temporary text file, and the ordering rules of
 * a point's reading collection. Several importers read the same file, which is then rewritten to
 * hold no readings and deleted in finally whatever the outcome.
 */
using System.IO;
using System.Linq;
using Sybedor.Exceptions;
using Sybedor.StatZnd.Importers;
using Sybedor.StatZnd.Measurements;
using Sybedor.StatZnd.Points;
using Xunit;

namespace Geolog.Tests.Model
{
    public class StatZndImportTests
    {
        [Fact]
        public void ImportersReadReadingsAndNames()
        {
            var file = Path.GetTempFileName();
            try
            {
                // The first line carries the point name, and the rows use decimal commas.
                File.WriteAllLines(file, new[] { "Sounding ID: 7a", "Depth;Cone;Sleeve", "0,2;1,5;35", "0,4;2;70" });
                // Cone goes to Front, so 1.5 is the first reading's cone value.
                var envi = new GMEnviImporter().Import(new[] { file }).Single();
                Assert.Equal("7a", envi.Name);
                Assert.Equal(new[] { 0.2, 0.4 }, envi.MeasurementCollection.Select(m => m.Depth));
                Assert.Equal(1.5, envi.MeasurementCollection[0].Front);

                // Forces (kN) over the kit's areas (cm²): 2 kN / 10 cm² = 2 MPa, 70 kN / 350 cm² = 2000 kPa.
                var k2 = new TestK2Importer(10, 350).Import(new[] { file, file });
                Assert.Equal(2, k2[1].MeasurementCollection[1].Front, 9);
                Assert.Equal(2000, k2[1].MeasurementCollection[1].Side, 9);
                // Pica17 numbers the points from the constructor's 5, one number per file.
                Assert.Equal(new[] { "5", "6" }, new Pica17Importer(5).Import(new[] { file, file }).Select(p => p.Name));

                File.WriteAllText(file, "no readings");
                Assert.Throws<StatZndImportException>(() => new CPTUImporter().Import(new[] { file }));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ReadingAddedAfterTakesMidpointOrLastStep()
        {
            var readings = new StatZndPoint().MeasurementCollection;
            readings.Add(StatZndMeasurement.CreateAndInitValues(1.0, 5, 50));
            readings.Add(StatZndMeasurement.CreateAndInitValues(1.4, 6, 60));
            // A reading at a depth already present is refused.
            Assert.False(readings.Add(StatZndMeasurement.CreateAndInitValues(1.4, 9, 90)));

            // The new reading is inserted after 1.0 at index 1, halfway to the next reading: (1.0
            // + 1.4) / 2 = 1.2.
            Assert.True(readings.AddAfter(readings[0], out var middle, out var index));
            Assert.Equal(1, index);
            Assert.Equal(1.2, middle.Depth, 9);
            // After the last reading at 1.4, the last step of 1.4 − 1.2 = 0.2 is repeated, giving
            // 1.6.
            Assert.True(readings.AddAfter(readings[2], out var last, out _));
            Assert.Equal(1.6, last.Depth, 9);
            // A reading that is not in the collection cannot be followed.
            Assert.False(readings.CanAddAfter(StatZndMeasurement.CreateAndInitValues(3, 0, 0)));

            var copy = new StatZndMeasurementCollection();
            copy.DeepInsideCopy(readings);
            Assert.Equal(readings.Select(m => m.Depth), copy.Select(m => m.Depth));
        }
    }
}
