using System.Collections.Generic;

namespace Sybedor.Probes
{
    public interface IBaseProbeWork
    {
        /// <summary>
        /// Были ли удалены/изменены какие-либо опыты в пробе
        /// </summary>
        bool IsExperimentsModified { get; }

        /// <summary>
        /// Moves experiments to the deleted list so deletions can be synced or restored.
        /// </summary>
        void WriteExperimentsToDeletedList();

        /// <summary>
        /// Лист с <see cref="Tuple"/> типа опыта (его guid)
        /// используется в EntityPoolObject
        /// </summary>
        List<System.Tuple<System.Type, System.Guid>> DeletedExperimentsList { get; }

        /// <summary>Восстановление опытов в пробах</summary>
        void RestoreExperiments();

        /// <summary>
        /// Restores one experiment identified by guid and type.
        /// </summary>
        void RestoreExperiment(System.Guid expGuid, System.Type type);
    }
}
