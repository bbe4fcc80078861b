/*
 * Attaches an integer list to an enum member; GetParamsInt returns this same array, not a copy, so
 * every caller shares it.
 */
using System;
using JetBrains.Annotations;

namespace Common.EnumExtensions
{
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field)]
    [MeansImplicitUse]
    public sealed class EnumParamsIntAttribute : Attribute
    {
        private readonly int[] _value;

        public EnumParamsIntAttribute(params int[] value)
        {
            _value = value;
        }

        public int[] Value => _value;
    }
}
