/*
 * Holds only a settable callback that receives a Connection.
 */
using System;
using Options.Other.Connections;

namespace Geolog.Helpers.Messages
{
    internal sealed class SelectConnectionMessage
    {
        public Action<Connection> Callback { get; set; }
    }
}
