/*
 * Adapts ProbeExperimentsDbWork to IDependentCollectionsHelper. GetCollections builds new
 * experiment collections from the probes on each call. LoadCollections hands the loader function
 * to the db work, which attaches the loaded experiments to their probes.
 */
namespace Sybedor.Probes.ExperimentsHelper
{
    using System;
    using System.Collections.Generic;
    using CommonModel;
    using CommonModel.SyncCollection;
    using Common;

    public sealed class ExperimentsCollectionsHelper<T> : IDependentCollectionsHelper where T : SyncObject, IGeoSyncObject, IBaseProbeProperties, IBaseProbeWork, new()
    {
        private readonly ProbeExperimentsDbWork<T> _dbWork;

        public IEnumerable<ISimpleSyncCollection> GetCollections()
        {
            return _dbWork.CreateExperimentsCollections();
        }

        public void LoadCollections(Func<Type, IEnumerable<object>> getObjectsFunc)
        {
            _dbWork.LoadExperimentsToProbes(getObjectsFunc);
        }

        public ExperimentsCollectionsHelper(ProbeExperimentsDbWork<T> dbWork)
        {
            _dbWork = dbWork;
        }
    }
}
