using System;
using CommonModel;

namespace Sybedor.Probes.ExperimentsHelper
{
    /// <summary>
    /// One adapter handles one experiment type within a probe.
    /// </summary>
    public interface IProbeExperimentAdapter
    {
        /// <summary>Возвращает тип опытов</summary>
        Type GetExperimentsType();

        /// <summary>Возвращает опыт соответствующего типа из пробы</summary>
        SyncObject GetProbeExperiment(SyncObject probe);

        /// <summary>Присваивает опыт в соответствующий список опытов пробы</summary>
        void SetProbeExperiment(SyncObject probe, SyncObject experiment);

        /// <summary>Устанавливает опыт <paramref name="probe"/> для скопленных в ней опытов,
        /// которые получены на основе <paramref name="sourceExp"/></summary>
        void CopyProbeExperiment(SyncObject probe, SyncObject sourceExp);
    }
}
