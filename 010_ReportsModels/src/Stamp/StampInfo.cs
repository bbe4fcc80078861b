/*
 * Plain data holder for one stamp row: a pressure value with its shift, step shift, chart shift
 * and stabilization time.
 */
using Common.Utils;
using Sybedor.Models;
using JetBrains.Annotations;

namespace Reports.Models.Stamp
{
	[UsedByReports]
	internal sealed class StampInfo
	{
		public double Pressure { get; set; }
		public double Shift { get; set; }
		public double StepShift { get; set; }
		public double ShiftForChart { get; set; }
		public double StabilizationTime { get; set; }
	}
}
