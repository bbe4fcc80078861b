/*
 * Holds a database's key and schema version number.
 */
using System;

namespace Dal.Database
{
    public sealed class DataBaseInfo
    {
        public const int CurrentDataBaseVersion = 1;

        public Guid Key { get; set; }
        public int DbVersion { get; set; }
    }
}
