/*
 * Attaches a text to an enum member, which EnumUtils.GetDescription reads and EnumFromDescription
 * matches; the text comes from a constructor or from the Text property.
 */
using System;
using JetBrains.Annotations;

namespace Common.EnumExtensions
{
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field)]
    [MeansImplicitUse]
    public sealed class EnumDescriptionAttribute : Attribute
    {
        /// <summary>
        /// Not readonly because the Text setter rewrites it after construction.
        /// </summary>
        private string _description;

        /// <summary>No text: the description is empty.</summary>
        public EnumDescriptionAttribute() : this(string.Empty)
        {
        }

        public EnumDescriptionAttribute(string description)
        {
            _description = description;
        }

        public string Description => _description;

        /// <summary>Named-argument form of <see cref="Description"/>.</summary>
        public string Text
        {
            get => _description;
            set => _description = value;
        }
    }
}
