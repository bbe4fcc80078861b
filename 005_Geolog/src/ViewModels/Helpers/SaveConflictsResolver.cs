/*
 * Settles save conflicts by sending all three conflict collections in a message and returning the
 * result the receiver's callback reports, or false if it never calls back.
 */
using System;
using System.Collections.Generic;
using CommonModel;
using Dal.SavingConflicts;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers;
using Geolog.Helpers.Messages;

namespace Geolog.ViewModels.Helpers
{
    sealed class SaveConflictsResolver : ISaveConflictsResolver
    {
        public bool Solve(IReadOnlyCollection<ObjectVersionConflict> objectVersionConflicts,
            IReadOnlyCollection<ObjectDeletedConflict> deletedObjectsConflicts,
            IReadOnlyCollection<Tuple<SyncObject, SavingConflictsTypes>> savingObjectsConflicts)
        {
            var solve = false;

            // BusyStateHelper is created with false around the send; solve is read right after
            // Send returns, so only a callback made during Send changes the result.
            using (new BusyStateHelper(false))
                Messenger.Default.Send(
                    new SaveConflictsResolverMessage(objectVersionConflicts, deletedObjectsConflicts,
                        savingObjectsConflicts, result => solve = result));

            return solve;
        }
    }
}
