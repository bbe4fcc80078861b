/*
 * Reads and writes the test table of the version-4 file, with all work going through one
 * TableAdapterCore built from the table's schema. GetData returns the rows in a new table.
 * Update(table) saves a changed table through the adapter's commands. The long Update overload
 * runs the adapter's update command directly, with new and original values given one by one.
 * Connection is set first, as the importers do in the object initializer when they create this
 * adapter.
 */
using System;
using System.Data.OleDb;

namespace GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSetTableAdapters
{
    /// <summary>
    /// Fills and saves the tTestGeneral table of the version-4 file through its connection.
    /// </summary>
    public partial class tTestGeneralTableAdapter
    {
        /// <summary>
        /// Created once from the table's schema, and readonly, so every member of this adapter
        /// works with the same core, its data adapter and its connection.
        /// </summary>
        private readonly TableAdapterCore _core =
            new TableAdapterCore(ExportToGdDataSet.tTestGeneralDataTable.Schema);

        /// <summary>
        /// The core's data adapter; the long Update overload runs its UpdateCommand rather than
        /// building a command of its own.
        /// </summary>
        private OleDbDataAdapter Adapter
        {
            get { return _core.Adapter; }
        }

        /// <summary>
        /// Held only by the core; this adapter keeps no connection of its own.
        /// </summary>
        public OleDbConnection Connection
        {
            get { return _core.Connection; }
            set { _core.Connection = value; }
        }

        public virtual ExportToGdDataSet.tTestGeneralDataTable GetData()
        {
            // Rows read by an earlier call stay in their own table and are not refreshed by this
            // one.
            return _core.Fill(new ExportToGdDataSet.tTestGeneralDataTable());
        }

        public virtual int Update(ExportToGdDataSet.tTestGeneralDataTable dataTable)
        {
            // Saves each changed row according to its row state and returns the count saved; an
            // update or delete that affects no row raises DBConcurrencyException unless the
            // adapter is set to continue on errors.
            return Adapter.Update(dataTable);
        }

        /// <summary>
        /// Writes the given values into the row whose compared columns hold the original values.
        /// </summary>
        public virtual int Update(
            int? LabID, int? LabNum, double? Depth, DateTime? Date, string Aquifer, string CompresTypeStr,
            string ShiftTypeStr, bool Calc, double? W, double? WT, double? WR, double? G, double? G0,
            double? PSigPr, double? SigPr, double? SigN, double? Module, double? ModuleW, double? Emk,
            double? EmkW, double? C, double? FI, double? C_2, double? FI_2, double? PPP, double? Z, double? Y,
            double? H, double? GA_100, double? GA_80, double? GA_60, double? GA_40, double? GA_20,
            double? GA_10, double? GA_5, double? GA_2, double? GA_1, double? GA_05, double? GA_025,
            double? GA_01, double? GA_005, double? GA_001, double? GA_0005, double? GA_rest, double? GA_tg1,
            double? GA_tg2, double? GA_WG, string GA_Grading, double? DrySolidLimit, double? WaterSolidLimit,
            double? RcS, double? RcW, double? CaCO3, string RockSoilName, double? FG_Wtot, double? FG_Wm,
            double? FG_Ww, double? FG_Go, int? Type, double? GA_PGround_kf, double? GA_KFiltrPes,
            DateTime? Time, string Computer, string User, bool Deleted, DateTime? DbDelTime, int? Action,
            string Guid, string HoleGuid, double? GA_SandConsistenceFriable, double? GA_SandConsistenceSolid,
            double? GA_Cu, bool IsSetCompress, double? Kd, double? GS, double? IP, double? IL, double? N,
            double? SR, double? c16_Mineral, double? E, int? Geolog5ExportInfo, int? Original_LabID,
            int? Original_LabNum, double? Original_Depth, DateTime? Original_Date, string Original_Aquifer,
            string Original_CompresTypeStr, string Original_ShiftTypeStr, bool Original_Calc,
            double? Original_W, double? Original_WT, double? Original_WR, double? Original_G,
            double? Original_G0, double? Original_PSigPr, double? Original_SigPr, double? Original_SigN,
            double? Original_Module, double? Original_ModuleW, double? Original_Emk, double? Original_EmkW,
            double? Original_C, double? Original_FI, double? Original_C_2, double? Original_FI_2,
            double? Original_PPP, double? Original_Z, double? Original_Y, double? Original_H,
            double? Original_GA_100, double? Original_GA_80, double? Original_GA_60, double? Original_GA_40,
            double? Original_GA_20, double? Original_GA_10, double? Original_GA_5, double? Original_GA_2,
            double? Original_GA_1, double? Original_GA_05, double? Original_GA_025, double? Original_GA_01,
            double? Original_GA_005, double? Original_GA_001, double? Original_GA_0005,
            double? Original_GA_rest, double? Original_GA_tg1, double? Original_GA_tg2, double? Original_GA_WG,
            double? Original_DrySolidLimit, double? Original_WaterSolidLimit, double? Original_RcS,
            double? Original_RcW, double? Original_CaCO3, string Original_RockSoilName,
            double? Original_FG_Wtot, double? Original_FG_Wm, double? Original_FG_Ww, double? Original_FG_Go,
            int? Original_Type, double? Original_GA_PGround_kf, double? Original_GA_KFiltrPes,
            DateTime? Original_Time, string Original_Computer, string Original_User, bool Original_Deleted,
            DateTime? Original_DbDelTime, int? Original_Action, string Original_Guid, string Original_HoleGuid,
            double? Original_GA_SandConsistenceFriable, double? Original_GA_SandConsistenceSolid,
            double? Original_GA_Cu, bool Original_IsSetCompress, double? Original_Kd, double? Original_GS,
            double? Original_IP, double? Original_IL, double? Original_N, double? Original_SR,
            double? Original_c16_Mineral, double? Original_E, int? Original_Geolog5ExportInfo)
        {
            // Values reach the command's parameters by position only. First comes the new value of
            // each written column, then the original value of each compared column, both in the
            // schema's column order. GA_Grading has a new value but no original one, so the row is
            // matched without comparing it. Moving, adding or dropping an argument shifts every
            // later value onto the wrong parameter. Calc, Deleted and IsSetCompress and their
            // originals are plain bool, so a null cannot be passed for them.
            return _core.Execute(Adapter.UpdateCommand,
                LabID, LabNum, Depth, Date, Aquifer, CompresTypeStr, ShiftTypeStr, Calc, W, WT, WR, G, G0,
                PSigPr, SigPr, SigN, Module, ModuleW, Emk, EmkW, C, FI, C_2, FI_2, PPP, Z, Y, H, GA_100, GA_80,
                GA_60, GA_40, GA_20, GA_10, GA_5, GA_2, GA_1, GA_05, GA_025, GA_01, GA_005, GA_001, GA_0005,
                GA_rest, GA_tg1, GA_tg2, GA_WG, GA_Grading, DrySolidLimit, WaterSolidLimit, RcS, RcW, CaCO3,
                RockSoilName, FG_Wtot, FG_Wm, FG_Ww, FG_Go, Type, GA_PGround_kf, GA_KFiltrPes, Time, Computer,
                User, Deleted, DbDelTime, Action, Guid, HoleGuid, GA_SandConsistenceFriable,
                GA_SandConsistenceSolid, GA_Cu, IsSetCompress, Kd, GS, IP, IL, N, SR, c16_Mineral, E,
                Geolog5ExportInfo, Original_LabID, Original_LabNum, Original_Depth, Original_Date,
                Original_Aquifer, Original_CompresTypeStr, Original_ShiftTypeStr, Original_Calc, Original_W,
                Original_WT, Original_WR, Original_G, Original_G0, Original_PSigPr, Original_SigPr,
                Original_SigN, Original_Module, Original_ModuleW, Original_Emk, Original_EmkW, Original_C,
                Original_FI, Original_C_2, Original_FI_2, Original_PPP, Original_Z, Original_Y, Original_H,
                Original_GA_100, Original_GA_80, Original_GA_60, Original_GA_40, Original_GA_20, Original_GA_10,
                Original_GA_5, Original_GA_2, Original_GA_1, Original_GA_05, Original_GA_025, Original_GA_01,
                Original_GA_005, Original_GA_001, Original_GA_0005, Original_GA_rest, Original_GA_tg1,
                Original_GA_tg2, Original_GA_WG, Original_DrySolidLimit, Original_WaterSolidLimit, Original_RcS,
                Original_RcW, Original_CaCO3, Original_RockSoilName, Original_FG_Wtot, Original_FG_Wm,
                Original_FG_Ww, Original_FG_Go, Original_Type, Original_GA_PGround_kf, Original_GA_KFiltrPes,
                Original_Time, Original_Computer, Original_User, Original_Deleted, Original_DbDelTime,
                Original_Action, Original_Guid, Original_HoleGuid, Original_GA_SandConsistenceFriable,
                Original_GA_SandConsistenceSolid, Original_GA_Cu, Original_IsSetCompress, Original_Kd,
                Original_GS, Original_IP, Original_IL, Original_N, Original_SR, Original_c16_Mineral,
                Original_E, Original_Geolog5ExportInfo);
        }
    }
}
