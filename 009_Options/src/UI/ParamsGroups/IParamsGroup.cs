namespace Options.UI.ParamsGroups
{
    /// <summary>
    /// Because TParam is contravariant, a group of base parameters also serves as a group of
    /// derived ones.
    /// </summary>
    public interface IParamsGroup<in TParam> : INamedGroup
    {
        void Add(TParam param);

        void Remove(TParam param);

        void Reverse(int index, int count);
    }
}
