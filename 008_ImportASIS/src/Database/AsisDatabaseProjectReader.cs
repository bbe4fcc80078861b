/*
 * Lists the tests recorded in the lab's Access database at DB/geotek.asis.db2.mdb under the root
 * folder. It then reads each test's Test<ID>.xml from the Test folder in parallel with TReader and
 * returns only the entries whose file produced data. A database failure or a missing Test folder
 * throws ImportAsisException. A file that fails with ImportAsisException is written to Trace and
 * dropped.
 */
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using ImportASIS.Common;
using ImportASIS.Exceptions;
using ImportASIS.Properties;

namespace ImportASIS.Database
{
    /// <summary>Считыватель файлов, указанных в базе данных лаборатории</summary>
    /// <typeparam name="T">Тип данных, возвращаемый <see cref="IProjectReader{T}"/></typeparam>
    /// <typeparam name="TReader">Тип <see cref="IProjectReader{T}"/></typeparam>
    public sealed class AsisDatabaseProjectReader<T, TReader>
        where TReader : IProjectReader<T>, new()
    {
        #region Файлы полей

        /// <summary>
        /// A single reader instance is shared by all the threads of Parallel.ForEach, so
        /// TReader.Read must tolerate concurrent calls.
        /// </summary>
        private readonly TReader _projectReader = new TReader();

        private void ReadFileInternal(string filesDirectory, AsisProjectValue<T> projectValue)
        {
            try
            {
                var filePath = Path.Combine(filesDirectory, projectValue.SampleDatabaseInfo.FileName);
                projectValue.FileData = _projectReader.Read(filePath);
            }
            catch (ImportAsisException exception)
            {
                // Only ImportAsisException is caught here. Any other exception escapes, and
                // Parallel.ForEach rethrows it wrapped in an AggregateException.
                Trace.WriteLine(exception.Message);
            }
        }

        #endregion

        /// <summary>Этот класс только читает содержимое файлов, но не знает, что с этими данными делать</summary>
        /// <param name="rootDirectory">Корневая директория, расположение папок с файлами</param>
        public IEnumerable<AsisProjectValue<T>> Read(string rootDirectory)
        {
            // ToArray fixes each AsisProjectValue instance, so the FileData assigned during the
            // parallel loop is visible in the returned sequence.
            var values =
                AsisDatabaseReader
                    .Read(Path.Combine(rootDirectory, "DB", "geotek.asis.db2.mdb"))
                    .Select(item => new AsisProjectValue<T> { SampleDatabaseInfo = item })
                    .ToArray();

            var filesDirectory = Path.Combine(rootDirectory, "Test");

            // This check runs after the database has been read, so a database error is reported
            // before a missing folder.
            if (!Directory.Exists(filesDirectory))
            {
                throw new ImportAsisException(string.Format(Resources.DirectoryDoesNotExist, filesDirectory));
            }

            // Each item is written by only one iteration, so the loop needs no locking.
            Parallel.ForEach(values, projectValue => ReadFileInternal(filesDirectory, projectValue));

            // Entries whose file failed, or whose reader returned null for an unusable file, are
            // left out.
            return values.Where(item => item.FileData != null);
        }
    }
}
