/*
 * Points the tIGE table adapter at the given connection and loads the rows already in the file. It
 * then gives the base class an IgeExportDataAdapter for each item and new tIGE rows.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using GeologVersion4Convertor.DataAdapters;
using static GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSet;
using GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSetTableAdapters;
using Sybedor.Iges;

namespace GeologVersion4Convertor.ExportToGdDataAdapters.IgeDa
{
	/// <summary>
	/// Exports the elements to the IGE table, over the rows already in the file.
	/// </summary>
	internal sealed class IgeExportCollectionDataAdapter : SaveCollectionDataAdapter<Ige, tIGERow, tIGEDataTable>
	{
		private readonly string _progDescription;

		public IgeExportCollectionDataAdapter(IEnumerable<Ige> igeColl, OleDbConnection connection, string progDescription)
			: base(igeColl)
		{
			_progDescription = progDescription;
			// The connection has to be set before GetData, because GetData runs its select on that
			// connection.
			TableAdapter = new tIGETableAdapter { Connection = connection };
			Table = TableAdapter.GetData();
		}

		protected override SyncObjecExportDataAdapter<tIGERow, Ige> CreateDataAdapter()
		{
			// Each call returns a new adapter carrying the program description.
			return new IgeExportDataAdapter(_progDescription);
		}

		protected override tIGERow CreateNewRow()
		{
			return Table.NewtIGERow();
		}
	}
}
