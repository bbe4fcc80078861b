/*
 * List item view model: settable data, a write-only parameter and modify callback, and a settable
 * undo-props parent.
 */
using System;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Thaw
{
    public interface IListItemViewModel<TListItem, in TParameter>
    {
        TListItem Data { get; set; }

        TParameter Parameter { set; }

        Action OnModify { set; }

        IExpUndoProps Parent { get; set; }
    }
}
