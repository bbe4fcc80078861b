using System;
using CommonModel;

namespace Geolog.ViewModels.Experiments
{
    /// <summary>
    /// Snapshot of an experiment's state that undo and redo work with: its data, state and user,
    /// and the same before the edit.
    /// </summary>
    public sealed class ExpUndoProps : IExpUndoProps
    {
        public string ExpDataString { get; set; }

        public Guid Guid { get; set; }

        public string Type { get; set; }

        public Guid ProbeGuid { get; set; }

        public UserInfo UserInfo { get; set; }

        public SyncObjectState? ObjectState { get; set; }

        public string OldExpDataString { get; set; }

        public UserInfo OldUserInfo { get; set; }

        public SyncObjectState? OldObjectState { get; set; }

        public ExpUndoProps CloneExpUndoProps()
        {
            return this.CloneExpUndoProperties();
        }

        public void CopyObjStateBeforeEdit()
        {
            this.CopyObjStateBeforeEditing();
        }
    }

    internal static class ExpUndoPropsExtensions
    {
        /// <summary>
        /// A detached copy of the current and the previous state, which stays when the experiment
        /// changes or goes.
        /// </summary>
        public static ExpUndoProps CloneExpUndoProperties(this IExpUndoProps props)
        {
            return new ExpUndoProps
            {
                ExpDataString = props.ExpDataString,
                Guid = props.Guid,
                Type = props.Type,
                ProbeGuid = props.ProbeGuid,
                UserInfo = props.UserInfo,
                ObjectState = props.ObjectState,
                OldExpDataString = props.OldExpDataString,
                OldUserInfo = props.OldUserInfo,
                OldObjectState = props.OldObjectState
            };
        }

        public static void CopyObjStateBeforeEditing(this IExpUndoProps props)
        {
            props.OldExpDataString = props.ExpDataString;
            props.OldUserInfo = props.UserInfo;
            props.OldObjectState = props.ObjectState;
        }
    }
}
