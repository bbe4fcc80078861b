using System;
using JetBrains.Annotations;

namespace Common.EnumExtensions
{
    /// <summary>
    /// Two display texts for one enum value, returned by GetDescriptionPair as a tuple.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field)]
    [MeansImplicitUse]
    public sealed class EnumDescriptionPairAttribute : Attribute
    {
        public EnumDescriptionPairAttribute(string firstDescription, string secondDescription)
        {
            FirstDescription = firstDescription;
            SecondDescription = secondDescription;
        }

        public string FirstDescription { get; private set; }

        public string SecondDescription { get; private set; }
    }
}
