/*
 * Binds a collection of static sounding points to the probe table. The constructor connects a
 * table adapter to the given connection and loads the table's current rows. CreateDataAdapter
 * supplies a per-point mapper built from the shared IGE list, hole collection and program
 * description. CreateNewRow supplies blank rows of this same table.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using GeologVersion4Convertor.DataAdapters;
using static GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSet;
using GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSetTableAdapters;
using Sybedor.Holes;
using Sybedor.Iges;
using Sybedor.StatZnd.Points;

namespace GeologVersion4Convertor.ExportToGdDataAdapters.StatZndHoleDa
{
	internal sealed class StatZndHoleExportCollectionDataAdapter :
		SaveCollectionDataAdapter<StatZndPoint, tProbeRow, tProbeDataTable>
	{
		private readonly ICollection<Ige> _igeColl;
		private readonly HoleCollection _holeColl;
		private readonly string _progDescription;

		public StatZndHoleExportCollectionDataAdapter(StatZndPointCollection zndColl, OleDbConnection connection,
					ICollection<Ige> igeColl, HoleCollection holeColl, string progDescription)
			: base(zndColl)
		{
			_igeColl = igeColl;
			_holeColl = holeColl;
			_progDescription = progDescription;
			TableAdapter = new tProbeTableAdapter { Connection = connection };
			// The table is filled from the database at construction, so rows already stored are in
			// memory before anything is saved.
			Table = TableAdapter.GetData();
		}

		protected override SyncObjecExportDataAdapter<tProbeRow, StatZndPoint> CreateDataAdapter()
		{
			return new StatZndHoleExportDataAdapter(_igeColl, _holeColl, _progDescription);
		}

		protected override tProbeRow CreateNewRow()
		{
			return Table.NewtProbeRow();
		}
	}
}
