/*
 * Fills a probe passport report with compression and shift test data on top of what the base
 * collector supplies. InitDataSets registers seven named lists: one for compression and one for
 * each of the six shift tests. InitParams first runs the base parameter setup. It then adds
 * display formats for C and Fi and, for every shift test found on the probe, its three C values,
 * three Fi values and device name. A per-test Exist flag marks which tests have data. The
 * constructor only forwards its arguments to the base class.
 */
using Common.Extensions;
using Sybedor.Experiments.Mechanical.Compression;
using Sybedor.Experiments.Mechanical.Shift;
using Sybedor.Experiments.Mechanical.Shrink;
using Sybedor.Experiments.Swelling.LoadSwell;
using Sybedor.Models;
using Sybedor.Probes;
using System;

namespace Reports.Models.ProbePassport
{
    public sealed class ProbePassportReportUniversalCollector : BaseProbePassportReportCollector
    {
        /// <summary>
        /// Registers seven lists, each under its own name, in a fixed order: compression first,
        /// then the Kp, Kv, Kzv, Np, Nv and Nzv shift lists, each built by its matching
        /// Create...InfoList call.
        /// </summary>
        protected override void InitDataSets()
        {
            AddDataSet("CompressDataSet", CreateCompressInfoList());
            AddDataSet("ShiftKpDataSet", CreateShiftKpInfoList());
            AddDataSet("ShiftKvDataSet", CreateShiftKvInfoList());
            AddDataSet("ShiftKzvDataSet", CreateShiftKzvInfoList());
            AddDataSet("ShiftNpDataSet", CreateShiftNpInfoList());
            AddDataSet("ShiftNvDataSet", CreateShiftNvInfoList());
            AddDataSet("ShiftNzvDataSet", CreateShiftNzvInfoList());
        }

        protected override void InitParams()
        {
            // Runs the base parameter setup before the shift-specific entries below are added.
            base.InitParams();

            // The Exist flags are passed as the strings "True" and "False", not as bool values,
            // unlike flags such as CanConvertDepth in the swelling and shrinkage collector, which
            // are passed as bool.
            const string TRUE = "True";
            const string FALSE = "False";

            // These two format keys are added whether or not any shift test exists, so a format is
            // present even when every Exist flag is "False".
            AddParam("FormatShiftC", GetParamFormat(Common.Data.SoilProbeParams.ShiftC));
            AddParam("FormatShiftFi", GetParamFormat(Common.Data.SoilProbeParams.ShiftFi));

            // When a Kp test exists, its six values go in as C1 to C3 and Fi1 to Fi3 read through
            // .Value, a null device name becomes an empty string, and ShiftKpExist is "True".
            // Otherwise only ShiftKpExist is added, as "False", and no value keys exist for that
            // test. The five blocks below follow the same pattern for Kv, Kzv, Np, Nv and Nzv,
            // each under its own key prefix.
            if (Probe.ShiftKp != null)
            {
                AddParam("ShiftKpC1", Probe.ShiftKp.C1.Value);
                AddParam("ShiftKpC2", Probe.ShiftKp.C2.Value);
                AddParam("ShiftKpC3", Probe.ShiftKp.C3.Value);
                AddParam("ShiftKpFi1", Probe.ShiftKp.Fi1.Value);
                AddParam("ShiftKpFi2", Probe.ShiftKp.Fi2.Value);
                AddParam("ShiftKpFi3", Probe.ShiftKp.Fi3.Value);
                AddParam("ShiftKpDeviceName", Probe.ShiftKp.DeviceName ?? "");
                AddParam("ShiftKpExist", TRUE);
            }
            else
            {
                AddParam("ShiftKpExist", FALSE);
            }

            if (Probe.ShiftKv != null)
            {
                AddParam("ShiftKvC1", Probe.ShiftKv.C1.Value);
                AddParam("ShiftKvC2", Probe.ShiftKv.C2.Value);
                AddParam("ShiftKvC3", Probe.ShiftKv.C3.Value);
                AddParam("ShiftKvFi1", Probe.ShiftKv.Fi1.Value);
                AddParam("ShiftKvFi2", Probe.ShiftKv.Fi2.Value);
                AddParam("ShiftKvFi3", Probe.ShiftKv.Fi3.Value);
                AddParam("ShiftKvDeviceName", Probe.ShiftKv.DeviceName ?? "");
                AddParam("ShiftKvExist", TRUE);
            }
            else
            {
                AddParam("ShiftKvExist", FALSE);
            }

            if (Probe.ShiftKzv != null)
            {
                AddParam("ShiftKzvC1", Probe.ShiftKzv.C1.Value);
                AddParam("ShiftKzvC2", Probe.ShiftKzv.C2.Value);
                AddParam("ShiftKzvC3", Probe.ShiftKzv.C3.Value);
                AddParam("ShiftKzvFi1", Probe.ShiftKzv.Fi1.Value);
                AddParam("ShiftKzvFi2", Probe.ShiftKzv.Fi2.Value);
                AddParam("ShiftKzvFi3", Probe.ShiftKzv.Fi3.Value);
                AddParam("ShiftKzvDeviceName", Probe.ShiftKzv.DeviceName ?? "");
                AddParam("ShiftKzvExist", TRUE);
            }
            else
            {
                AddParam("ShiftKzvExist", FALSE);
            }

            if (Probe.ShiftNp != null)
            {
                AddParam("ShiftNpC1", Probe.ShiftNp.C1.Value);
                AddParam("ShiftNpC2", Probe.ShiftNp.C2.Value);
                AddParam("ShiftNpC3", Probe.ShiftNp.C3.Value);
                AddParam("ShiftNpFi1", Probe.ShiftNp.Fi1.Value);
                AddParam("ShiftNpFi2", Probe.ShiftNp.Fi2.Value);
                AddParam("ShiftNpFi3", Probe.ShiftNp.Fi3.Value);
                AddParam("ShiftNpDeviceName", Probe.ShiftNp.DeviceName ?? "");
                AddParam("ShiftNpExist", TRUE);
            }
            else
            {
                AddParam("ShiftNpExist", FALSE);
            }

            if (Probe.ShiftNv != null)
            {
                AddParam("ShiftNvC1", Probe.ShiftNv.C1.Value);
                AddParam("ShiftNvC2", Probe.ShiftNv.C2.Value);
                AddParam("ShiftNvC3", Probe.ShiftNv.C3.Value);
                AddParam("ShiftNvFi1", Probe.ShiftNv.Fi1.Value);
                AddParam("ShiftNvFi2", Probe.ShiftNv.Fi2.Value);
                AddParam("ShiftNvFi3", Probe.ShiftNv.Fi3.Value);
                AddParam("ShiftNvDeviceName", Probe.ShiftNv.DeviceName ?? "");
                AddParam("ShiftNvExist", TRUE);
            }
            else
            {
                AddParam("ShiftNvExist", FALSE);
            }

            if (Probe.ShiftNzv != null)
            {
                AddParam("ShiftNzvC1", Probe.ShiftNzv.C1.Value);
                AddParam("ShiftNzvC2", Probe.ShiftNzv.C2.Value);
                AddParam("ShiftNzvC3", Probe.ShiftNzv.C3.Value);
                AddParam("ShiftNzvFi1", Probe.ShiftNzv.Fi1.Value);
                AddParam("ShiftNzvFi2", Probe.ShiftNzv.Fi2.Value);
                AddParam("ShiftNzvFi3", Probe.ShiftNzv.Fi3.Value);
                AddParam("ShiftNzvDeviceName", Probe.ShiftNzv.DeviceName ?? "");
                AddParam("ShiftNzvExist", TRUE);
            }
            else
            {
                AddParam("ShiftNzvExist", FALSE);
            }
        }

        /// <summary>
        /// Passes every argument unchanged to the base constructor; this class keeps no fields of
        /// its own.
        /// </summary>
        public ProbePassportReportUniversalCollector(
            ProjectData projectData,
            TemplatesReports templateReports,
            string projectName,
            string projectDescription,
            SoilProbe probe,
            CompressDataForChart chartData,
            TemplatesReports template,
            Func<Common.Data.SoilProbeParams, int> getSoilProbeParamPrecision) :
            base(projectData, templateReports, projectName, projectDescription, probe, chartData, template, getSoilProbeParamPrecision)
        {
        }
    }
}
