// Stand-in for System.Data.OleDb over SQLite: column types named by the callers (not used by SQLite).
namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Empty,
        SmallInt,
        Integer,
        BigInt,
        UnsignedTinyInt,
        Single,
        Double,
        Currency,
        Decimal,
        Numeric,
        Boolean,
        Date,
        DBDate,
        DBTimeStamp,
        Guid,
        Char,
        VarChar,
        LongVarChar,
        WChar,
        VarWChar,
        LongVarWChar,
        Binary,
        VarBinary,
        LongVarBinary
    }
}
