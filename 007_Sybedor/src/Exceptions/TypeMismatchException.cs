namespace Sybedor.Exceptions
{
    using System;

    /// <summary>
    /// Type Missmatch (реализовал абстрактный класс, имплементирующий интерфейс, некорректным типом параметра)
    /// </summary>
    [Serializable]
    public sealed class TypeMismatchException : SybedorException
    {
        /// <inheritdoc/>
        public TypeMismatchException(Type type) : base(string.Format(Properties.Resources.ObjectIsNotAnObjectOfType, type))
        {
        }
    }
}
