/*
 * Extension and static helpers that read the attributes above from enum members by reflection.
 * Each per-value reader first finds the member's field through FieldOf. When the attribute is
 * absent it falls back to ToString for texts, an empty array for integers and false for the flag.
 * The listing helpers enumerate every declared value, and two lookup helpers map names or
 * description text back to values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Common.EnumExtensions
{
    public static class EnumUtils
    {
        /// <summary>
        /// The first declared field of the value: a member's other names (aliases of equal value,
        /// declared after it) carry no attributes, and ToString may give any of the names.
        /// </summary>
        private static FieldInfo FieldOf(Enum value)
        {
            // A value matching no member, such as a cast number or a flag combination, gives null,
            // and the callers' Attribute.GetCustomAttribute then throws ArgumentNullException.
            return value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(f => Equals(f.GetValue(null), value));
        }

        public static string GetDescription(this Enum value)
        {
            return (Attribute.GetCustomAttribute(FieldOf(value), typeof(EnumDescriptionAttribute)) is EnumDescriptionAttribute attr)
                ? attr.Description
                : value.ToString();
        }

        public static Tuple<string, string> GetDescriptionPair(this Enum value)
        {
            return (Attribute.GetCustomAttribute(FieldOf(value), typeof(EnumDescriptionPairAttribute)) is EnumDescriptionPairAttribute attr)
                ? Tuple.Create(attr.FirstDescription, attr.SecondDescription)
                : Tuple.Create(value.ToString(), value.ToString());
        }

        public static int[] GetParamsInt(this Enum value)
        {
            if (Attribute.GetCustomAttribute(FieldOf(value), typeof(EnumParamsIntAttribute)) is EnumParamsIntAttribute attr)
            {
                // Returns the attribute's own array, shared by every call for this member.
                return attr.Value;
            }

            return Array.Empty<int>();
        }

        public static bool GetBool(this Enum value)
        {
            return Attribute.GetCustomAttribute(FieldOf(value), typeof(EnumBoolAttribute)) is EnumBoolAttribute attr && attr.Value;
        }

        private static IEnumerable<KeyValuePair<T, string>> GetEnumValuesAndDescriptions<T>(Func<Enum, string> getDescription) where T : struct, IComparable, IFormattable, IConvertible
        {
            Type type = typeof(T);
            // Lazy, so descriptions are computed only when the result is enumerated;
            // Enum.GetValues lists a value once per name, so aliases give repeated keys.
            return Enum.GetValues(type)
                       .Cast<T>()
                       .Select(val => new KeyValuePair<T, string>(val, getDescription((Enum)Enum.ToObject(type, val))));
        }

        public static IEnumerable<KeyValuePair<T, string>> GetEnumValuesAndDescriptions<T>() where T : struct, IComparable, IFormattable, IConvertible
        {
            return GetEnumValuesAndDescriptions<T>(GetDescription);
        }

        public static T[] GetEnumValues<T>() where T : struct, IComparable, IFormattable, IConvertible
        {
            Array array = Enum.GetValues(typeof(T));
            // The cast holds because Enum.GetValues returns an array typed as the enum itself.
            return (T[]) array;
        }

        /// <summary>
        /// Each value named among the names, with the first of them that is one of its names: a
        /// name is matched by value, since ToString of a value with aliases may give any other.
        /// </summary>
        public static Dictionary<T, string> NamesByValue<T>(IEnumerable<string> names) where T : struct, Enum
        {
            var byValue = new Dictionary<T, string>();
            foreach (var name in names)
                if (Enum.TryParse(name, out T value) && Enum.IsDefined(typeof(T), name))
                    byValue.TryAdd(value, name);
            return byValue;
        }

        public static T EnumFromDescription<T>(string description)
        {
            FieldInfo fieldInfo = typeof(T).GetFields()
                                           .FirstOrDefault(field => Attribute.GetCustomAttribute(field, typeof(EnumDescriptionAttribute)) is EnumDescriptionAttribute attribute 
                                                                 && attribute.Description == description);
            // Without a match the result is default(T), the zero value, which need not be a
            // member.
            return fieldInfo != null ? (T) fieldInfo.GetValue(null) : default;
        }
    }
}
