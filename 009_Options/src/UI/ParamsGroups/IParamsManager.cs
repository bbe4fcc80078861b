namespace Options.UI.ParamsGroups
{
    using Options.UI.ParamsInfo;

    /// <summary>
    /// Maps a parameter to its ParamInfo, and because T is contravariant a manager also accepts
    /// derived types.
    /// </summary>
    public interface IParamsManager<in T>
    {
        ParamInfo GetParamInfo(T param);
    }
}
