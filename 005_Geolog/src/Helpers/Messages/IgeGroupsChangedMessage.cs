/*
 * Adds nothing to ParamGroupsChangedMessage; the separate type lets receivers register for these
 * changes alone.
 */
using System;

namespace Geolog.Helpers.Messages
{
    sealed class IgeGroupsChangedMessage : ParamGroupsChangedMessage
    {
        public IgeGroupsChangedMessage(ParamGroupChangeType changeType, Guid groupGuid)
            : base(changeType, groupGuid)
        {
        }
    }
}
