/*
 * Undo snapshot of an experiment: its data string, Guid, type, probe Guid, user info and sync
 * state. It has settable Old copies of the data, the user info and the state, plus methods to
 * clone the snapshot into an ExpUndoProps or to copy the object state before an edit.
 */
using System;
using CommonModel;
using Common.Data;
using Common.EnumExtensions;

namespace Geolog.ViewModels.Experiments
{
    public interface IExpUndoProps
    {
        string ExpDataString { get; }

        Guid Guid { get; }

        string Type { get; }

        Guid ProbeGuid { get; }

        UserInfo UserInfo { get; }

        SyncObjectState? ObjectState { get; }

        #region Для GetDeletedObject

        string OldExpDataString { get; set; }

        UserInfo OldUserInfo { get; set; }

        SyncObjectState? OldObjectState { get; set; }
        #endregion

        #region GroupSupport

        ExpUndoProps CloneExpUndoProps();

        void CopyObjStateBeforeEdit();
        #endregion
    }
}
