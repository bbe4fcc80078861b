/*
 * Describes one table column: a display name with optional subscript and superscript, a
 * description, a default width and flags. Each property is set only by the constructors.
 */
namespace Options.UI.ParamsInfo
{
    public sealed class ParamInfo
    {

        /// <summary>
        /// Main form, used by IgeParamsInfo with an explicit read-only flag; IsAutoWidth stays
        /// false here.
        /// </summary>
        public ParamInfo(string name, string nameSubscript, string nameSuperscript, string description, double defaultWidth, bool isReadOnly = false,
            bool isChoosenDependantFilter = false)
        {
            IsChoosenDependantFilter = isChoosenDependantFilter;
            Name = name;
            Description = description;
            IsReadOnly = isReadOnly;
            DefaultWidth = defaultWidth;
            NameSubscript = nameSubscript;
            NameSuperscript = nameSuperscript;
        }


        /// <summary>
        /// Form used by the water columns: the postfix (an ion's charge) is shown as the superscript.
        /// </summary>
        public ParamInfo(string name, string nameSubscript = null, string postfix = null, double width = 0, bool isAutoWidth = false,
            string description = null)
            : this(name, nameSubscript, postfix, description, width)
        {
            // The chained call has already set IsReadOnly and IsChoosenDependantFilter to false,
            // so this form only adds the auto-width flag.
            IsAutoWidth = isAutoWidth;
        }

        public string Name { get; private set; }

        public string NameSubscript { get; private set; }

        public string NameSuperscript { get; private set; }

        public string Description { get; private set; }

        public bool IsReadOnly { get; private set; }

        public double DefaultWidth { get; private set; }

        public bool IsAutoWidth { get; private set; }

        public bool IsChoosenDependantFilter { get; private set; }
    }
}
