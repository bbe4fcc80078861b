/*
 * Supplies a parameter's ParamInfo and lets holders be compared with each other.
 */
namespace Options.UI.ParamsGroups
{
    using System;
    using Options.UI.ParamsInfo;

    public interface IParamHolder : IEquatable<IParamHolder>
    {
        ParamInfo GetParamInfo();
    }
}
