/*
 * Tests reading lab results from an ASIS-style tree built under a temporary folder. The tree is
 * either a database listing tests, each with an XML file under Test, or a log project whose
 * Project.xml names tab-separated log files. The helpers write these files, and each test instance
 * gets its own root, removed in Dispose. The readers are typed by data kind (compression or shear)
 * and by file version. The tests check which rows survive, how near-equal loads merge, and that
 * read failures surface as ImportAsisException.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using ImportASIS.Compression;
using ImportASIS.Database;
using ImportASIS.Exceptions;
using ImportASIS.ShiftExperiment;
using Xunit;

namespace Geolog.Tests.ImportAsis
{
    public sealed class AsisImportTests : IDisposable
    {
        /// <summary>
        /// The log file of the log named Test, relative to the root.
        /// </summary>
        private const string TestsLog = "Proj/Test/Test.1.log";
        /// <summary>
        /// Created once per test class instance, so tests never see each other's files.
        /// </summary>
        private readonly string _root = Directory.CreateTempSubdirectory("asis").FullName;

        public void Dispose() => Directory.Delete(_root, true);

        /// <summary>
        /// Creates any missing folders first, overwrites the file and returns its full path.
        /// </summary>
        private string Write(string relativePath, string text)
        {
            var path = Path.Combine(_root, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>The lab database (a SQLite file here): test 1 compression, 2 shear, 3 without a file.</summary>
        private void WriteDatabase()
        {
            // An empty file is written first so that the connection has a file at the expected
            // path to open.
            var path = Write("DB/geotek.asis.db2.mdb", "");
            using var conn = new OleDbConnection(new OleDbConnectionStringBuilder { DataSource = path }.ConnectionString);
            conn.Open();
            var cmd = conn.CreateCommand();
            // Only ID is typed; the other columns take whatever is inserted.
            cmd.CommandText = "CREATE TABLE BuildingSite(ID, Name); CREATE TABLE Hole(ID, Name); CREATE TABLE Soil(ID, Name);" +
                              "CREATE TABLE Test(ID INTEGER, BuildingSiteID, HoleID, SoilID, Sample, Note);" +
                              "INSERT INTO BuildingSite VALUES(1, 'Site'); INSERT INTO Hole VALUES(1, 'H1'); INSERT INTO Soil VALUES(1, 'Clay')";
            cmd.ExecuteNonQuery();
            // Note holds a carriage return, a line feed and a tab between a and b, and the reader
            // returns it as "a  b".
            cmd.CommandText = "INSERT INTO Test VALUES(?, 1, 1, 1, ?, 'a\r\n\tb')";
            // Rows 1 and 2 get XML files below; row 3 gets none.
            foreach (var id in new[] { 1, 2, 3 })
            {
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new OleDbParameter { Value = id });
                cmd.Parameters.Add(new OleDbParameter { Value = "S" + id });
                cmd.ExecuteNonQuery();
            }

            // The middle point has StabEnd false, and the hours 10 and 12 of the first and last
            // points become the start and end.
            Write("Test/Test1.xml", Doc("CompressionDataSet", "<Param><TaskName>T1</TaskName></Param>" +
                "<Test><StabEnd>true</StabEnd><DateTime>2020-01-01T10:00:00</DateTime><Press>0.1</Press><Deformation>0.5</Deformation></Test>" +
                "<Test><StabEnd>false</StabEnd><DateTime>2020-01-01T11:00:00</DateTime><Press>0.15</Press><Deformation>0.6</Deformation></Test>" +
                "<Test><StabEnd>true</StabEnd><DateTime>2020-01-01T12:00:00</DateTime><Press>0.2</Press><Deformation>0.8</Deformation></Test>"));
            // The normal pressures 0.29999 and 0.3 are nearly equal, and 600000000 ticks is 60
            // seconds.
            Write("Test/Test2.xml", Doc("ShearDataset", "<Param><TaskName>T2</TaskName></Param><TestParam><SampleDiameter>71.4</SampleDiameter></TestParam>" +
                string.Concat(new[] { ("0.1", "0.05"), ("0.29999", "0.12"), ("0.3", "0.1205") }.Select(p =>
                    $"<Test><DateTime>2020-01-01T10:00:00</DateTime><NormalPress>{p.Item1}</NormalPress><TangentPress>{p.Item2}</TangentPress>" +
                    "<Deformation>1</Deformation><Ticks>600000000</Ticks></Test>"))));
        }

        /// <summary>
        /// The root element is named after the data set and carries a namespace built from the same
        /// name.
        /// </summary>
        private static string Doc(string root, string body) => $"<{root} xmlns='http://tempuri.org/{root}.xsd'>{body}</{root}>";

        /// <summary>
        /// measurerText and startTime become the task name and start time, and the General and Test
        /// logs list their columns.
        /// </summary>
        private string WriteLogProject(string testColumns, string generalColumns = "") =>
            Write("Proj/Project.xml", "<LogProject><Properties><Property name='measurerText' value='Device 1'/>" +
                "<Property name='startTime' value='2021-03-04T10:00:00'/></Properties><Logs>" +
                $"<Log name='General'><Columns>{Columns(generalColumns)}</Columns></Log><Log name='Test'><Columns>{Columns(testColumns)}</Columns></Log></Logs></LogProject>");

        /// <summary>
        /// Each tab- or line-separated name becomes a LogColumn; empty pieces are dropped, so an
        /// empty header gives no columns.
        /// </summary>
        private static string Columns(string header) =>
            string.Concat(header.Split(new[] { '\t', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(name => $"<LogColumn name='{name}'/>"));

        [Fact]
        public void CompressionFromDatabaseMergesWithSoakedCurve()
        {
            WriteDatabase();

            // Only test 1 holds a compression data set, so a single result comes back.
            var value = Assert.Single(new AsisDatabaseProjectReader<CompressionData, CompressionAsisV32Reader>().Read(_root));

            var info = value.SampleDatabaseInfo;
            // The database's site, hole, soil, sample name and note come back together with the
            // test's XML file name.
            Assert.Equal("Site H1 Clay S1 a  b Test1.xml", string.Join(" ", info.BuildingSite, info.Hole, info.Soil, info.Name, info.Note, info.FileName));
            Assert.Equal(("T1", 10, 12), (value.FileData.TaskName, value.FileData.DateTimeStart.Hour, value.FileData.DateTimeEnd.Hour));
            var soaked = new[] { new TestCompression { Press = 0.2001, Deformation = 2 }, new TestCompression { Press = 0.4, Deformation = 3 } };

            // Only the stabilised points 0.1 and 0.2 come from the file. The soaked load 0.2001
            // joins the 0.2 step, and 0.4 exists only soaked, so it comes back with IsLoad false.
            var results = CompressImportPreparer.Prepare(value.FileData.TestCompressions, soaked);

            Assert.Equal(new (double, double?, double?, bool)[] { (0.1, 0.5, null, true), (0.2, 0.8, 2, true), (0.4, null, 3, false) },
                results.Select(r => (r.Load, r.N1, r.N1W, r.IsLoad)));
        }

        [Fact]
        public void DatabaseRowWithoutNoteIsRead()
        {
            WriteDatabase();
            using (var conn = new OleDbConnection(new OleDbConnectionStringBuilder { DataSource = Path.Combine(_root, "DB/geotek.asis.db2.mdb") }.ConnectionString))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                // A NULL note must read back as null rather than fail.
                cmd.CommandText = "UPDATE Test SET Note = NULL";
                cmd.ExecuteNonQuery();
            }

            var value = Assert.Single(new AsisDatabaseProjectReader<CompressionData, CompressionAsisV32Reader>().Read(_root));

            Assert.Null(value.SampleDatabaseInfo.Note);
        }

        [Fact]
        public void ShiftFromDatabaseTakesPeakOfDistinctPoints()
        {
            WriteDatabase();

            // Only test 2 holds a shear data set.
            var data = Assert.Single(new AsisDatabaseProjectReader<ShiftData, ShiftAsisV32Reader>().Read(_root)).FileData;

            // The near-equal 0.29999 and 0.3 count as one point, which leaves two tests; 600000000
            // ticks are read as 60 s.
            Assert.Equal(("T2", 71.4, 2, 60d), (data.TaskName, data.SampleDiameter, data.Tests.Count(), data.Tests.First().Time.TotalSeconds));
            Assert.Equal((0.3, 0.12), (data.P, data.TangentPress));
        }

        [Fact]
        public void CompressionFromLogProjectTakesStabilisationChanges()
        {
            const string header = "Action\tAction_Changed\tVerticalDeformation_mm\tVerticalPress_MPa\n";
            var project = WriteLogProject(header);
            // The Loading row is dropped, and Stabilization rows are kept only where
            // Action_Changed is True, giving 0.1 → 0.5 and 0.2 → 0.8. Decimal commas are parsed.
            Write(TestsLog, header + "Loading\tTrue\t0,1\t0,05\nStabilization\tTrue\t0,5\t0,1\nStabilization\tFalse\t0,55\t0,1\nStabilization\tTrue\t0,8\t0,2\n");

            // The v3.2 reader is tried first, and a null from it hands the project to the v3.3
            // reader.
            var data = new CompressionAsisV32Reader().Read(project) ?? new CompressionAsisV33Reader().Read(project);

            Assert.Equal(("Device 1", new DateTime(2021, 3, 4, 10, 0, 0)), (data.TaskName, data.DateTimeStart));
            Assert.Equal(new[] { (0.1, 0.5), (0.2, 0.8) }, data.TestCompressions.Select(item => (item.Press, item.Deformation)));
        }

        [Fact]
        public void ShiftFromLogProjectTakesWaitLimitRows()
        {
            const string header = "Time\tAction\tShearDeformation_mm\tVerticalPress_MPa\tShearPress_MPa\n";
            // The General log supplies the sample size. Only SampleHeight_mm is listed as a
            // column, while the log file also carries the diameter.
            var project = WriteLogProject(header, "SampleHeight_mm");
            Write("Proj/General/General.1.log", "SampleHeight_mm\tSampleDiameter_mm\n35\t71,4\n");
            // Only the WaitLimit rows at 10 and 30 are kept, and P and the tangent pressure come
            // from the last one: 0.2 and 0.11.
            Write(TestsLog, header + "10\tWaitLimit\t1,5\t0,2\t0,08\n20\tShear\t2\t0,2\t0,2\n30\tWaitLimit\t3\t0,2\t0,11\n");

            var data = new ShiftAsisV32Reader().Read(project) ?? new ShiftAsisV33Reader().Read(project);

            Assert.Equal(("Device 1", 71.4, 0.2, 0.11), (data.TaskName, data.SampleDiameter, data.P, data.TangentPress));
            Assert.Equal(new[] { 10d, 30d }, data.Tests.Select(item => item.Time.TotalSeconds));
        }

        [Fact]
        public void ReadFailuresSurfaceAsImportAsisException()
        {
            var reader = new AsisDatabaseProjectReader<ShiftData, ShiftAsisV32Reader>();
            // An empty root has no database, so the reader fails with the database message.
            Assert.Equal("Ошибка при чтении базы данных.", Assert.Throws<ImportAsisException>(() => reader.Read(_root)).Message);
            WriteDatabase();
            Directory.Delete(Path.Combine(_root, "Test"), true);
            // With the Test folder gone, the message names that folder's path.
            Assert.Contains(Path.Combine(_root, "Test"), Assert.Throws<ImportAsisException>(() => reader.Read(_root)).Message);

            // A point with only NormalPress is reported as a file error wrapping its cause.
            var badPoint = Write("bad.xml", Doc("ShearDataset", "<Test><NormalPress>1</NormalPress></Test>"));
            var badFile = Assert.Throws<ImportAsisException>(() => new ShiftAsisV32Reader().Read(badPoint));
            Assert.Equal("Ошибка при чтении данных из файла.", badFile.Message);
            Assert.NotNull(badFile.InnerException);

            const string header = "Action\tAction_Changed\tVerticalDeformation_mm\tVerticalPress_MPa\n";
            var project = WriteLogProject(header);
            // "yes" in Action_Changed is not a value the v3.3 reader accepts, so it throws.
            Write(TestsLog, header + "Stabilization\tyes\t0,5\t0,1\n");
            Assert.Throws<ImportAsisException>(() => new CompressionAsisV33Reader().Read(project));
        }
    }
}
