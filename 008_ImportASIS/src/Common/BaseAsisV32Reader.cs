/*
 * Opens an XML project file with a reader that skips comments, whitespace and processing
 * instructions, and hands that forward-only reader to the subclass's ReadInternal. Any failure
 * other than ImportAsisException is wrapped in ImportAsisException with the file-read message, so
 * callers have one exception type to catch.
 */
using System;
using System.Xml;

using ImportASIS.Exceptions;
using ImportASIS.Properties;

namespace ImportASIS.Common
{
    /// <summary>Базовый класс аналитической лаборатории версии 32+</summary>
    /// <typeparam name="T">Тип возвращаемых значений</typeparam>
    public abstract class BaseAsisV32Reader<T> : IProjectReader<T>
    {
        #region Поля

        private readonly XmlReaderSettings _xmlReaderSettings = new XmlReaderSettings
        {
            IgnoreComments = true,
            IgnoreWhitespace = true,
            IgnoreProcessingInstructions = true
        };

        #endregion

        protected abstract T ReadInternal(XmlReader reader);

        public T Read(string filePath)
        {
            try
            {
                // The reader is disposed as soon as ReadInternal returns, so ReadInternal must
                // finish all reading before it returns.
                using (XmlReader reader = XmlReader.Create(filePath, _xmlReaderSettings))
                {
                    return ReadInternal(reader);
                }
            }
            catch (ImportAsisException)
            {
                // Rethrown as is, so an ImportAsisException raised by a subclass is not wrapped a
                // second time.
                throw;
            }
            catch (Exception exception)
            {
                throw new ImportAsisException(Resources.ErrorReadingFileData, exception);
            }
        }
    }
}
