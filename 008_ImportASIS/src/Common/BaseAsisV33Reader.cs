/*
 * Loads the whole XML project file into an XPathDocument and passes a navigator over it, together
 * with the file path, to the subclass's ReadInternal. The path lets subclasses find the
 * tab-separated log files that sit beside the project file, and those logs are parsed with the
 * shared CsvConfiguration. Failures are handled as in the v32 base: ImportAsisException passes
 * through and anything else is wrapped with the file-read message. Because the whole call runs
 * inside the try, errors from XPath lookups, date parsing and CSV reading are wrapped too, as long
 * as they happen before ReadInternal returns.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.XPath;

using CsvHelper.Configuration;

using ImportASIS.Exceptions;
using ImportASIS.Properties;

namespace ImportASIS.Common
{
    /// <summary>Базовый класс аналитической лаборатории версии 33+</summary>
    /// <typeparam name="T">Тип возвращаемых значений</typeparam>
    public abstract class BaseAsisV33Reader<T> : IProjectReader<T>
    {
        #region Поля

        /// <summary>
        /// The logs are tab separated, Windows-1251, with ru-RU number formatting (a decimal
        /// comma). On .NET the code page comes from the code-pages provider.
        /// </summary>
        protected readonly CsvConfiguration CsvConfiguration = new CsvConfiguration(CultureInfo.CreateSpecificCulture("ru-RU"))
                                                                 {
                                                                     Delimiter = "\t",
                                                                     Encoding = CodePagesEncodingProvider.Instance.GetEncoding("Windows-1251"),
                                                                     HasHeaderRecord = true,
                                                                 };

        private readonly XmlReaderSettings _xmlReaderSettings = new XmlReaderSettings
        {
            IgnoreComments = true,
            IgnoreWhitespace = true,
            IgnoreProcessingInstructions = true
        };

        #endregion

        protected abstract T ReadInternal(XPathNavigator xPathNavigator, string filePath);

        public T Read(string filePath)
        {
            try
            {
                using (var reader = XmlReader.Create(filePath, _xmlReaderSettings))
                {
                    // XPathDocument reads the entire document into memory, so the navigator can
                    // query it in any order rather than only moving forward.
                    var gpt = new XPathDocument(reader);
                    // The file path is needed because the measurement data lives in files in
                    // folders next to the project file.
                    return ReadInternal(gpt.CreateNavigator(), filePath);
                }
            }
            catch (ImportAsisException)
            {
                throw;
            }
            catch (Exception exception)
            {
                // Exceptions from the XML reader, from the subclass's parsing and from CsvHelper
                // all end up here.
                throw new ImportAsisException(Resources.ErrorReadingFileData, exception);
            }
        }
    }
}
