/*
 * Binds one experiment type to one probe type through a getter delegate and a setter delegate, so
 * that ProbeExperimentsHelper can handle experiments as untyped SyncObjects. Each method casts its
 * arguments to TProbe or TExperiment, so passing any other type throws InvalidCastException.
 */
namespace Sybedor.Probes.ExperimentsHelper
{
    using System;
    using Common;
    using CommonModel;
    using Experiments;

    public sealed class ProbeExperimentAdapter<TExperiment, TProbe> : IProbeExperimentAdapter
        where TExperiment : SyncObject, IGeoSyncObject, IBaseExpProps, new()
        where TProbe : SyncObject, IBaseProbeProperties
    {
        private readonly Func<TProbe, TExperiment> _getExperimentFunc;
        private readonly Action<TProbe, TExperiment> _setExperimentAction;

        public ProbeExperimentAdapter(Func<TProbe, TExperiment> getExperimentFunc, Action<TProbe, TExperiment> setExperimentAction)
        {
            _getExperimentFunc = getExperimentFunc;
            _setExperimentAction = setExperimentAction;
        }

        public Type GetExperimentsType()
        {
            return typeof(TExperiment);
        }

        public SyncObject GetProbeExperiment(SyncObject probe)
        {
            return _getExperimentFunc((TProbe)probe);
        }

        public void SetProbeExperiment(SyncObject probe, SyncObject experiment)
        {
            _setExperimentAction((TProbe)probe, (TExperiment)experiment);
        }

        /// <summary>
        /// Builds a new TExperiment, fills it through CopyData from the source, and stores that new
        /// object on the probe, so the probe does not share the source instance.
        /// </summary>
        public void CopyProbeExperiment(SyncObject probe, SyncObject sourceExp)
        {
            var destinationProbe = (TProbe)probe;
            var copyExperiment = ExperimentsCreator.CreateExperiment<TExperiment>(false);
            copyExperiment.CopyData(sourceExp);
            _setExperimentAction(destinationProbe, copyExperiment);
        }
    }
}
