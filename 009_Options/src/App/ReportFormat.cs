namespace Options.App
{
    using System.Runtime.Serialization;
    using Common.EnumExtensions;

    /// <summary>Форматы печати по умолчанию</summary>
    [DataContract( Name = "ReportFormat", Namespace = "" )]
    public enum ReportFormat : byte
    {
        /// <summary>Excel</summary>
        [EnumMember( Value = "0" ), EnumDescription( "MS Excel" )]
        ToExcel = 0,

        /// <summary>Word</summary>
        [EnumMember( Value = "1" ), EnumDescription( "MS Word" )]
        ToWord,

        /// <summary>PDF</summary>
        [EnumMember( Value = "2" ), EnumDescription( "PDF" )]
        ToPdf
    }
}
