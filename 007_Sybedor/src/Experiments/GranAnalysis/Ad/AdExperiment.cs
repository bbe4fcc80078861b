/*
 * Declares a simple experiment displayed as the dry angle of repose and tagged with the AD
 * extractor producer id.
 */
using Sybedor.Common.Data.Extractors.Readers;
using System;

namespace Sybedor.Experiments.GranAnalysis.Ad
{
	[Serializable]
	[ExtractorProducerType(ExtractorProducerTypeId.AD)]
	public sealed class AdExperiment : SimpleExperiment<SimpleExperimentData>
	{
		public override string TypeName { get { return "Угол откоса сухой"; } }
	}
}
