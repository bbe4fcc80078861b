/*
 * Declares a simple experiment displayed as the angle of repose of soaked soil, tagged with the
 * same AD id as AdExperiment.
 */
using Sybedor.Common.Data.Extractors.Readers;
using System;

namespace Sybedor.Experiments.GranAnalysis.Aw
{
	[Serializable]
	[ExtractorProducerType(ExtractorProducerTypeId.AD)]
	public sealed class AwExperiment : SimpleExperiment<SimpleExperimentData>
	{
		public override string TypeName { get { return "Угол откоса замоченого грунта"; } }
	}
}
