using System;

namespace GeologVersion4Convertor.DataAdapters
{
    /// <summary>
    /// The columns that every exported object's row has: its key and who wrote it, when and how.
    /// </summary>
    public interface IObjectInfoExportDataRow
    {
        string Guid { get; set; }
        string Computer { get; set; }
        string User { get; set; }
        DateTime Time { get; set; }
        int Action { get; set; }
        bool IsDeleted { get; set; }
        bool ExportedByGeolog5 { get; set; }
    }
}
