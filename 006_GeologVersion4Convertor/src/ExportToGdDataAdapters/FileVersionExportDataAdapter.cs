/*
 * Reads and writes the exported project's key and description on the first row of the file-version
 * table, using a table adapter bound to the caller's connection. Both methods look only at that
 * first row, and any other rows are ignored.
 */
using System.Data.OleDb;
using System.Linq;
using GeologVersion4Convertor.DataAdapters;
using GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSetTableAdapters;

namespace GeologVersion4Convertor.ExportToGdDataAdapters
{
	internal static class FileVersionExportDataAdapter
	{
		public static void GetExportedProjectInfo(OleDbConnection connection, out System.Guid key, out string description)
		{
			// These are the defaults returned when the table holds no rows: an empty Guid and a
			// null description.
			key = System.Guid.Empty;
			description = null;
			using (var adapter = new tFileVersionTableAdapter { Connection = connection })
			{
				var row = adapter.GetData().FirstOrDefault();
				if (row != null)
				{
					key = DaHelper.GetGuidFromString(row.Geolog5ProjectGuid);
					description = row.Geolog5ProjectDescription;
				}
			}
		}

		public static void SetExportedProjectInfo(OleDbConnection connection, System.Guid key, string description)
		{
			using (var adapter = new tFileVersionTableAdapter {Connection = connection})
			{
				var row = adapter.GetData().FirstOrDefault();
				// An empty table is not given a new row, so the key and description go unstored
				// and the call just returns.
				if (row == null) return;

				row.Geolog5ProjectGuid = DaHelper.GetStringGuid(key);
				row.Geolog5ProjectDescription = description;
				adapter.Update(row);
			}
		}
	}
}
