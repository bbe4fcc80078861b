using System;

namespace GeologVersion4Convertor.Exceptions
{
    /// <summary>
    /// The version-4 file's database failed; the cause is the inner exception.
    /// </summary>
    [Serializable]
    public sealed class GeologV4ConvertorDbException : GeologV4ConvertorException
    {
        public GeologV4ConvertorDbException(Exception innerException) : base(innerException.Message, innerException) { }
    }

    /// <summary>
    /// The program folder that holds the version-4 template does not exist.
    /// </summary>
    [Serializable]
    public sealed class RootFolderNotExistsExceprtion : GeologV4ConvertorException { }

    /// <summary>
    /// The file is not a version-4 database of the version that the export writes.
    /// </summary>
    [Serializable]
    public sealed class InvalidDbVersionException : GeologV4ConvertorException { }

    /// <summary>
    /// The blank version-4 file that a new file is made from is missing.
    /// </summary>
    [Serializable]
    public sealed class Geolog4TemplateFileNotFoundException : GeologV4ConvertorException { }

    /// <summary>
    /// The file already holds the export of another project.
    /// </summary>
    [Serializable]
    public sealed class DifferentProjectException : GeologV4ConvertorException
    {
        public DifferentProjectException(string dbProjectDescription)
        {
            DbProjectDescription = dbProjectDescription;
        }

        /// <summary>The description of the project whose export the file holds.</summary>
        public string DbProjectDescription { get; }
    }
}
