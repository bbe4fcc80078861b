/*
 * Moves experiments between probes and per-type sync collections. CreateExperimentsCollections
 * works outward: for each experiment type it gathers the non-null experiments on the probes, and
 * the deleted keys recorded on them, into an ExperimentsCollection. LoadExperimentsToProbes works
 * inward: it asks the supplied function for the objects of each type and attaches each one to the
 * probe whose Guid equals its ParentGuid.
 */
namespace Sybedor.Probes.ExperimentsHelper
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CommonModel;
    using CommonModel.SyncCollection;
    using Common;

    public sealed class ProbeExperimentsDbWork<T> where T : SyncObject, IGeoSyncObject, IBaseProbeProperties, IBaseProbeWork, new()
    {
        private readonly BaseProbeCollection<T> _probes;
        private readonly ProbeExperimentsHelper _helper;

        public ProbeExperimentsDbWork(BaseProbeCollection<T> probes, ProbeExperimentsHelper helper)
        {
            _probes = probes;
            _helper = helper;
        }

        /// <summary>
        /// Every loaded object needs a matching parent probe, because First throws
        /// InvalidOperationException when none is found. For example, an experiment whose
        /// ParentGuid matches no probe stops the load partway, and the experiments set before it
        /// stay set.
        /// </summary>
        public static void LoadExperimentsToProbes(Func<Type, IEnumerable<object>> getObjectsFunc, ProbeExperimentsHelper helper, ICollection<T> probes)
        {
            foreach (var type in helper.GetExperimentsTypes())
            {
                var getExperimentsResult = getObjectsFunc.Invoke(type);

                foreach (var experiment in getExperimentsResult.Cast<SyncObject>())
                {
                    var experimentParentGuid = experiment.ParentGuid;
                    var probe = probes.First(item => item.Guid == experimentParentGuid);
                    helper.SetProbeExperiment(probe, experiment, type);
                }
            }
        }

        public void LoadExperimentsToProbes(Func<Type, IEnumerable<object>> getObjectsFunc)
        {
            LoadExperimentsToProbes(getObjectsFunc, _helper, _probes);
        }

        /// <summary>
        /// The LinkedList holds one collection per experiment type, in the order
        /// GetExperimentsTypes yields them.
        /// </summary>
        public IEnumerable<ISimpleSyncCollection> CreateExperimentsCollections()
        {
            var collections = new LinkedList<ISimpleSyncCollection>();

            foreach (var type in _helper.GetExperimentsTypes())
            {
                ISimpleSyncCollection collection = new ExperimentsCollection(type);

                // Probes without an experiment of this type yield null, which is filtered out;
                // with three probes of which one holds such an experiment, the collection gets one
                // item.
                var items = _probes.Select(probe => _helper.GetProbeExperiment(probe, type))
                    .Where(item => item != null);

                collection.LoadItems(items);

                var deletedItems = new List<Guid>();
                // DeletedExperimentsList holds pairs of type and key, so only entries whose Item1
                // is this type contribute their Item2 keys.
                foreach (var probe in _probes)
                {
                    deletedItems.AddRange(probe.DeletedExperimentsList
                        .Where(item => item.Item1 == type)
                        .Select(item => item.Item2));
                }

                collection.LoadKeysDeletedItems(deletedItems);

                collections.AddLast(collection);
            }

            return collections;
        }
    }
}
