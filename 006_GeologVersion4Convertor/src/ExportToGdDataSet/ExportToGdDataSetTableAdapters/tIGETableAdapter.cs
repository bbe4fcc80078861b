/*
 * Writes one row of the tIGE data table to the database through an OleDb insert command, inside a
 * table adapter that also serves the program's generic ITableAdapter contract for that table.
 * Insert takes every column as its own argument and copies each one into the insert command's
 * parameter collection by fixed position. A null reference or an empty nullable becomes DBNull. It
 * then runs the command once. The command's connection is shared state: Insert opens it only when
 * it is not already open, and closes it afterwards only if it had been closed, so a caller can
 * hold one connection open across many inserts or let each call manage it.
 */
namespace GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSetTableAdapters
{
    using GeologVersion4Convertor.DataAdapters;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Data;
    using System.Data.OleDb;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    
    
    public partial class tIGETableAdapter : global::System.ComponentModel.Component, ITableAdapter<ExportToGdDataSet.tIGEDataTable> {
        
        /// <summary>
        /// Inserts one row and returns the affected-row count reported by ExecuteNonQuery, which is
        /// 1 when a single row goes in. The arguments map to parameters 0 through 54 in declaration
        /// order. The 55 arguments, the insert command's parameters and its command text must
        /// therefore stay in the same order, and adding or moving a column means changing all three
        /// together. The attributes mark this as the default insert method for design-time data
        /// binding and keep the debugger from stepping into it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string IGE, string GroundClassify, string Shift, string Desc, System.Nullable<System.DateTime> Time, string Computer, string User, System.Nullable<int> Deleted, System.Nullable<System.DateTime> DbDelTime, string Guid, System.Nullable<int> Action, string NormXMLParams, System.Nullable<int> DeformType, string HardnessEstimateXMLParams, System.Nullable<int> Vubormk, System.Nullable<double> mk, System.Nullable<int> RoundGrunt, byte[] History, string GroundCategory, string Consistence, System.Nullable<int> SortIdx, string Hatch_PatternName, System.Nullable<double> Hatch_Scale, System.Nullable<double> Hatch_Ange, string Krap_PatternName, System.Nullable<double> Krap_Scale, System.Nullable<double> Krap_Size, System.Nullable<double> Krap_Ange, System.Nullable<int> Color, string Layer, System.Nullable<int> bDrawBorders, System.Nullable<int> bIsFrozen, System.Nullable<int> bIsRocky, System.Nullable<int> Puchin, string StartShifr, string SubsoilingCategory, string ZndType, string class_obj, System.Nullable<double> R0, bool R0Manually, string SwellingDeformStr, bool SwellingDeformManually, bool NotUseIntoCodifier, System.Nullable<int> Locked, string Age, System.Nullable<int> Krap_Color, System.Nullable<int> bIsPeat, System.Nullable<double> Mk_stamp, System.Nullable<double> Ek_stamp, System.Nullable<double> Emk_stamp, System.Nullable<double> MkW_stamp, System.Nullable<double> EkW_stamp, System.Nullable<double> EmkW_stamp, string StampIGEName, System.Nullable<int> Geolog5ExportInfo) {
            // IGE is required: a null value raises ArgumentNullException before any parameter is
            // set, so nothing reaches the database. An empty string is not null and is passed
            // through unchanged.
            if ((IGE == null)) {
                throw new global::System.ArgumentNullException("IGE");
            }
            else {
                // Parameters are addressed by index, not by name, because OleDb matches parameters
                // by position. Index 0 must therefore be the first placeholder in the insert
                // command.
                this.Adapter.InsertCommand.Parameters[0].Value = ((string)(IGE));
            }
            // Optional text columns all follow this pattern: null becomes DBNull.Value, which is
            // how ADO.NET sends SQL NULL. Any string, including an empty one, is written as given.
            if ((GroundClassify == null)) {
                this.Adapter.InsertCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[1].Value = ((string)(GroundClassify));
            }
            if ((Shift == null)) {
                this.Adapter.InsertCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = ((string)(Shift));
            }
            if ((Desc == null)) {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = ((string)(Desc));
            }
            // Nullable value arguments use the opposite test: HasValue writes the unwrapped value,
            // otherwise DBNull. For example, Time = null stores NULL through parameter 4, while a
            // set Time stores that DateTime.
            if ((Time.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[4].Value = ((System.DateTime)(Time.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((Computer == null)) {
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = ((string)(Computer));
            }
            if ((User == null)) {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = ((string)(User));
            }
            if ((Deleted.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[7].Value = ((int)(Deleted.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            if ((DbDelTime.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[8].Value = ((System.DateTime)(DbDelTime.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            // Guid is the second required argument, a string rather than a System.Guid. It is
            // checked only after parameters 0 to 8 have been filled, so a null Guid throws
            // ArgumentNullException with those earlier values still on the insert command. A later
            // call that gets that far overwrites them.
            if ((Guid == null)) {
                throw new global::System.ArgumentNullException("Guid");
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = ((string)(Guid));
            }
            if ((Action.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[10].Value = ((int)(Action.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((NormXMLParams == null)) {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = ((string)(NormXMLParams));
            }
            if ((DeformType.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[12].Value = ((int)(DeformType.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((HardnessEstimateXMLParams == null)) {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = ((string)(HardnessEstimateXMLParams));
            }
            if ((Vubormk.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[14].Value = ((int)(Vubormk.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            // Double columns such as mk are written as the unwrapped double. A value of 0.0 is a
            // real value and is stored as 0, not as NULL.
            if ((mk.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[15].Value = ((double)(mk.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((RoundGrunt.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[16].Value = ((int)(RoundGrunt.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            // History is a byte array. A null array becomes DBNull, while a zero-length array is
            // written as an empty binary value. The array itself is placed in the parameter
            // without any conversion.
            if ((History == null)) {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = ((byte[])(History));
            }
            if ((GroundCategory == null)) {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = ((string)(GroundCategory));
            }
            if ((Consistence == null)) {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = ((string)(Consistence));
            }
            if ((SortIdx.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[20].Value = ((int)(SortIdx.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((Hatch_PatternName == null)) {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = ((string)(Hatch_PatternName));
            }
            if ((Hatch_Scale.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[22].Value = ((double)(Hatch_Scale.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((Hatch_Ange.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[23].Value = ((double)(Hatch_Ange.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((Krap_PatternName == null)) {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = ((string)(Krap_PatternName));
            }
            if ((Krap_Scale.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[25].Value = ((double)(Krap_Scale.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((Krap_Size.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[26].Value = ((double)(Krap_Size.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((Krap_Ange.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[27].Value = ((double)(Krap_Ange.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((Color.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[28].Value = ((int)(Color.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            if ((Layer == null)) {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = ((string)(Layer));
            }
            // bDrawBorders, bIsFrozen, bIsRocky and, further on, bIsPeat are nullable integers
            // rather than bool. Any int value is therefore accepted and written as given, and null
            // gives NULL.
            if ((bDrawBorders.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[30].Value = ((int)(bDrawBorders.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((bIsFrozen.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[31].Value = ((int)(bIsFrozen.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((bIsRocky.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[32].Value = ((int)(bIsRocky.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((Puchin.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[33].Value = ((int)(Puchin.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((StartShifr == null)) {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = ((string)(StartShifr));
            }
            if ((SubsoilingCategory == null)) {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = ((string)(SubsoilingCategory));
            }
            if ((ZndType == null)) {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = ((string)(ZndType));
            }
            if ((class_obj == null)) {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = ((string)(class_obj));
            }
            if ((R0.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[38].Value = ((double)(R0.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            // R0Manually is a plain bool, so this parameter never receives DBNull: false is
            // written as false. It sits at index 39 between the nullable R0 and SwellingDeformStr,
            // following argument order rather than grouping by type.
            this.Adapter.InsertCommand.Parameters[39].Value = ((bool)(R0Manually));
            if ((SwellingDeformStr == null)) {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = ((string)(SwellingDeformStr));
            }
            // SwellingDeformManually and NotUseIntoCodifier are also non-nullable bools written
            // directly. Together with R0Manually and the required strings IGE and Guid, they are
            // the only parameters with no DBNull branch.
            this.Adapter.InsertCommand.Parameters[41].Value = ((bool)(SwellingDeformManually));
            this.Adapter.InsertCommand.Parameters[42].Value = ((bool)(NotUseIntoCodifier));
            if ((Locked.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[43].Value = ((int)(Locked.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            if ((Age == null)) {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = ((string)(Age));
            }
            if ((Krap_Color.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[45].Value = ((int)(Krap_Color.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            if ((bIsPeat.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[46].Value = ((int)(bIsPeat.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            if ((Mk_stamp.HasValue == true)) {
                // The six stamp values at indices 47 to 52 follow the nullable double rule, each
                // checked on its own, so any mix of set and unset values is allowed.
                this.Adapter.InsertCommand.Parameters[47].Value = ((double)(Mk_stamp.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            if ((Ek_stamp.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[48].Value = ((double)(Ek_stamp.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            if ((Emk_stamp.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[49].Value = ((double)(Emk_stamp.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            if ((MkW_stamp.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[50].Value = ((double)(MkW_stamp.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            if ((EkW_stamp.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[51].Value = ((double)(EkW_stamp.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            if ((EmkW_stamp.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[52].Value = ((double)(EmkW_stamp.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            if ((StampIGEName == null)) {
                this.Adapter.InsertCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[53].Value = ((string)(StampIGEName));
            }
            // Geolog5ExportInfo at index 54 is the last parameter. The insert command's collection
            // needs at least 55 entries, or the indexer throws before the command runs.
            if ((Geolog5ExportInfo.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[54].Value = ((int)(Geolog5ExportInfo.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            // The state is captured before any opening so that the finally block can restore it. A
            // caller that already opened the connection, for example to run many inserts in a row,
            // keeps it open afterwards.
            ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            // ConnectionState is a flags enum, so this test masks out the Open bit. A connection
            // that reports Open together with another flag, such as Executing or Fetching, counts
            // as open and is not opened again.
            if (((this.Adapter.InsertCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            try {
                // ExecuteNonQuery runs the insert once with the values just set, and its row count
                // is returned unchanged. If the database rejects the row, the exception propagates
                // to the caller after the finally block has run.
                int returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                // Only a connection that was exactly Closed before the call is closed here,
                // whether the insert succeeded or threw. A connection the caller had open stays
                // open, and closing it remains the caller's job.
                if ((previousConnectionState == ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
        }
    }
}
