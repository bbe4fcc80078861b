/*
 * Mutable record of one module calculation: owning point and IGE, depth range, inputs Qc and Fc,
 * and derived values, which stay null where the soil type supplies none.
 */
using System;

namespace Sybedor.StatZnd.Calculations.Modules
{
	public sealed class ModuleResult
	{
		public ModuleResult(Guid zndPointGuid)
		{
			ZndPointGuid = zndPointGuid;
		}

		public Guid IgeGuid { get; set; }

		public string IgeName { get; set; }

		public Guid ZndPointGuid { get; private set; }

		public double FromDepth { get; set; }
		public double Depth { get; set; }
		public double? Qc { get; set; }
		public double? Fc { get; set; }
		public double? E { get; set; }
		public double? C { get; set; }
		public double? Phi { get; set; }
		public double? Il { get; set; }
		public string RhoSand { get; set; }
	}
}
