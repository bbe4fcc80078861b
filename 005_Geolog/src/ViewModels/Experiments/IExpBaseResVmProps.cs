/*
 * An experiment result view model with nullable manual, result and value fields, a settable
 * result-changed callback, binding refresh and undo properties.
 */
using System;
using Geolog.ViewModels.BaseCode;

namespace Geolog.ViewModels.Experiments
{
    public interface IExpBaseResVmProps : IUpdateBindings, IExpUndoProps
    {
        double? ManualResult { get; }

        double? Result { get; set; }

        double? Value { get; set; }

        Action ResultChanged { get; set; }
    }
}
