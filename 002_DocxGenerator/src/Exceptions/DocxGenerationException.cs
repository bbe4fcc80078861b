/*
 * Reports a failure to build a Word document from a template; the inner exception, when given,
 * keeps the original cause.
 */
using System;

namespace DocxGenerator.Exceptions
{
    /// <summary>
    /// Ошибка формирования документа Word по шаблону.
    /// </summary>
    [Serializable]
    public class DocxGenerationException : ApplicationException
    {
        public DocxGenerationException(string message)
            : base(message)
        {
        }

        public DocxGenerationException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
