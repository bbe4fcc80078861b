using System;
using JetBrains.Annotations;

namespace Common.EnumExtensions
{
    /// <summary>
    /// Display text for an enum value; EnumFromDescription searches by exact, case-sensitive text.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field)]
    [MeansImplicitUse]
    public sealed class EnumDescriptionAttribute : Attribute
    {
        private readonly string _description;

        public EnumDescriptionAttribute(string description)
        {
            _description = description;
        }

        public string Description => _description;
    }
}
