using System;

namespace Reports.Models.IgeReport
{
    /// <summary>
    /// How a report field is named by its article: by its sign (symbol).
    /// </summary>
    public enum NameKind
    {
        Sign
    }

    /// <summary>
    /// Ties a report field to the article (item number) of the report form that shows it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class ArticleAttribute : Attribute
    {
        public ArticleAttribute(string article, NameKind nameKind)
        {
            Article = article;
            NameKind = nameKind;
        }

        public string Article { get; }

        public NameKind NameKind { get; }
    }

    /// <summary>
    /// Marks a report field whose value a report may keep once read for the whole row.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class CachedAttribute : Attribute
    {
    }
}
