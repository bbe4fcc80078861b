using System.Runtime.Serialization;

namespace Options.Other.ImportAsis
{
    /// <summary>
    /// Folders last used to import compression and shift experiments from ASIS.
    /// </summary>
    [DataContract(Name = "ImportAsisOptions", Namespace = "")]
    public sealed class ImportAsisOptions
    {
        [DataMember(Name = "CompressionExpirement", EmitDefaultValue = false)]
        private ImportAsisOption _compressionExpirement;
        public ImportAsisOption CompressionExpirement => _compressionExpirement ?? (_compressionExpirement = new ImportAsisOption());

        [DataMember(Name = "ShiftExpirement", EmitDefaultValue = false)]
        private ImportAsisOption _shiftExpirement;
        public ImportAsisOption ShiftExpirement => _shiftExpirement ?? (_shiftExpirement = new ImportAsisOption());
    }

    /// <summary>
    /// The ASIS project folder with its database and the folder of its exported XML files.
    /// </summary>
    [DataContract(Name = "ImportAsisOption", Namespace = "")]
    public sealed class ImportAsisOption
    {
        [DataMember(Name = "ProjectWithDatabaseDir", EmitDefaultValue = false)]
        public string ProjectWithDatabaseDir { get; set; }

        [DataMember(Name = "XmlFilesDir", EmitDefaultValue = false)]
        public string XmlFilesDir { get; set; }
    }
}
