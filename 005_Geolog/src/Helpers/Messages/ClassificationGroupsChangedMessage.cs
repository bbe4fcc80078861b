using System;

namespace Geolog.Helpers.Messages
{
    /// <summary>
    /// A change of the classification parameter groups, for receivers of these groups alone.
    /// </summary>
    sealed class ClassificationGroupsChangedMessage : ParamGroupsChangedMessage
    {
        public ClassificationGroupsChangedMessage(ParamGroupChangeType changeType, Guid groupGuid)
            : base(changeType, groupGuid)
        {
        }
    }
}
