/*
 * Tests for the sync model. One test moves a SyncCollection through loading, creating, modifying
 * and removing items. It then checks the states and deleted keys the collection reports, and how
 * ClearState and SetState change them. The other test checks that item data round-trips through
 * XML and that copies do not share data.
 */
using System.Linq;
using CommonModel;
using CommonModel.SyncCollection;
using Xunit;

namespace Geolog.Tests.SyncModel
{
    public class SyncModelTests
    {
        public sealed class ItemData
        {
            public string Name { get; set; }
        }

        public sealed class Item : XmlSerializeObject<ItemData>
        {
            /// <summary>
            /// Counts OnDataChanged calls, so the XML test can check that assigning DataString
            /// raises it exactly once.
            /// </summary>
            public int DataChanges;

            protected override void OnDataChanged() => DataChanges++;
        }

        [Fact]
        public void CollectionReportsStatesAndDeletedKeysAsTheGatewaySavesThem()
        {
            var collection = new SyncCollection<Item>();
            Item stored = new Item { Guid = System.Guid.NewGuid() }, removed = new Item { Guid = System.Guid.NewGuid() };
            // Stored and removed come in through LoadItems rather than Create, so removing one of
            // them yields a deleted key.
            collection.LoadItems(new SyncObject[] { stored, removed });
            var added = collection.Create();
            var addedThenRemoved = collection.Create();

            stored.Modify();
            collection.Remove(removed);
            collection.Remove(addedThenRemoved);

            Assert.True(added.IsAdded && !added.IsModified);
            Assert.True(stored.IsModified && !stored.IsAdded);
            Assert.Equal(new[] { stored, added }, collection.Elements.Where(item => item.IsAddedOrModified));
            // A new object removed before saving never reached the database.
            Assert.Equal(new[] { removed.Guid }, collection.DeletedElementsKeys);

            // An object held back by a saving conflict keeps its state once, for the change log.
            stored.HasSavingConflict = true;
            // The first call resets added to unchanged and empties the deleted keys. Because of
            // the conflict flag, it only clears that flag on stored and leaves stored modified, so
            // a second call is needed to reset it.
            collection.ClearState();
            Assert.True(stored.IsModified && !stored.HasSavingConflict);
            Assert.True(added.IsNotChanged);
            Assert.Empty(collection.DeletedElementsKeys);
            collection.ClearState();
            Assert.True(stored.IsNotChanged);

            // States read back from the change log add up: added, then edited, is still inserted.
            added.SetState(SyncObjectState.Added);
            added.SetState(SyncObjectState.Modified);
            Assert.True(added.IsAdded && added.IsModified);
        }

        [Fact]
        public void DataRoundTripsThroughXmlAndCopiesStayApart()
        {
            var source = new Item { Guid = System.Guid.NewGuid() };
            source.Data.Name = "Скв. 1 <копия>";

            // The name mixes Cyrillic and angle brackets, so this checks that both survive the XML
            // round trip.
            var loaded = new Item { DataString = source.DataString };
            Assert.Equal("Скв. 1 <копия>", loaded.Data.Name);
            Assert.Equal(1, loaded.DataChanges);

            var copy = new Item { Guid = System.Guid.NewGuid() };
            // The copy takes the source's data but keeps its own Guid, and editing the clone
            // changes neither copy nor source.
            copy.CopyData(source);
            var clone = source.CloneData();
            clone.Name = "другое";
            Assert.Equal("Скв. 1 <копия>", copy.Data.Name);
            Assert.Equal("Скв. 1 <копия>", source.Data.Name);
            Assert.NotEqual(source.Guid, copy.Guid);
        }
    }
}
