/*
 * Keeps a synchronized collection of probes in step with the experiments attached to each probe.
 * The constructor builds a ProbeExperimentsDbWork around this collection and the given helper, and
 * exposes it through DependentCollsHelper, so experiment collections are produced and loaded
 * together with the probes. Removal, state clearing and restoration hook into the base collection
 * to record, reset or rebuild each probe's experiment data.
 */
namespace Sybedor.Probes
{
    using Common;
    using CommonModel;
    using ExperimentsHelper;

    public abstract class BaseProbeCollection<T> : GeoSyncCollection<T> where T : SyncObject, IGeoSyncObject, IBaseProbeProperties, IBaseProbeWork, new()
    {
        private readonly ExperimentsCollectionsHelper<T> _experimentsCollectionsHelper;

        protected BaseProbeCollection(ProbeExperimentsHelper helper)
        {
            var dbWork = new ProbeExperimentsDbWork<T>(this, helper);
            _experimentsCollectionsHelper = new ExperimentsCollectionsHelper<T>(dbWork);
        }

        /// <summary>
        /// Only items whose IsAdded is false have their experiments written to the deleted list,
        /// and this happens before the base removal runs.
        /// </summary>
        protected override void OnBeforeRemoveItem(T item)
        {
            if (!item.IsAdded)
            {
                item.WriteExperimentsToDeletedList();
            }

            base.OnBeforeRemoveItem(item);
        }

        /// <summary>
        /// Empties every probe's DeletedExperimentsList, which is the same list
        /// CreateExperimentsCollections reads deleted keys from.
        /// </summary>
        protected override void OnBeforeClearState()
        {
            using (var enumerator = GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    enumerator.Current.DeletedExperimentsList.Clear();
                }
            }
        }
        
        public override CommonModel.SyncCollection.IDependentCollectionsHelper DependentCollsHelper => _experimentsCollectionsHelper;

        public override T RestoreItem(System.Guid guid)
        {
            var restoredProbe = base.RestoreItem(guid);
            RestoreProbeExperiments(restoredProbe);
            return restoredProbe;
        }

        /// <summary>
        /// When no probe was restored (null), this returns without doing anything.
        /// </summary>
        private void RestoreProbeExperiments(T probe)
        {
            if (probe == null)
            {
                return;
            }

            probe.RestoreExperiments();
        }
    }
}
