/*
 * Maps an imported named object onto an existing element of a collection and can copy the imported
 * data into it. When the inputs ask to insert everything as new, it only appends the suffix to the
 * imported name and returns null. Otherwise it claims the first unclaimed element the search
 * function accepts and returns it either untouched or with its data overwritten.
 */
using System.Linq;
using Common;
using CommonModel;
using CommonModel.SyncCollection;
using Sybedor.Probes;

namespace Sybedor.Import
{
    public sealed class CommonObjectsImportHelper : BaseImportObjectsHelper
    {
        public SyncObject AddObjectToCollection(ISyncCollection collection, SyncObject objectToAdd, bool copyData) 
        {
            var objectToAddName = objectToAdd as INamedObject;
            if (objectToAddName == null)
                return null;

            if (Inputs.InsertAllAsNew)
            {
                objectToAddName.Name += Inputs.NameSuffix;
                return null;
            }

            var searchFunc = GetSearchFunc(objectToAdd);
            // Elements already claimed by an earlier import are skipped, so two imported objects
            // never map to the same element.
            var resObj = collection.Elements.FirstOrDefault(item => !HasImportedObjectKey(item) && searchFunc(item));

            if (resObj == null)
                return null;

            AddImportedObjectKey(resObj);
            
            if (!copyData)
                return resObj;

            if (collection is SoilProbeCollection)
                CopyExistedProbeData(Probes.ExperimentsHelper.SoilProbeExperimentsHelper.Instance, objectToAdd, resObj);
            else if (collection is WaterProbeCollection)
                CopyExistedProbeData(Probes.ExperimentsHelper.WaterProbeExperimentsHelper.Instance, objectToAdd, resObj);
            else
            {
                resObj.CopyData(objectToAdd);
                resObj.Modify(SyncObjectState.Modified);
            }

            return resObj;
        }
    }
}
