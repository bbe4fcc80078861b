using System.Collections.Generic;
using CommonModel.SyncCollection;

namespace CommonModel
{
    /// <summary>
    /// Модель, которую сохраняет и загружает слой доступа к данным: список проектов, общие данные,
    /// открытый проект и его данные.
    /// </summary>
    public interface IModel
    {
        ISyncCollection Projects { get; }

        IReadOnlyCollection<ISyncCollection> SharedData { get; }

        SyncObject Project { get; set; }

        IReadOnlyCollection<ISyncCollection> ProjectData { get; }
    }
}
