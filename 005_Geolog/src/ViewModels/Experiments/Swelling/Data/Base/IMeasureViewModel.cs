/*
 * Covariant wrapper of one measurement with a validity flag, an error text and a change event.
 */
using System;

namespace Geolog.ViewModels.Experiments.Swelling.Data.Base
{
    public interface IMeasureViewModel<out T> where T : class, new()
    {
        T Measurement { get; }

        bool IsValid { get; }

        string Error { get; }

        event Action ChangeMeasure;
    }
}
