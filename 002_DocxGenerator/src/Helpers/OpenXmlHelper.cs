/*
 * Gives access to an OpenXmlPart as an XDocument that is parsed once and cached as an annotation
 * on the part, and writes such a document back into the part. Callers edit the document returned
 * by GetXDocument and then call Save; edits stay in memory until written.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocxGenerator.Exceptions;
using DocxGenerator.Properties;

namespace DocxGenerator.Helpers
{
    static class OpenXmlHelper
    {
        public static XDocument GetXDocument(this OpenXmlPart part)
        {
            // A document cached by an earlier call is returned as is, so every caller shares and
            // edits the same instance.
            var rootElement = part.Annotation<XDocument>();
            if (rootElement != null)
                return rootElement;

            using (StreamReader streamReader = new StreamReader(part.GetStream()))
            {
                using (XmlReader xr = XmlReader.Create(streamReader))
                {
                    rootElement = XDocument.Load(xr);
                }
            }

            part.AddAnnotation(rootElement);
            return rootElement;
        }

        public static void Save(this OpenXmlPart part)
        {
            SaveToPart(GetXDocument(part), part);
        }

        /// <summary>
        /// Запись XDocument в OpenXmlPart
        /// </summary>
        /// <param name="xDoc">XDocument</param>
        /// <param name="part">OpenXmlPart</param>
        public static void SaveToPart(this XDocument xDoc, OpenXmlPart part)
        {
            try
            {
                // A null part is skipped silently, with no error.
                if (part == null)
                {
                    return;
                }

                // FileMode.Create replaces the part's previous content instead of appending to it.
                using (XmlWriter tWriter = XmlWriter.Create(part.GetStream(FileMode.Create, FileAccess.Write)))
                {
                    xDoc.Save(tWriter);
                }
            }
            catch (Exception e)
            {
                throw new DocxGenerationException(Resources.SaveDataToPartError, e);
            }
        }
    }
}
