using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Linq;
using CommonModel;
using CommonModel.SyncCollection;
using Sybedor;

namespace GeologVersion4Convertor
{
    /// <summary>
    /// Reads the laboratory's tares of a version-4 laboratory file: one table a kind, named after
    /// it ("t" and the kind), each row a tare by its Name with its values in columns named as the
    /// tare's values are (tBuksa: Weight; tRing: Weight, Diameter, Height; tDynamometer:
    /// Correction; tAreometer: MeniskCorrection, ZeroCorrection, DispergatorCorrection;
    /// tPycnometer: Weight, WeightWithWater, TarTemperature; tFeColorimeter: ProbeVolume).
    /// </summary>
    public sealed class LaboratoryV4TaresDataAdapter : OldDbFormatDataAdapter
    {
        public LaboratoryV4TaresDataAdapter(GeoLabModel model) : base(model) { }

        protected override void LoadData(OleDbConnection connection)
        {
            var devices = Model.SharedData.LabDevicesManager;
            Load(connection, devices.BuksaTareColl, "tBuksa", (t, v) => t.Weight = v("Weight"), "Weight");
            Load(connection, devices.RingTareColl, "tRing", (t, v) =>
            {
                t.Weight = v("Weight");
                t.Diameter = v("Diameter");
                t.Height = v("Height");
            }, "Weight", "Diameter", "Height");
            Load(connection, devices.DynamometerTareColl, "tDynamometer", (t, v) => t.Correction = v("Correction") ?? 0, "Correction");
            Load(connection, devices.AreometerTareColl, "tAreometer", (t, v) =>
            {
                t.MeniskCorrection = v("MeniskCorrection") ?? 0;
                t.ZeroCorrection = v("ZeroCorrection") ?? 0;
                t.DispergatorCorrection = v("DispergatorCorrection") ?? 0;
            }, "MeniskCorrection", "ZeroCorrection", "DispergatorCorrection");
            Load(connection, devices.PycnometerTareColl, "tPycnometer", (t, v) =>
            {
                t.Weight = v("Weight");
                t.WeightWithWater = v("WeightWithWater") ?? 0;
                t.TarTemperature = v("TarTemperature") ?? 0;
            }, "Weight", "WeightWithWater", "TarTemperature");
            Load(connection, devices.FeColorimeterTareColl, "tFeColorimeter", (t, v) => t.ProbeVolume = v("ProbeVolume") ?? 0, "ProbeVolume");
        }

        /// <summary>
        /// Adds a tare for each row of the table; setValues gets a reader of the row's values (null
        /// for an empty cell).
        /// </summary>
        private void Load<T>(OleDbConnection connection, SyncCollection<T> collection, string table,
            Action<T, Func<string, double?>> setValues, params string[] columns) where T : SyncObject, INamedObject, new()
        {
            foreach (DataRow row in ReadTable(connection, table, new[] { "Name" }.Concat(columns).ToArray()).Rows)
            {
                var tare = new T { Name = row["Name"] as string };
                setValues(tare, column => row.IsNull(column) ? (double?)null : Convert.ToDouble(row[column], CultureInfo.InvariantCulture));
                ImportHelper.AddObjectToCollection(collection, tare);
            }
        }
    }
}
