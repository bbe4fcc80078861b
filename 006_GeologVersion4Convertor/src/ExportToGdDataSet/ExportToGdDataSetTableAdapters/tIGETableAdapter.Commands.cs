/*
 * Reads and writes the file's tIGE table. GetData fills a new tIGEDataTable with every row,
 * Update(table) sends the changed rows through the adapter, and the long Update overload runs the
 * update command directly with values passed one by one. All three use the commands
 * TableAdapterCore builds from tIGEDataTable.Schema, so Connection must be set before any of them
 * is called.
 */
using System;
using System.Data.OleDb;

namespace GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSetTableAdapters
{
    /// <summary>
    /// Fills and saves the tIGE table of the version-4 file through its connection.
    /// </summary>
    public partial class tIGETableAdapter
    {
        /// <summary>
        /// Because the core is built from the table's own schema, the commands' columns and the
        /// typed table's columns cannot drift apart.
        /// </summary>
        private readonly TableAdapterCore _core = new TableAdapterCore(ExportToGdDataSet.tIGEDataTable.Schema);

        private OleDbDataAdapter Adapter
        {
            get { return _core.Adapter; }
        }

        public OleDbConnection Connection
        {
            get { return _core.Connection; }
            // Setting the connection creates the commands if needed and points each one at it. The
            // core's Execute opens a closed connection around each direct update and closes it
            // again.
            set { _core.Connection = value; }
        }

        public virtual ExportToGdDataSet.tIGEDataTable GetData()
        {
            // DataAdapter.Fill opens a closed connection for the select and closes it afterwards;
            // a connection that was already open stays open.
            return _core.Fill(new ExportToGdDataSet.tIGEDataTable());
        }

        public virtual int Update(ExportToGdDataSet.tIGEDataTable dataTable)
        {
            // Added rows are inserted, and modified rows are updated by matching the originals of
            // the compared columns. An update that changes no row throws DBConcurrencyException,
            // which stops the save.
            return Adapter.Update(dataTable);
        }

        /// <summary>
        /// Writes the given values into the row whose compared columns hold the original values.
        /// </summary>
        public virtual int Update(
            string IGE, string GroundClassify, string Shift, string Desc, DateTime? Time, string Computer,
            string User, int? Deleted, DateTime? DbDelTime, string Guid, int? Action, string NormXMLParams,
            int? DeformType, string HardnessEstimateXMLParams, int? Vubormk, double? mk, int? RoundGrunt,
            byte[] History, string GroundCategory, string Consistence, int? SortIdx, string Hatch_PatternName,
            double? Hatch_Scale, double? Hatch_Ange, string Krap_PatternName, double? Krap_Scale,
            double? Krap_Size, double? Krap_Ange, int? Color, string Layer, int? bDrawBorders, int? bIsFrozen,
            int? bIsRocky, int? Puchin, string StartShifr, string SubsoilingCategory, string ZndType,
            string class_obj, double? R0, bool R0Manually, string SwellingDeformStr,
            bool SwellingDeformManually, bool NotUseIntoCodifier, int? Locked, string Age, int? Krap_Color,
            int? bIsPeat, double? Mk_stamp, double? Ek_stamp, double? Emk_stamp, double? MkW_stamp,
            double? EkW_stamp, double? EmkW_stamp, string StampIGEName, int? Geolog5ExportInfo, int Original_ID,
            string Original_IGE, string Original_Shift, DateTime? Original_Time, string Original_Computer,
            string Original_User, int? Original_Deleted, DateTime? Original_DbDelTime, string Original_Guid,
            int? Original_Action, int? Original_DeformType, int? Original_Vubormk, double? Original_mk,
            int? Original_RoundGrunt, string Original_Consistence, int? Original_SortIdx,
            string Original_Hatch_PatternName, double? Original_Hatch_Scale, double? Original_Hatch_Ange,
            string Original_Krap_PatternName, double? Original_Krap_Scale, double? Original_Krap_Size,
            double? Original_Krap_Ange, int? Original_Color, string Original_Layer, int? Original_bDrawBorders,
            int? Original_bIsFrozen, int? Original_bIsRocky, int? Original_Puchin, string Original_StartShifr,
            string Original_ZndType, double? Original_R0, bool Original_R0Manually,
            string Original_SwellingDeformStr, bool Original_SwellingDeformManually,
            bool Original_NotUseIntoCodifier, int? Original_Locked, int? Original_Krap_Color,
            int? Original_bIsPeat, double? Original_Mk_stamp, double? Original_Ek_stamp,
            double? Original_Emk_stamp, double? Original_MkW_stamp, double? Original_EkW_stamp,
            double? Original_EmkW_stamp, string Original_StampIGEName, int? Original_Geolog5ExportInfo)
        {
            // Arguments bind to the update command's parameters by position, not by name. First
            // come the new values for every column in tIGEDataTable.Schema order, then the
            // Original_ values, starting with Original_ID. The Original_ list leaves out
            // GroundClassify, Desc, NormXMLParams, HardnessEstimateXMLParams, History,
            // GroundCategory, SubsoilingCategory, class_obj and Age, and it must match the
            // schema's compared columns in content and order. Null is sent as NULL, e.g. Deleted =
            // null with Original_Deleted = 1 writes NULL into a row that held 1. The result is the
            // number of rows changed: 0 when no row holds the originals, and no exception is
            // thrown in that case.
            return _core.Execute(Adapter.UpdateCommand,
                IGE, GroundClassify, Shift, Desc, Time, Computer, User, Deleted, DbDelTime, Guid, Action,
                NormXMLParams, DeformType, HardnessEstimateXMLParams, Vubormk, mk, RoundGrunt, History,
                GroundCategory, Consistence, SortIdx, Hatch_PatternName, Hatch_Scale, Hatch_Ange,
                Krap_PatternName, Krap_Scale, Krap_Size, Krap_Ange, Color, Layer, bDrawBorders, bIsFrozen,
                bIsRocky, Puchin, StartShifr, SubsoilingCategory, ZndType, class_obj, R0, R0Manually,
                SwellingDeformStr, SwellingDeformManually, NotUseIntoCodifier, Locked, Age, Krap_Color, bIsPeat,
                Mk_stamp, Ek_stamp, Emk_stamp, MkW_stamp, EkW_stamp, EmkW_stamp, StampIGEName,
                Geolog5ExportInfo, Original_ID, Original_IGE, Original_Shift, Original_Time, Original_Computer,
                Original_User, Original_Deleted, Original_DbDelTime, Original_Guid, Original_Action,
                Original_DeformType, Original_Vubormk, Original_mk, Original_RoundGrunt, Original_Consistence,
                Original_SortIdx, Original_Hatch_PatternName, Original_Hatch_Scale, Original_Hatch_Ange,
                Original_Krap_PatternName, Original_Krap_Scale, Original_Krap_Size, Original_Krap_Ange,
                Original_Color, Original_Layer, Original_bDrawBorders, Original_bIsFrozen, Original_bIsRocky,
                Original_Puchin, Original_StartShifr, Original_ZndType, Original_R0, Original_R0Manually,
                Original_SwellingDeformStr, Original_SwellingDeformManually, Original_NotUseIntoCodifier,
                Original_Locked, Original_Krap_Color, Original_bIsPeat, Original_Mk_stamp, Original_Ek_stamp,
                Original_Emk_stamp, Original_MkW_stamp, Original_EkW_stamp, Original_EmkW_stamp,
                Original_StampIGEName, Original_Geolog5ExportInfo);
        }
    }
}
