/*
 * A message naming a parameter group by Guid and the kind of change made to it. It is not sealed,
 * so subclasses such as IgeGroupsChangedMessage can give it a distinct type.
 */
using System;
using GalaSoft.MvvmLight.Messaging;

namespace Geolog.Helpers.Messages
{
    internal class ParamGroupsChangedMessage : MessageBase
    {
        public ParamGroupChangeType ChangeType { get; private set; }
        public Guid GroupGuid { get; private set; }

        public ParamGroupsChangedMessage(ParamGroupChangeType changeType, Guid groupGuid)
        {
            GroupGuid = groupGuid;
            ChangeType = changeType;
        }
    }
}
