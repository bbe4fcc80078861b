using System;
using System.Collections.Generic;
using CommonModel;

namespace Sybedor.Import
{
    public interface IObjectsDependeciesFinder
    {
        /// <summary>
        /// Разбить props probeExperiment на cписок по зависимостям. Первым вернется parent.
        /// </summary>
        /// <returns>Список пар - (тип объекта, объекты этого типа в БД которые требуется проверить на существование, используя GetSimbleСlone</returns>
        IEnumerable<Tuple<Type, List<SyncObject>>> GetObjectDependencies(SyncObject parent);
    }
}
