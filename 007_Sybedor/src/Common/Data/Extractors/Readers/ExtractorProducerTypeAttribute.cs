using System;

namespace Sybedor.Common.Data.Extractors.Readers
{
    /// <summary>
    /// Kinds of data extractor that can read an experiment.
    /// </summary>
    public enum ExtractorProducerTypeId
    {
        /// <summary>
        /// Angle of repose, dry and wetted.
        /// </summary>
        AD
    }

    /// <summary>
    /// Names the extractor that reads the marked experiment; experiments sharing an id are read
    /// by the same extractor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ExtractorProducerTypeAttribute : Attribute
    {
        public ExtractorProducerTypeAttribute(ExtractorProducerTypeId id)
        {
            Id = id;
        }

        public ExtractorProducerTypeId Id { get; }
    }
}
