/*
 * Creates a new experiment with the given manual-input flag, stamps the current local time as its
 * execution date and marks it as added.
 */
using System;
using CommonModel;

namespace Sybedor.Experiments
{
    public static class ExperimentsCreator
    {
        public static T CreateExperiment<T>(bool manualInput = false) where T : SyncObject, IBaseExpProps, new()
        {
            var experiment = new T { ManualInput = manualInput};
            experiment.ExecutionDate = DateTime.Now;
            experiment.Modify(SyncObjectState.Added);
            return experiment;
        }

    }
}
