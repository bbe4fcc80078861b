using System;

namespace Geolog.Helpers.Exceptions
{
    /// <summary>
    /// Thrown by ConvertBack of a converter that only converts one way.
    /// </summary>
    [Serializable]
    class OneWayValueConverterException : NotSupportedException
    {
        public OneWayValueConverterException() : base("Обратное преобразование не поддерживается")
        { }
    }
}
