/*
 * Typed tables and rows for the version-4 file, with each table's columns taken from its
 * TableSchema instead of declared one by one. A table's constructor adds the optional integer ID
 * column and then the schema's columns. NewRowFromBuilder makes rows of the matching typed class,
 * which the NewtXRow methods cast. Row properties read and write by column name through Get and
 * Set, so DBNull reads as the property type's default and null is stored as DBNull. The same
 * Schema fields are handed to TableAdapterCore in the table adapters, so the filled, inserted and
 * updated columns match the ones declared here.
 */
using System;
using System.Data;
using GeologVersion4Convertor.DataAdapters;

namespace GeologVersion4Convertor.ExportToGdDataSet
{
    /// <summary>
    /// Typed data set of the version-4 file: the tables that the export reads and writes, with
    /// the columns that their table adapters' statements use.
    /// </summary>
    public partial class ExportToGdDataSet : DataSet
    {
        public ExportToGdDataSet()
        {
            // nameof keeps the data set name equal to the class name even if the class is renamed.
            DataSetName = nameof(ExportToGdDataSet);
        }

        /// <summary>
        /// A table whose columns come from its schema; the file's NULL reads as the type's default.
        /// </summary>
        public abstract class ExportDataTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
        {
            /// <summary>
            /// The schema's columns must not repeat a name or include the ID column, because
            /// DataColumnCollection.Add throws on a duplicate name.
            /// </summary>
            protected ExportDataTable(TableSchema schema)
            {
                TableName = schema.Name;
                // tTestGeneral, tProbe and tModuleResult have no ID column, so they get only the
                // schema's columns.
                if (schema.IdColumn != null)
                    Columns.Add(schema.IdColumn, typeof(int));
                // Each entry pairs a column name with its .NET type and is added in the schema's
                // order.
                foreach (var column in schema.Columns)
                    Columns.Add(column.Key, column.Value);
            }

            /// <summary>
            /// TypedTableBase uses this type to build and check its rows, so it must match the
            /// class returned by NewRowFromBuilder.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(TRow);
            }
        }

        /// <summary>
        /// Properties on derived rows go through Get and Set by column name. A misspelt name
        /// therefore fails only at run time, when the DataRow indexer throws ArgumentException.
        /// </summary>
        public abstract class ExportDataRow : DataRow
        {
            protected ExportDataRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// DBNull gives default(T): null for strings and nullable types, 0 for numbers, false
            /// for bool and DateTime.MinValue for DateTime. Any other value is converted, e.g. a
            /// stored 2.5 read as double? goes through Convert.ChangeType(2.5, typeof(double)) and
            /// then unboxes into the nullable.
            /// </summary>
            protected T Get<T>(string column)
            {
                var value = this[column];
                // Convert.ChangeType cannot target Nullable<T>, so the conversion targets the
                // underlying type instead.
                var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
                // A stored integer 1 read as bool converts to true, which lets IsDeleted read an
                // integer Deleted column.
                return value == DBNull.Value ? default(T) : (T)Convert.ChangeType(value, type);
            }

            protected void Set(string column, object value)
            {
                // A null string or an empty nullable is stored as DBNull, so the file gets NULL.
                this[column] = value ?? DBNull.Value;
            }
        }

        /// <summary>
        /// A row with the object's key and the stamp of who wrote it, when and how.
        /// </summary>
        public abstract class ObjectInfoExportDataRow : ExportDataRow, IObjectInfoExportDataRow
        {
            protected ObjectInfoExportDataRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Every table whose rows derive from this class (tIGE, tTestGeneral, tProbe) has the
            /// Guid, Computer, User, Time, Action, Deleted and Geolog5ExportInfo columns these
            /// properties use.
            /// </summary>
            public string Guid { get { return Get<string>("Guid"); } set { Set("Guid", value); } }
            public string Computer { get { return Get<string>("Computer"); } set { Set("Computer", value); } }
            public string User { get { return Get<string>("User"); } set { Set("User", value); } }
            /// <summary>
            /// An unset Time reads as DateTime.MinValue, not as a missing value.
            /// </summary>
            public DateTime Time { get { return Get<DateTime>("Time"); } set { Set("Time", value); } }
            public int Action { get { return Get<int>("Action"); } set { Set("Action", value); } }
            /// <summary>
            /// IsDeleted maps to the Deleted column, which tIGE declares with a different type code
            /// than tTestGeneral and tProbe. Reads still work in both cases because Get converts
            /// through Convert.ChangeType.
            /// </summary>
            public bool IsDeleted { get { return Get<bool>("Deleted"); } set { Set("Deleted", value); } }
            /// <summary>
            /// The flag is written as the integer 1 or 0. Any nonzero value reads as true, and NULL
            /// reads as false.
            /// </summary>
            public bool ExportedByGeolog5 { get { return Get<int>("Geolog5ExportInfo") != 0; } set { Set("Geolog5ExportInfo", value ? 1 : 0); } }
        }

        /// <summary>
        /// Only IGE, GroundClassify and Desc have typed properties besides the stamp. The other
        /// columns keep the values filled from the file, or DBNull in a new row.
        /// </summary>
        public sealed class tIGEDataTable : ExportDataTable<tIGERow>
        {
            /// <summary>
            /// TableAdapterCore in tIGETableAdapter builds its commands from this Schema. The
            /// positional Update overload there takes its arguments in this same column order, so a
            /// column added or moved here must be mirrored in that overload.
            /// </summary>
            internal static readonly TableSchema Schema = new TableSchema("tIGE", "ID", @"
                IGE:s GroundClassify:m Shift:s Desc:m Time:t Computer:s User:s Deleted:i DbDelTime:t Guid:s
                Action:i NormXMLParams:m DeformType:i HardnessEstimateXMLParams:m Vubormk:i mk:d RoundGrunt:i
                History:x GroundCategory:m Consistence:s SortIdx:i Hatch_PatternName:s Hatch_Scale:d Hatch_Ange:d
                Krap_PatternName:s Krap_Scale:d Krap_Size:d Krap_Ange:d Color:i Layer:s bDrawBorders:i bIsFrozen:i
                bIsRocky:i Puchin:i StartShifr:s SubsoilingCategory:m ZndType:s class_obj:m R0:d R0Manually:b
                SwellingDeformStr:s SwellingDeformManually:b NotUseIntoCodifier:b Locked:i Age:m Krap_Color:i
                bIsPeat:i Mk_stamp:d Ek_stamp:d Emk_stamp:d MkW_stamp:d EkW_stamp:d EmkW_stamp:d StampIGEName:s
                Geolog5ExportInfo:i");

            public tIGEDataTable() : base(Schema) { }

            public tIGERow NewtIGERow()
            {
                // The cast holds because NewRowFromBuilder makes every row of this table a
                // tIGERow.
                return (tIGERow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tIGERow(builder);
            }
        }

        public sealed class tIGERow : ObjectInfoExportDataRow
        {
            internal tIGERow(DataRowBuilder rb) : base(rb) { }

            public string IGE { get { return Get<string>("IGE"); } set { Set("IGE", value); } }
            public string GroundClassify { get { return Get<string>("GroundClassify"); } set { Set("GroundClassify", value); } }
            public string Desc { get { return Get<string>("Desc"); } set { Set("Desc", value); } }
        }

        /// <summary>
        /// With no ID column, the select reads only the listed columns.
        /// </summary>
        public sealed class tTestGeneralDataTable : ExportDataTable<tTestGeneralRow>
        {
            /// <summary>
            /// Only some of these columns have typed properties on tTestGeneralRow. The rest keep
            /// their filled values, or DBNull in a new row.
            /// </summary>
            internal static readonly TableSchema Schema = new TableSchema("tTestGeneral", null, @"
                LabID:i LabNum:i Depth:d Date:t Aquifer:s CompresTypeStr:s ShiftTypeStr:s Calc:b W:d WT:d WR:d
                G:d G0:d PSigPr:d SigPr:d SigN:d Module:d ModuleW:d Emk:d EmkW:d C:d FI:d C_2:d FI_2:d PPP:d Z:d
                Y:d H:d GA_100:d GA_80:d GA_60:d GA_40:d GA_20:d GA_10:d GA_5:d GA_2:d GA_1:d GA_05:d GA_025:d
                GA_01:d GA_005:d GA_001:d GA_0005:d GA_rest:d GA_tg1:d GA_tg2:d GA_WG:d GA_Grading:m
                DrySolidLimit:d WaterSolidLimit:d RcS:d RcW:d CaCO3:d RockSoilName:s FG_Wtot:d FG_Wm:d FG_Ww:d
                FG_Go:d Type:i GA_PGround_kf:d GA_KFiltrPes:d Time:t Computer:s User:s Deleted:b DbDelTime:t
                Action:i Guid:s HoleGuid:s GA_SandConsistenceFriable:d GA_SandConsistenceSolid:d GA_Cu:d
                IsSetCompress:b Kd:d GS:d IP:d IL:d N:d SR:d c16_Mineral:d E:d Geolog5ExportInfo:i");

            public tTestGeneralDataTable() : base(Schema) { }

            public tTestGeneralRow NewtTestGeneralRow()
            {
                // The cast holds because NewRowFromBuilder makes every row of this table a
                // tTestGeneralRow.
                return (tTestGeneralRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tTestGeneralRow(builder);
            }
        }

        /// <summary>
        /// A NULL numeric column reads as 0 here, so these properties cannot tell an unset value
        /// from a real zero. DataRow.IsNull on the column can.
        /// </summary>
        public sealed class tTestGeneralRow : ObjectInfoExportDataRow
        {
            internal tTestGeneralRow(DataRowBuilder rb) : base(rb) { }

            public int LabID { get { return Get<int>("LabID"); } set { Set("LabID", value); } }
            /// <summary>
            /// An unset Date reads as DateTime.MinValue.
            /// </summary>
            public DateTime Date { get { return Get<DateTime>("Date"); } set { Set("Date", value); } }
            public string HoleGuid { get { return Get<string>("HoleGuid"); } set { Set("HoleGuid", value); } }
            public double Depth { get { return Get<double>("Depth"); } set { Set("Depth", value); } }
            public int Type { get { return Get<int>("Type"); } set { Set("Type", value); } }
            public string RockSoilName { get { return Get<string>("RockSoilName"); } set { Set("RockSoilName", value); } }
            public double W { get { return Get<double>("W"); } set { Set("W", value); } }
            public double WT { get { return Get<double>("WT"); } set { Set("WT", value); } }
            public double WR { get { return Get<double>("WR"); } set { Set("WR", value); } }
            public double IL { get { return Get<double>("IL"); } set { Set("IL", value); } }
            public double IP { get { return Get<double>("IP"); } set { Set("IP", value); } }
            public double G0 { get { return Get<double>("G0"); } set { Set("G0", value); } }
            public double G { get { return Get<double>("G"); } set { Set("G", value); } }
            public double GS { get { return Get<double>("GS"); } set { Set("GS", value); } }
            public double N { get { return Get<double>("N"); } set { Set("N", value); } }
            public double E { get { return Get<double>("E"); } set { Set("E", value); } }
            public double SR { get { return Get<double>("SR"); } set { Set("SR", value); } }
            public double PPP { get { return Get<double>("PPP"); } set { Set("PPP", value); } }
            public double Z { get { return Get<double>("Z"); } set { Set("Z", value); } }
            public double Y { get { return Get<double>("Y"); } set { Set("Y", value); } }
            public double H { get { return Get<double>("H"); } set { Set("H", value); } }
            public double Module { get { return Get<double>("Module"); } set { Set("Module", value); } }
            public double c16_Mineral { get { return Get<double>("c16_Mineral"); } set { Set("c16_Mineral", value); } }
            public string GA_Grading { get { return Get<string>("GA_Grading"); } set { Set("GA_Grading", value); } }
        }

        public sealed class tProbeDataTable : ExportDataTable<tProbeRow>
        {
            /// <summary>
            /// Coordinates, HorizontLayers and ZndMeasures are exposed as plain strings, so this
            /// row does no XML handling of its own.
            /// </summary>
            internal static readonly TableSchema Schema = new TableSchema("tProbe", null, @"
                Guid:s Computer:s User:s Time:t Action:i Deleted:b Geolog5ExportInfo:i Name:s GeoHGuid:s Sub:d
                SubType:h Place:s DrillStart:t Organization:s Coordinates:m HorizontLayers:m ZndMeasures:m");

            public tProbeDataTable() : base(Schema) { }

            public tProbeRow NewtProbeRow()
            {
                // The cast holds because NewRowFromBuilder makes every row of this table a
                // tProbeRow.
                return (tProbeRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tProbeRow(builder);
            }
        }

        public sealed class tProbeRow : ObjectInfoExportDataRow
        {
            internal tProbeRow(DataRowBuilder rb) : base(rb) { }

            public string Name { get { return Get<string>("Name"); } set { Set("Name", value); } }
            public string GeoHGuid { get { return Get<string>("GeoHGuid"); } set { Set("GeoHGuid", value); } }
            /// <summary>
            /// Sub is the only nullable property in this row: an unset value reads as null instead
            /// of 0, and null writes DBNull.
            /// </summary>
            public double? Sub { get { return Get<double?>("Sub"); } set { Set("Sub", value); } }
            /// <summary>
            /// Convert.ChangeType narrows the stored integer to short and throws OverflowException
            /// if the value does not fit in 16 bits.
            /// </summary>
            public short SubType { get { return Get<short>("SubType"); } set { Set("SubType", value); } }
            public string Place { get { return Get<string>("Place"); } set { Set("Place", value); } }
            public DateTime DrillStart { get { return Get<DateTime>("DrillStart"); } set { Set("DrillStart", value); } }
            public string Organization { get { return Get<string>("Organization"); } set { Set("Organization", value); } }
            public string Coordinates { get { return Get<string>("Coordinates"); } set { Set("Coordinates", value); } }
            public string HorizontLayers { get { return Get<string>("HorizontLayers"); } set { Set("HorizontLayers", value); } }
            public string ZndMeasures { get { return Get<string>("ZndMeasures"); } set { Set("ZndMeasures", value); } }
        }

        /// <summary>
        /// tModuleResult rows carry no write stamp, so their row class derives from ExportDataRow
        /// directly.
        /// </summary>
        public sealed class tModuleResultDataTable : ExportDataTable<tModuleResultRow>
        {
            internal static readonly TableSchema Schema = new TableSchema("tModuleResult", null, @"
                Guid:s HoleGuid:s From:d QLob:d QBok:d Module:d Link:d Angle:d IL:d Thick:s IGE:s PName:s CodeIGE:s");

            public tModuleResultDataTable() : base(Schema) { }

            public tModuleResultRow NewtModuleResultRow()
            {
                return (tModuleResultRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tModuleResultRow(builder);
            }
        }

        /// <summary>
        /// Only Guid and HoleGuid identify the row. Numeric columns read 0 when NULL.
        /// </summary>
        public sealed class tModuleResultRow : ExportDataRow
        {
            internal tModuleResultRow(DataRowBuilder rb) : base(rb) { }

            public string Guid { get { return Get<string>("Guid"); } set { Set("Guid", value); } }
            public string HoleGuid { get { return Get<string>("HoleGuid"); } set { Set("HoleGuid", value); } }
            public double From { get { return Get<double>("From"); } set { Set("From", value); } }
            public double QLob { get { return Get<double>("QLob"); } set { Set("QLob", value); } }
            public double QBok { get { return Get<double>("QBok"); } set { Set("QBok", value); } }
            public double Module { get { return Get<double>("Module"); } set { Set("Module", value); } }
            public double Link { get { return Get<double>("Link"); } set { Set("Link", value); } }
            public double Angle { get { return Get<double>("Angle"); } set { Set("Angle", value); } }
            public double IL { get { return Get<double>("IL"); } set { Set("IL", value); } }
            public string Thick { get { return Get<string>("Thick"); } set { Set("Thick", value); } }
            public string IGE { get { return Get<string>("IGE"); } set { Set("IGE", value); } }
            public string PName { get { return Get<string>("PName"); } set { Set("PName", value); } }
            public string CodeIGE { get { return Get<string>("CodeIGE"); } set { Set("CodeIGE", value); } }
        }

        /// <summary>
        /// Has an ID column but no NewtFileVersionRow method, so a new row comes from NewRow with a
        /// cast to tFileVersionRow.
        /// </summary>
        public sealed class tFileVersionDataTable : ExportDataTable<tFileVersionRow>
        {
            internal static readonly TableSchema Schema = new TableSchema("tFileVersion", "ID", @"
                Version:i Geolog5ProjectGuid:s Geolog5ProjectDescription:m");

            public tFileVersionDataTable() : base(Schema) { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tFileVersionRow(builder);
            }
        }

        public sealed class tFileVersionRow : ExportDataRow
        {
            internal tFileVersionRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Version reads 0 when the column is NULL.
            /// </summary>
            public int Version { get { return Get<int>("Version"); } set { Set("Version", value); } }
            public string Geolog5ProjectGuid { get { return Get<string>("Geolog5ProjectGuid"); } set { Set("Geolog5ProjectGuid", value); } }
            public string Geolog5ProjectDescription { get { return Get<string>("Geolog5ProjectDescription"); } set { Set("Geolog5ProjectDescription", value); } }
        }
    }
}
