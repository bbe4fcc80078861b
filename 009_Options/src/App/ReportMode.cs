namespace Options.App
{
    using System.Runtime.Serialization;
    using Common.EnumExtensions;

    /// <summary>Форматы печати по умолчанию</summary>
    [DataContract( Name = "ReportMode", Namespace = "" )]
    public enum ReportMode : byte
    {
        /// <summary>.rdl</summary>
        [EnumMember( Value = "0" ), EnumDescription( "RDL" )]
        Rdl = 0,

        /// <summary>.docx</summary>
        [EnumMember( Value = "1" ), EnumDescription( "DOCX" )]
        Docx
    }
}
