/*
 * Sends a busy flag through the default MVVM Light messenger for as long as an instance is alive.
 * A static stack shared by all instances keeps nested scopes, so each Dispose restores the flag of
 * the enclosing scope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers.Messages;

namespace Geolog.Helpers
{
    internal sealed class BusyStateHelper : IDisposable
    {
        private static readonly Stack<bool> States = new Stack<bool>();

        public BusyStateHelper(bool isBusy = true)
        {
            Messenger.Default.Send(new BusyStateMessage { IsBusy = isBusy });
            States.Push(isBusy);
        }

        public void Dispose()
        {
            // Dispose pops the top entry, not necessarily this instance's own, so scopes must be
            // disposed in the reverse order of their creation.
            if (!States.Any()) return;
            States.Pop();
            // With no enclosing scope left, false is sent.
            var isBusy = States.Any() && States.Peek();
            Messenger.Default.Send(new BusyStateMessage { IsBusy = isBusy });
        }
    }
}
