/*
 * Builds readable descriptions of sync objects for the saving-conflict dialog, looking them up in
 * the current project's view models reached through the static locator. Soil and water probes are
 * found by their own Guid in the matching probe collection. Experiments are described by their
 * type name plus the description of their parent probe. Named objects show type and name. Anything
 * else falls back to the bare type name.
 */
using System;
using System.Windows;
using CommonModel;
using Dal.SavingConflicts;
using Geolog.ViewModels.Locator;
using Sybedor.Experiments;
using Sybedor.Probes;

namespace Geolog.ViewModels.ConflictResolver
{
    static class ConflictResolveDialogHelper
    {
        /// <summary>
        /// Read on each access, so every lookup sees whichever project data the locator holds at
        /// that moment.
        /// </summary>
        private static ProjectDataVMContainer ProjectData { get { return ViewModels.Locator.VMLocator.ModelStatic.ProjectData; } }
        
        private static string GetSoilProbeDescription(Guid key)
        {
            var vm = ProjectData.SoilProbeCollectionVM.FindViewModel (key);
            // Returns null when the probe is not in the collection, for example after it was
            // deleted.
            return vm == null
                ? null
                : vm.ObjectDescription;
        }

        private static string GetWaterProbeDescription(Guid key)
        {
            var vm = ProjectData.WaterProbeCollectionVM.FindViewModel(key);
            return vm == null
                ? null
                : vm.ObjectDescription;
        }

        private static string GetExperimentDescription(SyncObject syncObject)
        {
            // The parent is tried as a soil probe first and then as a water probe; an empty
            // description also triggers the second lookup.
            var desc = GetSoilProbeDescription (syncObject.ParentGuid);
            if (string.IsNullOrEmpty(desc))
                desc = GetWaterProbeDescription (syncObject.ParentGuid);
            // If neither lookup finds the parent, desc is null and string.Format inserts nothing,
            // giving text ending in "()".
            return string.Format("Опыт типа: {0} ({1})", syncObject.TypeName, desc);
        }

        public static string GetDescription(SyncObject syncObject)
        {
            // The checks run in order and the first match wins, so an object matching several
            // checks gets the earliest branch's text.
            if (syncObject is SoilProbe)
                return GetSoilProbeDescription(syncObject.Guid);
            if (syncObject is WaterProbe)
                return GetWaterProbeDescription(syncObject.Guid);
            if (syncObject is IBaseExpProps)
                return GetExperimentDescription(syncObject);
            var o = syncObject as INamedObject;
            if (o != null)
                return string.Format("{0}: {1}", syncObject.TypeName, o.Name);
            return syncObject.TypeName;
        }
    }
}
