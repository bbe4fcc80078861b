/*
 * Experiment data holding a single flagged numeric result; the experiment creates that result on
 * first access and binds itself as its manual-flag holder.
 */
using System.Xml.Serialization;
using JetBrains.Annotations;

namespace Sybedor.Experiments
{
    [XmlType("SimpleExperimentData")]
    public class SimpleExperimentData : BaseExperimentData
    {
        [XmlElement(ElementName = "Result")]
        public ExpResultWithFlag<double?> Result { get; set; }

        [UsedImplicitly]
        public bool ShouldSerializeResult() => Result != null;
    }

    public abstract class SimpleExperiment<T> : BaseExperiment<T>, ISimpleExperimentResult where T : SimpleExperimentData, new()
    {
        public ExpResultWithFlag<double?> Result => Data.Result ?? (Data.Result = ExpResultWithFlag<double?>.Create(this));

        protected override void OnDataChanged()
        {
            // A deserialized result has no holder, so it is rebound to this experiment whenever
            // Data changes; reading Result here also creates it if missing.
            Result.FlagHolder = this;
        }
    }
}
