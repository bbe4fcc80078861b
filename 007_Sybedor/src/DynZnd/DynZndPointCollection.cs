namespace Sybedor.DynZnd;

using Common;
using Sybedor.Common;

/// <summary>
///     Коллекция точек ДПГ
/// </summary>
public sealed class DynZndPointCollection : GeoSyncCollection<DynZndPoint>
{
}
