/*
 * Common experiment view model properties: a water flag, the experiment type, manual and
 * not-manual flags, exists and not-exists flags, a nullable date, and operations to show the
 * experiment's info, add it or remove it.
 */
using System;
using Common.EnumExtensions;


namespace Geolog.ViewModels.Experiments
{
    public interface IBaseExpVmProps
    {
        bool IsWaterExperiment { get; }

        Type ExperimenType { get; }

        bool IsManual { get; }

        bool IsNotManual { get; }

        DateTime? Date { get; }

        bool IsExist { get; }

        bool IsNotExist { get; }

        void ShowExperimentInfo(object invocator);

        void RemoveExperiment();

        void AddExperiment();
    }
}
