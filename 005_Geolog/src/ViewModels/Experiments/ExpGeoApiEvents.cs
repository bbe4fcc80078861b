/*
 * Turns an undo-capable experiment view model into one of three weak events, add, delete or
 * modify, chosen from its object state. Subscribers attach through the custom event accessors,
 * which keep them in weak-event holders rather than ordinary delegates.
 */
using System;
using CommonModel;
using Geolog.Helpers.WeakEvents;

namespace Geolog.ViewModels.Experiments
{
    public class ExpGeoApiEvents
    {
        private readonly WeakEventImplAction<IExpUndoProps> _onModifyExp;
        private readonly WeakEventImplAction<IExpUndoProps> _onAddExp;
        private readonly WeakEventImplAction<IExpUndoProps> _onDelExp;

        public ExpGeoApiEvents()
        {
            _onModifyExp = new WeakEventImplAction<IExpUndoProps>();
            _onAddExp = new WeakEventImplAction<IExpUndoProps>();
            _onDelExp = new WeakEventImplAction<IExpUndoProps>();
        }

        public event Action<IExpUndoProps> OnModifyExperiment
        {
            add => _onModifyExp.AddSubscriber(value);
            remove => _onModifyExp.RemoveSubscriber(value);
        }

        public event Action<IExpUndoProps> OnAddExperiment
        {
            add => _onAddExp.AddSubscriber(value);
            remove => _onAddExp.RemoveSubscriber(value);
        }

        public event Action<IExpUndoProps> OnDelExperiment
        {
            add => _onDelExp.AddSubscriber(value);
            remove => _onDelExp.RemoveSubscriber(value);
        }

        /// <summary>
        /// Null props or a null state raise nothing. Added wins only when OldExpDataString is
        /// empty; Deleted is checked next, then Modified. For example, Added plus Modified with a
        /// non-empty OldExpDataString skips the add branch and raises OnModifyExperiment.
        /// </summary>
        public void CreateExpUndo(IExpUndoProps props)
        {
            if (props == null) return;

            if (!props.ObjectState.HasValue) return;

            var state = props.ObjectState.Value;

            if(string.IsNullOrEmpty(props.OldExpDataString) && state.HasFlag(SyncObjectState.Added))
            {
                _onAddExp.Invoke(props);
            }
            else if (state.HasFlag(SyncObjectState.Deleted))
            {
                _onDelExp.Invoke(props);
            }
            else if (state.HasFlag(SyncObjectState.Modified))
            {
                _onModifyExp.Invoke(props);
            }
        }
    }
}
