using System;

namespace Sybedor.Experiments.PhysicalFrozen
{
    /// <summary>
    /// Интерфейс шага ФизМерзл
    /// </summary>
    /// <typeparam name="TExperiment">Тип опыта (все шаги одного опыта должны быть созданы на основеодного типа, иначе не соберётся на сквозной номер)</typeparam>
    public interface IPExperimentGetter<in TExperiment>
    {
        /// <summary>
        /// Setter only: a function supplying the experiment, called when the experiment is needed.
        /// </summary>
        Func<TExperiment> Experiment { set; }
    }
}
