/*
 * Finds name clashes between a source set and a destination set, where the destination for probes
 * is the project's own collections, and later removes the clashing source objects. The Validate
 * methods group one side by name, or probes by hole and depth, and for each group with more than
 * one member look for same-keyed objects on the other side. Each hit is stored per runtime type in
 * a shared invalid-item map, along with dependants from DependeciesFinder and the names used in
 * the report. CheckCollectionsNames passes both name listings to MatchesFindedMessage, and the
 * Remove methods then strip the recorded items and drop each type's entry once it is applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Utils;
using Sybedor.Holes;
using Sybedor.Models;
using Sybedor.Probes;
using CommonModel;
using CommonModel.SyncCollection;

namespace Sybedor.Import
{
    public class CollectionNamesValidator
    {
        #region PublicProperties

        /// <summary>
        /// Optional; when null, objects that depend on a clashing item are neither marked invalid
        /// nor listed.
        /// </summary>
        public IObjectsDependeciesFinder DependeciesFinder { private get; set; }
        /// <summary>
        /// Called only when invalid items exist. The first argument lists clashes found inside the
        /// source and the second those found inside the destination; either may be null. Its result
        /// becomes the result of CheckCollectionsNames.
        /// </summary>
        public Func<string, string, bool> MatchesFindedMessage { private get; set; }

        #endregion /PublicProperties

        #region Fields

        /// <summary>
        /// Report data per runtime type: Item1 is the TypeName of the first object that created the
        /// entry and Item2 collects names. No member clears either dictionary, so a reused instance
        /// keeps reporting earlier clashes.
        /// </summary>
        private readonly Dictionary<Type, Tuple<string, List<INamedObject>>> _sourceNamesDuplicates;
        private readonly Dictionary<Type, Tuple<string, List<INamedObject>>> _destinationNamesDuplicates;
        private readonly ProjectData _projData;

        /// <summary>
        /// Stays null until the first clash is recorded; entries are removed type by type as the
        /// Remove methods apply them.
        /// </summary>
        private Dictionary<Type, List<SyncObject>> _invalidItems;
        #endregion /Fields

        #region PublicMethods

        public CollectionNamesValidator(ProjectData projData)
        {
            _projData = projData;
            _sourceNamesDuplicates = new Dictionary<Type, Tuple<string, List<INamedObject>>>();
            _destinationNamesDuplicates = new Dictionary<Type, Tuple<string, List<INamedObject>>>();
        }

        public void ValidateCollection(IEnumerable<SyncObject> sourceItems, IEnumerable<SyncObject> destItems)
        {
            // With an empty source nothing is recorded, even if the destination holds duplicate
            // names.
            if (!sourceItems.Any())
                return;

            FillDuplicates(true, sourceItems, destItems);
            // The second call swaps the sides: duplicate names inside the destination are looked
            // up among source items, and ProcessInvalidItems then records those matches, so source
            // items are the ones marked invalid in both passes.
            FillDuplicates(false, destItems, sourceItems);
        }

        public void ValidateSoilProbeColl(IReadOnlyCollection<SoilProbe> sourceProbes, IReadOnlyCollection<Hole> sourceHoles)
        {
            // Soil probes are keyed by the bottom of their depth interval, water probes by their
            // single depth.
            ValidateProbeColl(sourceProbes, _projData.SoilProbeCol, sourceHoles, probe => probe.Depth.To);
        }

        public void ValidateWaterProbeColl(IReadOnlyCollection<WaterProbe> probes, IReadOnlyCollection<Hole> sourceHoles)
        {
            ValidateProbeColl(probes, _projData.WaterProbeCol, sourceHoles, probe => probe.Depth);
        }

        public bool CheckCollectionsNames()
        {
            // True means no clash is pending, which also holds once the Remove methods have
            // consumed every recorded type.
            if (_invalidItems == null || !_invalidItems.Any())
                return true;

            return MatchesFindedMessage(CreateTypeNamesString(_sourceNamesDuplicates),
                CreateTypeNamesString(_destinationNamesDuplicates));
        }

        public void RemoveInvalidItemsWithChildren<TParent, TChild1>(
            List<TParent> parentItems,
            List<TChild1> childItemsFirst)
            where TParent : SyncObject
            where TChild1 : SyncObject
        {
            RemoveInvalidParentsInternal(parentItems, childItemsFirst);
        }

        public void RemoveInvalidItemsWithChildren<TParent, TChild1, TChild2>(
            List<TParent> parentItems,
            List<TChild1> childItemsFirst,
            List<TChild2> childItemsSecond)
            where TParent : SyncObject
            where TChild1 : SyncObject
            where TChild2 : SyncObject
        {
            RemoveInvalidParentsInternal(parentItems, childItemsFirst,
                key => RemoveChildItems(childItemsSecond, key));
        }

        public void RemoveInvalidItems<T>(List<T> itemsList)
            where T : SyncObject
        {
            // Keyed by typeof(T), which must equal the runtime type recorded in
            // ProcessInvalidItems; a base type finds nothing.
            var invalidItems = GetInvalidItems(typeof(T));
            if (invalidItems == null)
                return;

            itemsList.RemoveAll(item => invalidItems.Any(invItem =>invItem.Guid == item.Guid));
            // Dropping the entry stops the same items being removed twice and lets
            // CheckCollectionsNames return true once all types are handled.
            _invalidItems.Remove(typeof(T));
        }

        public void RemoveInvalidItems(ISyncCollection collection)
        {
            var invalidItems = GetInvalidItems(collection.ElementType);
            if (invalidItems == null)
                return;

            foreach (var item in invalidItems)
                collection.DeleteItem(item.Guid);

            _invalidItems.Remove(collection.ElementType);
        }
        #endregion /PublicMethods

        #region PrivateMethods

         private static string CreateTypeNamesString(Dictionary<Type, Tuple<string, List<INamedObject>>> duplicates)
        {
            // Each type gives one line such as "TypeName: A, B", and the lines are joined by
            // newlines; with no entries the result is null, not an empty string.
            return duplicates.Any()
                ? string.Join(Environment.NewLine, duplicates.Select(item =>
                    item.Value.Item1 + ": " + string.Join(", ", item.Value.Item2.Distinct().Select(itm => itm.Name))))
                : null;
        }

        private void ValidateProbeColl<T>(IReadOnlyCollection<T> sourceProbes,
            IReadOnlyCollection<T> destProbes,
            IReadOnlyCollection<Hole> sourceHoles,
            Func<T, double> getDepth)
            where T : SyncObject, INamedObject, new()
        {
            if (!sourceProbes.Any())
                return;

            // As in ValidateCollection, the second pass swaps the sides, and each side is paired
            // with its own hole collection for the hole-name lookup.
            FillProbesDuplicates(true, sourceProbes, sourceHoles, destProbes, _projData.HoleCol, getDepth);
            FillProbesDuplicates(false, destProbes, _projData.HoleCol, sourceProbes, sourceHoles, getDepth);
        }

        private List<SyncObject> GetInvalidItemsList(Type itemsType)
        {
            // Creates the map and the per-type list on demand, so a recorded type always has a
            // list.
            _invalidItems = _invalidItems ?? new Dictionary<Type, List<SyncObject>>();

            List<SyncObject> items;
            if (!_invalidItems.TryGetValue(itemsType, out items))
            {
                items = new List<SyncObject>();
                _invalidItems.Add(itemsType, items);
            }

            return items;
        }

        private Tuple<string, List<INamedObject>> GetDuplicatesTuple(Type itemsType, IEnumerable<SyncObject> duplicates, bool isSourceProcessing)
        {
            var duplicatesTuple = isSourceProcessing ? _sourceNamesDuplicates : _destinationNamesDuplicates;
            Tuple<string, List<INamedObject>> res;
            if (!duplicatesTuple.TryGetValue(itemsType, out res))
            {
                // The label comes from the first object of the first batch recorded for the type;
                // later batches only add names.
                res = Tuple.Create(duplicates.First().TypeName, new List<INamedObject>());
                duplicatesTuple.Add(itemsType, res);
            }

            return res;
        }

        private void AddInvalidDependencies(IEnumerable<SyncObject> duplicates, bool isSourceProcessing)
        {
            if (DependeciesFinder == null)
                return;

            // Each dependency result pairs a type with its objects. They are marked invalid under
            // that type, and their names are listed on the same side as the clash that caused
            // them.
            foreach (var namedObject in duplicates.SelectMany(duplicate => DependeciesFinder.GetObjectDependencies(duplicate)))
            {
                GetInvalidItemsList(namedObject.Item1).AddRange(namedObject.Item2);
                GetDuplicatesTuple(namedObject.Item1, namedObject.Item2, isSourceProcessing).Item2.AddRange(namedObject.Item2.Cast<INamedObject>().Select(item => item));
            }
        }

        private void ProcessInvalidItems(bool isSourceProcessing, IReadOnlyCollection<SyncObject> duplicates, IEnumerable<SyncObject> matches,
            IEnumerable<INamedObject> namesDuplicates)
        {
            // GetMatches returns null when the probe's hole has no same-named hole on the other
            // side, which counts as no clash.
            if (matches == null)
                return;

            // The matches are usually a lazy Where query; materialising them evaluates the filter
            // once.
            var matchesArray = matches.ToArray();
            if (duplicates == null || !duplicates.Any() || !matchesArray.Any())
                return;

            var firstDuplicate = duplicates.First();
            var itemsType = firstDuplicate.GetType();
            // Keyed by the first duplicate's runtime type. On the source pass the duplicate group
            // itself is invalid; on the destination pass the matching source items are.
            GetInvalidItemsList(itemsType).AddRange(isSourceProcessing ? duplicates : matchesArray);

            var addedArrayElements = isSourceProcessing ? duplicates : matchesArray;
            AddInvalidDependencies(addedArrayElements, isSourceProcessing);
            // Names come from the duplicate group even on the destination pass, so the report
            // shows the destination names that clashed.
            GetDuplicatesTuple(itemsType, duplicates, isSourceProcessing).Item2.AddRange(namesDuplicates);
        }

        private void FillProbesDuplicates<T>(bool isSourceProcessing,
            IEnumerable<T> sourceProbes,
            IReadOnlyCollection<Hole> sourceHoles,
            IReadOnlyCollection<T> destProbes,
            IReadOnlyCollection<Hole> destHoles,
            Func<T, double> getDepth)
            where T : SyncObject, INamedObject, new()
        {
            // Probes clash when they share both their parent hole and their depth.
            var duplicatesArray = GetDuplicates(sourceProbes, getDepth);

            foreach (var dupl in duplicatesArray)
            {
                // The first probe is enough to find matches because the whole group shares hole
                // and depth, while every probe's name goes to the report.
                var matches = GetMatches(dupl[0], sourceHoles, destProbes, destHoles, getDepth);
                ProcessInvalidItems(isSourceProcessing, dupl, matches, dupl);
            }
        }

        private static IEnumerable<T> GetMatches<T>(
            T sourceProbe,
            IEnumerable<Hole> sourceHoles,
            IEnumerable<T> destProbes,
            IEnumerable<Hole> destHoles,
            Func<T, double> getDepth)
            where T : SyncObject, INamedObject, new()
        {
            // Guid.Empty remains the key when the probe's parent is not among the given holes, so
            // only other-side probes with an empty parent can match.
            var destHoleKey = Guid.Empty;

            var sHole = sourceHoles.FirstOrDefault(hole => hole.Guid == sourceProbe.ParentGuid);
            if (sHole != null)
            {
                var destHole = destHoles.FirstOrDefault(hole => hole.Name == sHole.Name);
                if (destHole == null)
                    return null;

                destHoleKey = destHole.Guid;
            }

            // Depths match within 1e-07, so 2.5 and 2.50000001 count as equal here.
            return destProbes.Where(probe =>
                probe.ParentGuid == destHoleKey && MathUtils.Equals(getDepth(probe), getDepth(sourceProbe), 1e-07));
        }

        private static T[][] GetDuplicates<T>(IEnumerable<T> probes, Func<T, double> getDepth)
            where T : SyncObject
        {
            // Grouping uses the exact depth, unlike the tolerance in GetMatches, so 2.5 and
            // 2.50000001 fall into separate groups.
            return probes.GroupBy(probe => new {Depth = getDepth(probe), probe.ParentGuid})
                .Where(group => group.Count() > 1).Select(group => group.Select(item => item).ToArray()).ToArray();
        }

        private void FillDuplicates(bool isSourceProcessing, IEnumerable<SyncObject> sourceItems, IEnumerable<SyncObject> destItems)
        {
            // Every item must implement INamedObject or the cast throws. Names are compared
            // exactly, and groups of one are ignored.
            var duplicatesArray = sourceItems.GroupBy(item => ((INamedObject)item).Name).Where(group => group.Count() > 1)
                .Select(group => group.Select(item => item).ToArray()).ToArray();

            foreach (var dupl in duplicatesArray)
            {
                var firstDuplicate = (INamedObject) dupl[0];

                var matches = destItems.Where(item => ((INamedObject) item).Name == firstDuplicate.Name);
                ProcessInvalidItems(isSourceProcessing, dupl, matches, new List<INamedObject> {firstDuplicate});
            }
        }

        private void RemoveInvalidParentsInternal<TParent, TChild1>(
            List<TParent> parentItems, 
            List<TChild1> childItemsFirst,
            Action<Guid> parentRemoving = null)
            where TParent : SyncObject
            where TChild1 : SyncObject
        {
            var invalidParents = GetInvalidItems(typeof(TParent));
            if (invalidParents == null)
                return;
            // Invalid parents that are not present in parentItems are skipped.
            var parentsForRemoving = invalidParents
                .Select(invParent => parentItems.Find(item => item.Guid == invParent.Guid))
                .Where(parent => parent != null);

            foreach (var parent in parentsForRemoving)
            {
                parentItems.Remove(parent);
                RemoveChildItems(childItemsFirst, parent.Guid);
                // Lets the three-list overload clear the second child list by the same parent key.
                parentRemoving?.Invoke(parent.Guid);
            }

            // Only the parent type's entry is dropped; child types keep any entries of their own.
            _invalidItems.Remove(typeof(TParent));
        }

        private static void RemoveChildItems<T>(List<T> childItems, Guid parentKey) where T : SyncObject
        {
            if (childItems == null)
                return;

            childItems.RemoveAll(child => child.ParentGuid == parentKey);
        }

        private IEnumerable<SyncObject> GetInvalidItems(Type itemsType)
        {
            if (_invalidItems == null || !_invalidItems.Any())
                return null;
            
            List<SyncObject> items;
            // An empty list counts as absent, so callers test only for null.
            return _invalidItems.TryGetValue(itemsType, out items) && items.Any() ? items : null;
        }
        #endregion /PrivateMethods
    }
}
