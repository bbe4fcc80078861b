/*
 * Builds a .docx from a Word template and an XML data document. The template is resolved on disk
 * or extracted from an embedded resource, then copied into memory. The chart drawing-id counter is
 * reset, the main body is rewritten through DocxHelper.Transform, and the package is written to a
 * file name that is not yet taken. Any failure surfaces as DocxGenerationException.
 */
namespace DocxGenerator
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Linq;
    using Common.Utils;
    using DocumentFormat.OpenXml.Packaging;
    using Exceptions;
    using Helpers;
    using Properties;

    public static class DocumentGenerator
    {
        public static void Generate(XDocument data, string templateDir, string templateName, string outputDocumentPath)
        {
            try
            {
                if (!Directory.Exists(templateDir))
                {
                    Directory.CreateDirectory(templateDir);
                }

                var docxTemplatePath = GetTemplatePath(templateDir, Path.ChangeExtension(templateName, "docx"));
                var templateBytes = File.ReadAllBytes(docxTemplatePath);

                // В memoryStream считываем данные из файла-шаблона
                using (var memoryStream = new MemoryStream())
                {
                    // Copying the bytes into a default MemoryStream keeps the stream expandable,
                    // so the package can grow while it is edited, and the template file itself is
                    // never modified.
                    memoryStream.Write(templateBytes, 0, templateBytes.Length);

                    // Производим заполнение считанного документа данными
                    using (var document = WordprocessingDocument.Open(memoryStream, true))
                    {
                        var mainDocumentPart = document.MainDocumentPart;

                        // Must run before Transform, because FillScatterChart numbers each filled
                        // drawing from the counter set here.
                        DocxChartHelper.UpdateMaxDrawingId(mainDocumentPart);

                        var mainDocumentXDocument = mainDocumentPart.GetXDocument();
                        var transformedDocxXDocument = DocxHelper.Transform(mainDocumentXDocument.Root, data, document.MainDocumentPart) as XElement;
                        mainDocumentXDocument.Elements().First().ReplaceWith(transformedDocxXDocument);

                        mainDocumentPart.Save();
                    }

                    // Если файл уже существует - увеличиваем на единицу счетчик в названии файла
                    var docxTmpOutputPath = outputDocumentPath;
                    // Example: if C:\out\report.docx exists, the candidates are
                    // C:\out\report_(1).docx, then report_(2).docx and so on; a rooted directory
                    // makes Path.Combine drop templateDir.
                    var count = 0;
                    while (File.Exists(docxTmpOutputPath))
                    {
                        docxTmpOutputPath = Path.Combine(templateDir, string.Format("{0}\\{1}", Path.GetDirectoryName(outputDocumentPath), Path.GetFileNameWithoutExtension(outputDocumentPath)) + string.Format("_({0})", ++count)) + Path.GetExtension(outputDocumentPath);
                    }

                    // Сохраняем данные в файл
                    using (var outputFile = new FileStream(docxTmpOutputPath, FileMode.Create))
                    {
                        // Runs after the package's using block, because disposing the package
                        // flushes the edits into memoryStream; WriteTo copies the whole buffer
                        // whatever the current position.
                        memoryStream.WriteTo(outputFile);
                    }
                }
            }
            catch (DocxGenerationException)
            {
                // Helper exceptions pass through unchanged to keep their specific messages, while
                // any other exception is wrapped below.
                throw;
            }
            catch (Exception ex)
            {
                throw new DocxGenerationException(Resources.GenerateDocumentError, ex);
            }
        }

        private static string GetTemplatePath(string templateDir, string templateFileName)
        {
            var templatePath = Path.Combine(templateDir, templateFileName);
            if (!File.Exists(templatePath))
            {
                ResourceManager.Extract(Assembly.GetExecutingAssembly(), string.Join(".", "DocxGenerator.Templates", templateFileName), templatePath);
            }

            return templatePath;
        }
    }
}
