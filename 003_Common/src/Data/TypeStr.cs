/*
 * Wraps a type's short name (Type.Name, without namespace) for data-contract serialization and
 * compares it by ordinal string equality, so same-named types from different namespaces match.
 */
using System;
using System.Runtime.Serialization;

namespace Common.Data
{
    /// <summary>
    /// Для работы с именем типа
    /// </summary>
    [DataContract(Namespace = "")] // убирает из xml корневой элемент this
    public struct TypeStr
    {
        public TypeStr(Type type)
        {
            Value = GetTypeName(type);
        }

        /// <summary>
        /// Generic types give their arity form, such as List`1, so List&lt;int&gt; and
        /// List&lt;string&gt; compare equal.
        /// </summary>
        private static string GetTypeName(Type type) => type.Name;

        [DataMember]
        public string Value { get; set; }

        public bool IsEqual(TypeStr p)
        {
            return p.Value == Value;
        }

        public bool NotEqual(TypeStr p)
        {
            return !IsEqual(p);
        }

        public bool IsEqual(Type type)
        {
            return GetTypeName(type) == Value;
        }

        public bool IsNullOrEmpty => string.IsNullOrEmpty(Value);
    }
}
