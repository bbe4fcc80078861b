using System.Collections.Generic;
using System.Data.OleDb;
using CommonModel;
using GeologVersion4Convertor.DataAdapters;
using static GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSet;
using GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSetTableAdapters;
using GeologVersion4Convertor.ExportToGdDataAdapters.ProbeDa.ObjectDa;
using Sybedor.Probes;

namespace GeologVersion4Convertor.ExportToGdDataAdapters.ProbeDa
{
	/// <summary>
	/// Exports soil or water probes to the test table, over the rows already in the file; each
	/// probe is written by the given probe data adapter.
	/// </summary>
	internal sealed class ProbeExportCollectionDataAdapter<TItem> :
		SaveCollectionDataAdapter<TItem, tTestGeneralRow, tTestGeneralDataTable>
		where TItem : SyncObject, IBaseProbeProperties
	{
		private readonly BaseProbeExportDataAdapter<TItem> _dataAdapter;

		public ProbeExportCollectionDataAdapter(IEnumerable<TItem> probeColl, OleDbConnection connection,
					BaseProbeExportDataAdapter<TItem> dataAdapter)
			: base(probeColl)
		{
			_dataAdapter = dataAdapter;
			TableAdapter = new tTestGeneralTableAdapter { Connection = connection };
			Table = TableAdapter.GetData();
		}

		protected override SyncObjecExportDataAdapter<tTestGeneralRow, TItem> CreateDataAdapter()
		{
			return _dataAdapter;
		}

		protected override tTestGeneralRow CreateNewRow()
		{
			return Table.NewtTestGeneralRow();
		}
	}
}
