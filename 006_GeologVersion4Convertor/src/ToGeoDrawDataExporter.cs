using System;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using GeologVersion4Convertor.Exceptions;
using GeologVersion4Convertor.ExportToGdDataAdapters;
using GeologVersion4Convertor.ExportToGdDataAdapters.IgeDa;
using GeologVersion4Convertor.ExportToGdDataAdapters.ProbeDa;
using GeologVersion4Convertor.ExportToGdDataAdapters.ProbeDa.ObjectDa;
using GeologVersion4Convertor.ExportToGdDataAdapters.StatZndHoleDa;
using GeologVersion4Convertor.ExportToGdDataAdapters.StatZndModules;
using GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSetTableAdapters;
using Sybedor;
using Sybedor.Probes;

namespace GeologVersion4Convertor
{
    /// <summary>
    /// Exports the open project's IGEs, soil and water probes, static soundings and their module
    /// results into a version-4 database file.
    /// </summary>
    public sealed class ToGeoDrawDataExporter : IDisposable
    {
        /// <summary>
        /// The blank version-4 file in the program folder: the script of its tables and version row.
        /// </summary>
        public const string TemplateFileName = "Geolog4.template";

        /// <summary>The version that the file's version row must hold.</summary>
        public const int DbVersion = 4;

        private readonly GeoLabModel _model;
        private readonly string _projectConnectionInfo;
        private readonly string _progDescription;
        private OleDbConnection _connection;

        /// <param name="model">The model whose open project is exported.</param>
        /// <param name="projectConnectionInfo">Where the project comes from; kept in the file.</param>
        /// <param name="progDescription">This program and its version, added to each row's user.</param>
        public ToGeoDrawDataExporter(GeoLabModel model, string projectConnectionInfo, string progDescription)
        {
            _model = model;
            _projectConnectionInfo = projectConnectionInfo;
            _progDescription = progDescription;
        }

        /// <summary>
        /// Writes the project into the file, made from the template in rootFolder when it does not
        /// exist. Objects already in the file are overwritten and its module results replaced; a
        /// file that holds another project's export is left unchanged.
        /// </summary>
        public void SaveData(string rootFolder, string filePath)
        {
            try
            {
                _connection?.Dispose();
                _connection = OpenDatabase(rootFolder, filePath);

                var projectGuid = _model.Project.Guid;
                Guid key;
                string description;
                FileVersionExportDataAdapter.GetExportedProjectInfo(_connection, out key, out description);
                if (key != Guid.Empty && key != projectGuid) throw new DifferentProjectException(description);

                var data = _model.ProjectData;
                new IgeExportCollectionDataAdapter(data.IgeCol, _connection, _progDescription).SaveData();
                new ProbeExportCollectionDataAdapter<SoilProbe>(data.SoilProbeCol, _connection,
                    new SoilProbeExportDataAdapter(_progDescription)).SaveData();
                new ProbeExportCollectionDataAdapter<WaterProbe>(data.WaterProbeCol, _connection,
                    new WaterProbeExportDataAdapter(_progDescription)).SaveData();
                new StatZndHoleExportCollectionDataAdapter(data.StatZndPointCol, _connection, data.IgeCol,
                    data.HoleCol, _progDescription).SaveData();
                new StatZndModuleCollectionDataAdapter(data.StatZndPointCol, data.IgeCol, _connection).SaveData();
                FileVersionExportDataAdapter.SetExportedProjectInfo(_connection, projectGuid, _projectConnectionInfo);
            }
            catch (DbException exception)
            {
                throw new GeologV4ConvertorDbException(exception);
            }
        }

        /// <summary>
        /// Opens the version-4 file, first made from the template in rootFolder when it does not
        /// exist, and checks the version in its version row.
        /// </summary>
        internal static OleDbConnection OpenDatabase(string rootFolder, string filePath)
        {
            if (!Directory.Exists(rootFolder)) throw new RootFolderNotExistsExceprtion();
            var newFile = !File.Exists(filePath);
            var template = Path.Combine(rootFolder, TemplateFileName);
            if (newFile && !File.Exists(template)) throw new Geolog4TemplateFileNotFoundException();
            if (newFile) File.WriteAllBytes(filePath, Array.Empty<byte>());

            var connection = new OleDbConnection(new OleDbConnectionStringBuilder
            {
                Provider = "Microsoft.Jet.OLEDB.4.0",
                DataSource = filePath
            }.ConnectionString);
            try
            {
                connection.Open();
                if (newFile)
                {
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = File.ReadAllText(template);
                        command.ExecuteNonQuery();
                    }
                }
                using (var adapter = new tFileVersionTableAdapter { Connection = connection })
                {
                    var row = adapter.GetData().FirstOrDefault();
                    if (row == null || row.Version != DbVersion) throw new InvalidDbVersionException();
                }
                return connection;
            }
            catch
            {
                connection.Dispose();
                throw;
            }
        }

        public void Dispose()
        {
            _connection?.Dispose();
            _connection = null;
        }
    }
}
