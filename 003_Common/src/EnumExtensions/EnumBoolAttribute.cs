/*
 * Attaches a fixed boolean to an enum member; EnumUtils.GetBool reads it and yields false when the
 * member lacks it.
 */
using System;
using JetBrains.Annotations;

namespace Common.EnumExtensions
{
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field)]
    [MeansImplicitUse]
    public sealed class EnumBoolAttribute : Attribute
    {
        private readonly bool _value;

        public EnumBoolAttribute(bool value)
        {
            _value = value;
        }

        public bool Value => _value;
    }
}
