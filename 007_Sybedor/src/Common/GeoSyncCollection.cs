namespace Sybedor.Common;

using CommonModel;
using CommonModel.SyncCollection;

/// <summary>
///     Базовая коллекция для коллекции с координатами
/// </summary>
public class GeoSyncCollection<T> : SyncCollection<T> where T : SyncObject, IGeoSyncObject, INamedObject, new()
{
    /// <inheritdoc />
    protected override void LinkToModel(T element)
    {
        ((IGeoSyncObject)element).Model = Model;
    }

    /// <inheritdoc />
    protected override void UnLinkFromModel(T element)
    {
        ((IGeoSyncObject)element).Model = null;
    }

    /// <inheritdoc />
    public GeoLabModel Model { get; set; }
}
