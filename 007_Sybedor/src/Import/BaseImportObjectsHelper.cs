using System;
using System.Collections.Generic;
using CommonModel;
using Sybedor.Probes;
using Sybedor.Probes.ExperimentsHelper;

namespace Sybedor.Import
{
    /// <summary>
    /// What every import helper shares: the import options, how an imported object finds its
    /// match in the project (same type and name; for probes also the same hole) and the project
    /// objects already claimed by this import.
    /// </summary>
    public abstract class BaseImportObjectsHelper
    {
        private readonly HashSet<Guid> _importedObjectKeys = new HashSet<Guid>();

        public ImportInputData Inputs { get; set; }

        protected bool HasImportedObjectKey(SyncObject item) => _importedObjectKeys.Contains(item.Guid);

        protected void AddImportedObjectKey(SyncObject item) => _importedObjectKeys.Add(item.Guid);

        /// <summary>
        /// Matches project objects of the same type whose name equals the imported one's; probes
        /// must also stand in the same hole.
        /// </summary>
        protected static Func<SyncObject, bool> GetSearchFunc(SyncObject objectToAdd)
        {
            var name = (objectToAdd as INamedObject)?.Name?.Trim();
            var isProbe = objectToAdd is IBaseProbeWork;
            return item => item.GetType() == objectToAdd.GetType()
                           && string.Equals((item as INamedObject)?.Name?.Trim(), name, StringComparison.CurrentCultureIgnoreCase)
                           && (!isProbe || item.ParentGuid == objectToAdd.ParentGuid);
        }

        /// <summary>
        /// Copies an imported probe into the project probe it matched: the probe's data, then its
        /// experiments (all of them, or only into empty slots when experiments are not to be
        /// overwritten).
        /// </summary>
        protected void CopyExistedProbeData(ProbeExperimentsHelper helper, SyncObject source, SyncObject destination)
        {
            destination.CopyData(source);
            helper.CopyProbeExperiments(destination, source, Inputs == null || Inputs.OverWriteExperiments);
            destination.Modify(SyncObjectState.Modified);
        }
    }
}
