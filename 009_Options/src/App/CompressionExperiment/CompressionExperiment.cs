/*
 * Describes the default compression loads as a list of load values, each with an IsLoad flag, and
 * exposes the bare load values in list order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Options.App.CompressionExperiment
{
    [DataContract(Name = "CompressionLoad", Namespace = "")]
    public sealed class CompressionLoad
    {
        /// <summary>
        /// Because EmitDefaultValue is off, the first default entry, load 0 without the flag, is
        /// written as an empty Item and read back as 0 and false.
        /// </summary>
        [DataMember(Name = "Load", EmitDefaultValue = false)]
        public double Load;

        [DataMember(Name = "IsLoad", EmitDefaultValue = false)]
        public bool IsLoad;
    }

    [CollectionDataContract(Name = "CompressionLoads", ItemName = "Item", Namespace = "")]
    public sealed class CompressionLoads: List<CompressionLoad>
    {
        public static CompressionLoads Create()
        {
            // These initializer entries go to the private Add(double, bool), which is reachable
            // because the initializer runs inside the class. The result is 0, .05, .10, .15, .20,
            // .30, with only .10 and .20 flagged.
            return new CompressionLoads
            {
                { 0, false },
                { .05, false },
                { .10, true },
                { .15, false },
                { .20, true },
                { .30, false },
            };
        }

        private void Add(double load, bool isLoad = false)
        {
            Add(new CompressionLoad { Load = load, IsLoad = isLoad});
        }

        public IEnumerable<double> Loads
        {
            get { return this.Select(item => item.Load); }
        }
    }
}
