/*
 * Writes one static sounding point into a probe row: sync metadata, name and settlement fields,
 * optional coordinates, and the layers and sounding measures serialized by other adapters using
 * the IGE collection.
 */
using System.Collections.Generic;
using GeologVersion4Convertor.DataAdapters;
using GeologVersion4Convertor.DataAdapters.XmlDataAdapters;
using GeologVersion4Convertor.DataAdapters.XmlDataAdapters.Layers.CameralLayers;
using static GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSet;
using Sybedor.Holes;
using Sybedor.Iges;
using Sybedor.StatZnd.Points;

namespace GeologVersion4Convertor.ExportToGdDataAdapters.StatZndHoleDa
{
	internal sealed class StatZndHoleExportDataAdapter :
		SyncObjecExportDataAdapter<tProbeRow, StatZndPoint>
	{
		private readonly ICollection<Ige> _igeColl;
		private readonly HoleCollection _holeColl;

		public StatZndHoleExportDataAdapter(ICollection<Ige> igeColl, HoleCollection holeColl, string progDescription)
			: base(progDescription)
		{
			_igeColl = igeColl;
			_holeColl = holeColl;
		}

		public override void SaveData(tProbeRow dataRow, StatZndPoint item)
		{
			SaveSyncData(dataRow, item);
			dataRow.Name = item.Name;
			// The hole link is written only if the referenced hole exists in the hole collection.
			// Otherwise GeoHGuid is null, so a reference to an unknown hole is never exported.
			dataRow.GeoHGuid = _holeColl.Find(item.GeoHoleGuid) == null ? null : DaHelper.GetStringGuid(item.GeoHoleGuid);
			dataRow.Sub = item.Subsidence;
			dataRow.SubType = (short) item.SubsidenceType;
			dataRow.Place = item.Sidedness;
			// A missing date is stored as DateTime's default value.
			dataRow.DrillStart = item.Date.GetValueOrDefault();
			dataRow.Organization = item.Organization;
			// Coordinates are written when either the local or the WGS84 set is defined. If
			// neither is defined, the column is not assigned.
			if (item.Coordinates.AreDefined || item.WGS84Coordinates.AreDefined)
			{
				dataRow.Coordinates = CoordinatesDataAdapter.SaveData(item.Coordinates, item.UserInfo, item.WGS84Coordinates);
			}
			dataRow.HorizontLayers = CameralLayersDataAdapter.SaveData(item.Layers, item.UserInfo, _igeColl);
			dataRow.ZndMeasures = ZndMeasuresDataAdapter.SaveData(item, _igeColl);
		}
	}
}
