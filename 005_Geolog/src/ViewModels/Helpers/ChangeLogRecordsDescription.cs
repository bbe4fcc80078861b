/*
 * Implements IChangeLogRecordsHandler to build readable lists of added, modified and deleted
 * objects from change-log records. Each added or modified record appends one line to its list.
 * Deleted records are only counted per collection, with the type name taken from an object created
 * by the mapper on the first deletion. CollectionProcessed turns that count into one summary line
 * and resets it, so it must run after each collection's records. Each list is created with a
 * header line on first use and stays null if no record of its kind arrives.
 */
using System.Collections.Generic;
using System.Linq;
using CommonModel;
using CommonModel.SyncCollection;
using Dal.ChangeLog;
using Dal.ObjectMappers;
using Geolog.ViewModels.ConflictResolver;

namespace Geolog.ViewModels.Helpers
{
    sealed class ChangeLogRecordsDescription : IChangeLogRecordsHandler
    {
        /// <summary>
        /// The placeholder takes a group word, e.g. "удаленных" produces the header of the deleted
        /// list.
        /// </summary>
        private const string DescriptionHeaderTemplate = "Список {0} объектов:";

        /// <summary>
        /// Deletions counted in the current collection; CollectionProcessed sets it back to zero.
        /// </summary>
        private int _deletedObjectsCount;
        private string _deletedObjectDescription;

        /// <summary>
        /// Chooses the added list when State has the Added flag and otherwise the modified list, so
        /// any record without Added lands in the modified list. The chosen list is created and
        /// given its header line on first use.
        /// </summary>
        private LinkedList<string> GetNotDeletedObjectsInitedDescriptionList(ChangeLogRecord record)
        {
            LinkedList<string> notDeletedObjectsDecriptionList;
            string notDeletedObjectsGroupName;

            if (record.State.HasFlag(ObjectState.Added))
            {
                AddedObjectsDescription = AddedObjectsDescription ?? new LinkedList<string>();
                notDeletedObjectsDecriptionList = AddedObjectsDescription;
                notDeletedObjectsGroupName = "добавленных";
            }
            else
            {
                ModifiedObjectsDescription = ModifiedObjectsDescription ?? new LinkedList<string>();
                notDeletedObjectsDecriptionList = ModifiedObjectsDescription;
                notDeletedObjectsGroupName = "измененных";
            }

            if (notDeletedObjectsDecriptionList.Any() == false)
            {
                notDeletedObjectsDecriptionList.AddLast(
                    string.Format(DescriptionHeaderTemplate, notDeletedObjectsGroupName));
            }

            return notDeletedObjectsDecriptionList;
        }

        public LinkedList<string> AddedObjectsDescription { get; private set; }
        public LinkedList<string> ModifiedObjectsDescription { get; private set; }
        public LinkedList<string> DeletedObjectsDescription { get; private set; }

        public void ProcessDeletedItem(ChangeLogRecord record, IObjectMapper objectMapper)
        {
            // The type name is read only for the first deletion of a collection; if the mapper's
            // object is not a SyncObject, the record is not counted and the next deletion tries
            // again.
            if (_deletedObjectsCount == 0)
            {
                var notDeletedObject = objectMapper.CreateObject() as SyncObject;
                if (notDeletedObject == null)
                    return;

                _deletedObjectDescription = notDeletedObject.TypeName;
            }
            _deletedObjectsCount++;
        }

        public void ProcessNewOrModifiedItem(ChangeLogRecord record, SyncObject modelObject)
        {
            var predList = GetNotDeletedObjectsInitedDescriptionList(record);
            // Each line is the object's description, a space, then its user info description.
            predList.AddLast(
                string.Concat(modelObject.GetDescription(), " ", modelObject.UserInfo.GetDescription()));
        }

        public void CollectionProcessed(ISimpleSyncCollection collection)
        {
            // Example: three deletions of type X add the header once, then "Объектов X: 3"; a
            // collection with no deletions adds nothing.
            if (_deletedObjectsCount != 0)
            {
                DeletedObjectsDescription = DeletedObjectsDescription ?? new LinkedList<string>();

                if (!DeletedObjectsDescription.Any())
                    DeletedObjectsDescription.AddLast(string.Format(DescriptionHeaderTemplate, "удаленных"));
                DeletedObjectsDescription.AddLast(string.Format("Объектов {0}: {1}",
                    _deletedObjectDescription,
                    _deletedObjectsCount));
            }
            // The reset runs even without deletions, so counts never carry over;
            // _deletedObjectDescription is not cleared but is overwritten at the next first
            // deletion.
            _deletedObjectsCount = 0;
        }
    }
}
