namespace Options.UI.ParamsGroups
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Enumerable collection of groups where each group is added directly and removed by the Guid
    /// it inherits from INamedGroup.
    /// </summary>
    public interface IParamsGroups<TGroup, TParam> : IEnumerable<TGroup>
        where TGroup : IParamsGroup<TParam>
    {
        void Add(TGroup item);

        void SetDefault();

        void RemoveGroup(Guid guid);
    }
}
