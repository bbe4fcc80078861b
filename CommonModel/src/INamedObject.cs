namespace CommonModel
{
    /// <summary>
    /// Объект с именем.
    /// </summary>
    public interface INamedObject
    {
        string Name { get; set; }
    }
}
