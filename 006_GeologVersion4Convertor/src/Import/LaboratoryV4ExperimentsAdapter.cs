using System;
using System.Data.OleDb;
using System.Linq;
using CommonModel;
using GeologVersion4Convertor.DataAdapters;
using GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSetTableAdapters;
using Sybedor;
using Sybedor.Experiments;
using Sybedor.Experiments.Organical.Das;
using Sybedor.Experiments.Organical.Ddp;
using Sybedor.Experiments.Organical.Humus;
using Sybedor.Experiments.Organical.Ir;
using Sybedor.Experiments.Physical.Pr;
using Sybedor.Experiments.Physical.Ps;
using Sybedor.Experiments.Physical.W;
using Sybedor.Experiments.Physical.Wl;
using Sybedor.Experiments.Physical.Wp;
using Sybedor.Probes;
using static GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSet;

namespace GeologVersion4Convertor
{
    /// <summary>
    /// Reads the probes and their test results of a version-4 file's test table (tTestGeneral).
    /// </summary>
    public class LaboratoryV4ExperimentsAdapter : OldDbFormatDataAdapter
    {
        public LaboratoryV4ExperimentsAdapter(GeoLabModel model) : base(model) { }

        /// <summary>
        /// Each live row becomes a probe of the model's hole that it names: type 1 a water probe, 2
        /// a soil probe, 3 a broken soil probe; a row whose hole the model lacks is passed over.
        /// The probe is named by its laboratory number and keeps the row's key.
        /// </summary>
        protected override void LoadData(OleDbConnection connection)
        {
            var data = Model.ProjectData;
            using (var adapter = new tTestGeneralTableAdapter { Connection = connection })
            {
                foreach (var row in adapter.GetData().Where(r => !r.IsDeleted))
                {
                    var holeGuid = DaHelper.GetGuidFromString(row.HoleGuid);
                    if (data.HoleCol.Find(holeGuid) == null) continue;
                    if (row.Type == 1)
                    {
                        var water = SetProbeData(new WaterProbe { Depth = row.Depth }, row);
                        ImportHelper.AddWaterProbeToCollection(data, water, holeGuid);
                    }
                    else if (row.Type == 2 || row.Type == 3)
                    {
                        var soil = SetProbeData(new SoilProbe { Broken = row.Type == 3, RockSoilType = row.RockSoilName }, row);
                        soil.Depth.To = row.Depth;
                        // Only a probe added as new takes the file's tests; a kept one stays as it is.
                        if (ImportHelper.AddSoilProbeToCollection(data, soil, holeGuid) == soil)
                            SetTests(soil, row);
                    }
                }
            }
        }

        private static T SetProbeData<T>(T probe, tTestGeneralRow row) where T : SyncObject, IBaseProbeProperties
        {
            probe.Guid = DaHelper.GetGuidFromString(row.Guid);
            probe.Name = row.IsNull("LabID") ? null : row.LabID.ToString();
            probe.ExtractDate = row.IsNull("Date") ? (DateTime?)null : row.Date;
            return probe;
        }

        /// <summary>
        /// The measured results that the row holds in the columns the export writes them to.
        /// </summary>
        private static void SetTests(SoilProbe probe, tTestGeneralRow row)
        {
            probe.WExp = CreateTest<WExperiment>(row.W);
            probe.Wl = CreateTest<WlExperiment>(row.WT);
            probe.Wp = CreateTest<WpExperiment>(row.WR);
            probe.Pr = CreateTest<PrExperiment>(row.G0);
            probe.PsExperiment = CreateTest<PsExperiment>(row.G);
            probe.Ir = CreateTest<IrExperiment>(row.PPP);
            probe.Das = CreateTest<DasExperiment>(row.Z);
            probe.Ddp = CreateTest<DdpExperiment>(row.Y);
            probe.Humus = CreateTest<HumusExperiment>(row.H);
        }

        /// <summary>
        /// A test with the value typed in; the file holds 0 (or nothing) for a test not made.
        /// </summary>
        private static T CreateTest<T>(double value) where T : SyncObject, ISimpleExperimentResult, new()
        {
            if (value == 0) return null;
            var test = ExperimentsCreator.CreateExperiment<T>(true);
            test.Result.Value = value;
            return test;
        }
    }
}
