/*
 * Exports calculated module results for every IGE and sounding point into the module-result table.
 * Construction deletes all stored rows in the database table and starts from an empty in-memory
 * table. OnSavingData then adds one row per module returned for each IGE and point pair. It sends
 * all of them through the table adapter in a single Update.
 */
using System.Data.OleDb;
using System.Diagnostics.CodeAnalysis;
using GeologVersion4Convertor.DataAdapters;
using static GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSet;
using GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSetTableAdapters;
using Sybedor.Iges;
using Sybedor.StatZnd.Calculations.Modules;
using Sybedor.StatZnd.Points;

namespace GeologVersion4Convertor.ExportToGdDataAdapters.StatZndModules
{
	[SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
	internal sealed class StatZndModuleCollectionDataAdapter : BaseCollectionDataAdapter<ModuleResult, tModuleResultRow, tModuleResultDataTable>
	{
		private readonly StatZndPointCollection _zndPointCollection;
		private readonly IgeCollection _igeCollection;

		private void ClearTable(OleDbConnection connection)
		{
			// The connection is opened only if it was closed, and is closed again afterwards, so a
			// caller's open connection stays open.
			var connState = connection.State == System.Data.ConnectionState.Open;
			if (!connState)
				connection.Open();
			var cmd = connection.CreateCommand();
			// This deletes every row of the table named by Table.TableName, so Table must be
			// assigned before this runs.
			cmd.CommandText = string.Format(@"DELETE FROM {0}", Table.TableName);
			cmd.ExecuteNonQuery();
			if (!connState)
				connection.Close();
		}

		protected override void OnSavingData()
		{
			foreach (var ige in _igeCollection)
			{
				foreach (var znd in _zndPointCollection)
				{
					var moduleColl = znd.GetModulesByIge(ige);

					foreach (var item in moduleColl)
					{
						var dataRow = Table.NewtModuleResultRow();
						StatZndModuleDataAdapter.SaveData(dataRow, item, ige.Name, znd.Name);
						Table.Rows.Add(dataRow);
					}
				}
			}
			
			// A single Update inserts all the rows added above. With no module results, there is
			// nothing to insert.
			TableAdapter.Update(Table);
		}

		public StatZndModuleCollectionDataAdapter(StatZndPointCollection zndPointCollection, IgeCollection igeCollection, OleDbConnection connection)
			: base(null)
		{
			_zndPointCollection = zndPointCollection;
			_igeCollection = igeCollection;
			TableAdapter = new tModuleResultTableAdapter { Connection = connection };
			Table = new tModuleResultDataTable();
			// This must come last because ClearTable reads Table.TableName.
			ClearTable(connection);
		}
	}
}
