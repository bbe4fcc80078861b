/*
 * Reports an experiment's manual-mode changes and its deletion, and accepts notices that a table
 * value changed.
 */
using System;

namespace Geolog.ViewModels.Experiments
{
    public interface IExpChanged
    {
        bool IsManual { get; }

        event Action IsManualChanged;

        event Action ExperimentDeleted;

        void TableValueChanged();
    }
}
