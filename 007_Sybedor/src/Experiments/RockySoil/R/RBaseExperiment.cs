/*
 * Base for R experiments that keep their RParallel items in RdData under fixed XML array and item
 * names.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sybedor.Experiments.RockySoil.R
{
	public class RBaseExperiment : SimpleExperiment<RBaseExperiment.RdData>, IParallelList<RParallel>
	{
		/// <summary>
		/// On first read this seeds Data with a one-item list, so callers get a non-null list that
		/// is also saved with the data.
		/// </summary>
		public List<RParallel> ParallelCollection => Data.ParallelCollection ??
			(Data.ParallelCollection=new List<RParallel> { new RParallel() });

		[XmlType("RdData")]
		public sealed class RdData : SimpleExperimentData
		{
			[XmlArray(ElementName = "RdExperimentDataCollection")]
			[XmlArrayItem("RExperimentItem")]
			public List<RParallel> ParallelCollection { get; set; }
		}
	}
}
