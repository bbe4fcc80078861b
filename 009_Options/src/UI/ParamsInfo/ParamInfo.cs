namespace Options.UI.ParamsInfo
{
    /// <summary>
    /// Display metadata for one column: name parts for sub/superscript rendering, tooltip text,
    /// default width and editability. Values are set once in the constructor.
    /// </summary>
    public sealed class ParamInfo
    {

        /// <summary>
        /// Here isReadOnly defaults to false, while IgeParamsInfo.AddParam defaults it to true.
        /// </summary>
        public ParamInfo(string name, string nameSubscript, string nameSuperscript, string description, double defaultWidth, bool isReadOnly = false)
        {
            Name = name;
            Description = description;
            IsReadOnly = isReadOnly;
            DefaultWidth = defaultWidth;
            NameSubscript = nameSubscript;
            NameSuperscript = nameSuperscript;
        }


        public string Name { get; private set; }

        public string NameSubscript { get; private set; }

        public string NameSuperscript { get; private set; }

        public string Description { get; private set; }

        public bool IsReadOnly { get; private set; }

        public double DefaultWidth { get; private set; }
    }
}
