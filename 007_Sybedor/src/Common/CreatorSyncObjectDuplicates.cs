/*
 * Creates copies of sync objects in a target collection and gives each copy a numbered name.
 * DuplicateItems drives the copying, and ChangeDuplicateName scans the same collection for the
 * highest number already in use.
 */
namespace Sybedor.Common;

using System;
using System.Collections.Generic;
using System.Linq;
using CommonModel;
using CommonModel.SyncCollection;

/// <summary>
/// Формирует дубликаты для SyncObject
/// </summary>
public sealed class CreatorSyncObjectDuplicates<T>
    where T : SyncObject, IGeoSyncObject, INamedObject, new()
{
    private readonly SyncCollection<T> _collection;

    public CreatorSyncObjectDuplicates(SyncCollection<T> collection)
    {
        _collection = collection;
    }

    /// <summary>
    /// Each source object is copied into a newly created element. Only the last copy is returned,
    /// or null when the input is empty.
    /// </summary>
    public SyncObject DuplicateItems(IEnumerable<SyncObject> collection, string duplicateText)
    {
        T item = null;
        foreach (var syncObject in collection)
        {
            item = _collection.Create();
            item.CopyData(syncObject);
            ChangeDuplicateName(item, duplicateText);
        }

        return item;
    }

    private void ChangeDuplicateName(T duplicate, string duplicateText)
    {
        duplicate.Name ??= string.Empty;
        var index = duplicate.Name.IndexOf(duplicateText, StringComparison.CurrentCulture);
        var duplicatePart = index == -1 ? duplicate.Name : duplicate.Name.Substring(0, index);
        // For the name "Well" and the text " copy", findPart is "Well copy(". A name that already
        // carries the marker, such as "Well copy(2)", is first cut back to "Well".
        var findPart = duplicatePart + duplicateText + '(';

        var allNumbers = 0;
        foreach (var item in _collection
                     .Where(item => item.Guid != duplicate.Guid && item.Name != null && item.Name.StartsWith(findPart)))
        {
            // The text between findPart and the final character is parsed, so "Well copy(3)"
            // yields 3. Text that does not parse counts as 0.
            int.TryParse(item.Name.Substring(findPart.Length, item.Name.Length - findPart.Length - 1), out var number);
            allNumbers = Math.Max(allNumbers, number);
        }

        duplicate.Name = findPart + ++allNumbers + ')';
    }
}
