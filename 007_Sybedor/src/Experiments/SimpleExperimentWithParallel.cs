/*
 * Generic base for experiments whose data holds a single list of TParallel items. The list
 * property lazily seeds Data with one new TParallel, which is why TParallel needs a parameterless
 * constructor.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sybedor.Experiments
{
	public abstract class SimpleExperimentWithParallel<TParallel, TExperimentData>
		: SimpleExperiment<TExperimentData>, IParallelList<TParallel>
		where TParallel : IParallel, new()
		where TExperimentData : SimpleExperimentWithParallelData<TParallel>, new()
	{
		protected SimpleExperimentWithParallel()
		{ }

		public List<TParallel> ParallelCollection
		{
			get
			{
				return Data.ParallelCollection ??
					(((SimpleExperimentWithParallelData<TParallel>)Data).ParallelCollection =
						new List<TParallel> { new TParallel() });
			}
		}
	}

	/// <summary>
	/// XmlType gives every closed generic of this class the same type name in XML.
	/// </summary>
	[XmlType("SimpleExperimentWithParallelData")]
	public class SimpleExperimentWithParallelData<TParallel> : SimpleExperimentData
		where TParallel : IParallel
	{
		[XmlArray(ElementName = "ParallelCollection")]
		[XmlArrayItem("Parallel")]
		public List<TParallel> ParallelCollection { get; set; }
	}
}
