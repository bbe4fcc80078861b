/*
 * An empty abstract message type; only derived classes can be created and sent.
 */
using GalaSoft.MvvmLight.Messaging;

namespace Geolog.Helpers.Messages
{
    public abstract class IgeColorChangedMessage : MessageBase
    {
    }
}
