/*
 * Dispatches experiment operations across the adapters in ExperimentsAdapters, each tied to one
 * experiment type. Methods keyed by type pick the first adapter whose experiment type equals the
 * requested one, and First throws InvalidOperationException if none matches. Bulk methods visit
 * every adapter in turn, so a probe's experiments are read or copied one type at a time.
 */
namespace Sybedor.Probes.ExperimentsHelper
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CommonModel;

    public class ProbeExperimentsHelper
    {
        protected IProbeExperimentAdapter[] ExperimentsAdapters;

        public IEnumerable<Type> GetExperimentsTypes()
        {
            return ExperimentsAdapters.Select(adapter => adapter.GetExperimentsType());
        }

        /// <summary>
        /// Adapters that return null for this probe are skipped, so the result lists only the
        /// experiments the probe holds.
        /// </summary>
        public IEnumerable<SyncObject> GetProbeExperiments(SyncObject probe)
        {
            return ExperimentsAdapters
                .Select(adapter => adapter.GetProbeExperiment(probe))
                .Where(syncObj => syncObj != null);
        }

        /// <summary>
        /// With overwriteExperiments true, every type is replaced from the source, and the
        /// destination's experiment is cleared where the source has none. With false, only the
        /// types the destination lacks are filled; for example, if the destination has type A but
        /// not B, only B is taken from the source.
        /// </summary>
        public void CopyProbeExperiments(SyncObject destinationProbe, SyncObject sourceProbe, bool overwriteExperiments = true)
        {
            foreach (var adapter in ExperimentsAdapters)
            {
                if (overwriteExperiments || adapter.GetProbeExperiment(destinationProbe) == null)
                {
                    var sourceExp = adapter.GetProbeExperiment(sourceProbe);
                    if (sourceExp == null)
                    {
                        adapter.SetProbeExperiment(destinationProbe, null);
                    }
                    else
                    {
                        adapter.CopyProbeExperiment(destinationProbe, sourceExp);
                    }
                }
            }
        }

        public void CopyExperiment(SyncObject destinationProbe, SyncObject sourceExperiment, Type experimentType)
        {
            var experimentAdapter = ExperimentsAdapters.First(item => item.GetExperimentsType() == experimentType);

            // A null source clears the destination's experiment of this type instead of copying.
            if (sourceExperiment == null)
            {
                experimentAdapter.SetProbeExperiment(destinationProbe, null);
                return;
            }

            experimentAdapter.CopyProbeExperiment(destinationProbe, sourceExperiment);
        }

        public void SetProbeExperiment(SyncObject probe, SyncObject experiment, Type experimentType)
        {
            var adapter = ExperimentsAdapters.First(item => item.GetExperimentsType() == experimentType);
            adapter.SetProbeExperiment(probe, experiment);
        }

        public SyncObject GetProbeExperiment(SyncObject probe, Type experimentType)
        {
            var adapter = ExperimentsAdapters.First(item => item.GetExperimentsType() == experimentType);
            return adapter.GetProbeExperiment(probe);
        }
    }
}
