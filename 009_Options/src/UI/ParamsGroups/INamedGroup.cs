/*
 * Identifies a group by a read-only Guid and a name that can be changed.
 */
namespace Options.UI.ParamsGroups
{
    using System;

    public interface INamedGroup
    {
        Guid Guid { get; }

        string Name { get; set; }
    }
}
