using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Linq;
using Common.Data;
using Sybedor.Iges;
using Sybedor.Probes;
using Sybedor.WaterHorizons;
using XmlInteroperation.Exceptions;
using XmlInteroperation.Properties;
using XmlInteroperation.XmlAdapters.DocxReports.Iges;
using XmlInteroperation.XmlAdapters.DocxReports.Probes;

namespace XmlInteroperation {
    /// <summary>
    ///     Позволяет получить XML-данные для различных отчётов.
    /// </summary>
    public static class ReportsXml {
        #region Public methods

        /// <summary>
        ///     Возвращает паспорт скважин с керном для печати.
        /// </summary>
        /// <param name="projectName">Наименование объекта.</param>
        /// <param name="projectDescription">Описание объекта.</param>
        /// <param name="probes">Скважины с керном по выработкам.</param>
        /// <param name="isOneCurveReport">Разрешение печати на одно кривую.</param>
        /// <returns>XML-данные для отчёта.</returns>
        public static XDocument GetProbePassport(string projectName, string projectDescription,
            IEnumerable<SoilProbe> probes, bool isOneCurveReport) {
            // Each public method passes the adapter's own type, so the element names come from
            // that adapter's data contract.
            return GetReport(typeof(ProbesPassportXmlAdapter), 
                new ProbesPassportXmlAdapter(projectName, projectDescription, probes, isOneCurveReport));
        }

        /// <summary>
        ///     Возвращает паспорт гидрогеологических точек (вода) для печати.
        /// </summary>
        /// <param name="projectName">Наименование объекта.</param>
        /// <param name="projectDescription">Описание объекта.</param>
        /// <param name="probes">Скважины с керном по выработкам.</param>
        /// <param name="waterHorizColl">Коллекция водоносных горизонтов.</param>
        /// <returns>XML-данные для отчёта.</returns>
        public static XDocument GetWaterPassport(string projectName, string projectDescription,
            IEnumerable<WaterProbe> probes, WaterHorizonCollection waterHorizColl) {
            return GetReport(typeof(WatersPassportXmlAdapter), 
                new WatersPassportXmlAdapter(projectName, projectDescription, probes, waterHorizColl));
        }

        /// <summary>
        ///     Возвращает паспорт победитовых выработок для печати.
        /// </summary>
        /// <param name="projectName">Наименование объекта.</param>
        /// <param name="projectDescription">Описание объекта.</param>
        /// <param name="probes">Скважины с керном по выработкам.</param>
        /// <param name="AreaHumidity">Влажность грунта.</param>
        /// <returns>XML-данные для отчёта.</returns>
        public static XDocument GetSoilPassport(string projectName, string projectDescription,
            IEnumerable<SoilProbe> probes, string AreaHumidity) {
            return GetReport(typeof(SoilsPassportXmlAdapter),
                new SoilsPassportXmlAdapter(projectName, projectDescription, probes, AreaHumidity));
        }

        /// <summary>
        ///     Возвращает Sybedor-отчёт.
        /// </summary>
        /// <param name="projectName">Наименование объекта.</param>
        /// <param name="projectDescription">Описание объекта.</param>
        /// <param name="iges">ИГЭ.</param>
        /// <param name="probesComparer">Сравнитель грунтовых скважин.</param>
        /// <param name="normParams">Нормативные параметры песков, пылевых грунтов и глинистых грунтов, необходимые для заполнения отчета.</param>
        /// <returns>XML-данные для отчёта.</returns>
        public static XDocument GetIgesReport(string projectName, string projectDescription, IEnumerable<Ige> iges,
            IComparer<SoilProbe> probesComparer, IEnumerable<NormParam> normParams) {
            // The comparer and norm values go to the adapter unchanged; how they order and fill
            // the report is decided there.
            return GetReport(typeof(IgesReportXmlAdapter),
                new IgesReportXmlAdapter(projectName, projectDescription, iges, probesComparer, normParams));
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        ///     Создаёт документ с отчётом на основе указанного адаптера.
        /// </summary>
        /// <param name="reportAdapterType">Тип адаптера, на основе которого будет создаваться XML-документ.</param>
        /// <param name="reportAdapter">Адаптер, на основе которого будет создаваться XML-документ.</param>
        /// <returns>
        ///     <see cref="XDocument"/>, содержащий данные для генерирации отчёта.
        /// </returns>
        private static XDocument GetReport(Type reportAdapterType, object reportAdapter) {
            try {
                // The loaded XDocument holds its own copy of the nodes, so disposing the stream
                // after Load does not affect the returned document.
                using (Stream reportStream = new MemoryStream()) {
                    // The serializer's root contract comes from the passed type, so that type must
                    // match the adapter's runtime type; a different adapter type fails
                    // serialization unless it is a known type.
                    var serializer = new DataContractSerializer(reportAdapterType);
                    serializer.WriteObject(reportStream, reportAdapter);
                    // WriteObject leaves the position at the end of the stream, so it must be
                    // rewound before loading or XDocument.Load finds no root element.
                    reportStream.Position = 0;
                    XDocument reportDoc = XDocument.Load(reportStream);
                    reportDoc.ToStringWithXmlDeclaration();
                    return reportDoc;
                }
            }
            catch (Exception ex) {
                // Any failure, from serialization or from parsing the XML, reaches callers as this
                // one exception type, with the original kept as the inner exception.
                throw new XmlInteroperationException(Resources.TransformDataToXDocumentError, ex);
            }
        }

        /// <summary>
        /// Saving to a writer produces the full text with an XML declaration in front; because
        /// StringWriter reports UTF-16, the declaration names that encoding.
        /// </summary>
        private static string ToStringWithXmlDeclaration(this XDocument doc) {
            var builder = new StringBuilder();
            var writer = new StringWriter(builder);
            doc.Save(writer);

            // Flushing before reading the builder ensures all text the writer has produced is in
            // it.
            writer.Flush();
            return builder.ToString();
        }

        #endregion Private methods
    }
}
