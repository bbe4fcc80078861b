/*
 * Attaches two texts to an enum member, and EnumUtils.GetDescriptionPair returns them as a tuple.
 * The constructors and named properties allow no text, one shared text or two separate texts.
 * Text, ItemName and AdjectiveItemName all write the same two backing properties, so when several
 * named arguments are given, the last one set decides any text they share.
 */
using System;
using JetBrains.Annotations;

namespace Common.EnumExtensions
{
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field)]
    [MeansImplicitUse]
    public sealed class EnumDescriptionPairAttribute : Attribute
    {
        /// <summary>No text: both descriptions empty.</summary>
        public EnumDescriptionPairAttribute() : this(string.Empty, string.Empty)
        {
        }

        /// <summary>One text for both forms.</summary>
        public EnumDescriptionPairAttribute(string description) : this(description, description)
        {
        }

        public EnumDescriptionPairAttribute(string firstDescription, string secondDescription)
        {
            FirstDescription = firstDescription;
            SecondDescription = secondDescription;
        }

        public string FirstDescription { get; private set; }

        public string SecondDescription { get; private set; }

        /// <summary>Named-argument form giving one text for both forms.</summary>
        public string Text
        {
            get => FirstDescription;
            // The getter returns only FirstDescription, so once ItemName and AdjectiveItemName
            // differ, Text reads just the first.
            set => FirstDescription = SecondDescription = value;
        }

        /// <summary>Named-argument form of <see cref="FirstDescription"/>.</summary>
        public string ItemName
        {
            get => FirstDescription;
            set => FirstDescription = value;
        }

        /// <summary>Named-argument form of <see cref="SecondDescription"/>.</summary>
        public string AdjectiveItemName
        {
            get => SecondDescription;
            set => SecondDescription = value;
        }
    }
}
