namespace Sybedor.Common;

using CommonModel;

/// <summary>
///     Синхронизируемый объект с координатами
/// </summary>
public class GeoSyncObject<T> : XmlSerializeObject<T>, IGeoSyncObject where T : class, new()
{
    /// <inheritdoc />
    public GeoLabModel Model { get; set; }
}
