/*
 * Rebuilds a WordprocessingML tree, replacing content controls (w:sdt) with data selected by XPath
 * from an XML document. Transform copies ordinary elements recursively and dispatches each control
 * on its alias value. Value and CellValue substitute text, Repeat clones its content once per
 * selected node with that node as the new data context, the table kinds go to table extensions,
 * and ScatterChart goes to DocxChartHelper. XPath expressions are stored as the visible text of
 * nested controls and read by GetXpathFromContentControl. The tag lookups compare the w:alias
 * value.
 */
namespace DocxGenerator.Helpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.XPath;
    using DocumentFormat.OpenXml.Packaging;
    using Exceptions;
    using Properties;

    public static class DocxHelper
    {
        #region word xml-tags

        public const string WordNamespace = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        private static readonly XName ContCtrlTag = XName.Get("sdt", WordNamespace);
        private static readonly XName ContCtrlContentTag = XName.Get("sdtContent", WordNamespace);
        /// <summary>
        /// w:vanish hides text in run properties; TransformValue strips it so the inserted value is
        /// visible.
        /// </summary>
        private static readonly XName VanishTag = XName.Get("vanish", WordNamespace);
        private static readonly XName TextTag = XName.Get("t", WordNamespace);

        #endregion

        public static XElement GetContentControlByTag(this XContainer container, string tag)
        {
            // Searches the whole subtree at any depth and returns null when no control matches.
            return container.Descendants(ContCtrlTag)
                            .FirstOrDefault(e =>
                                            {
                                                var prop = GetContentControlProperty(e);

                                                return prop != null && prop.Value == tag;
                                            });
        }

        public static IEnumerable<XElement> GetContentControlsByTag(this XContainer container, string tag)
        {
            return container.Descendants(ContCtrlTag)
                            .Where(e =>
                                    {
                                        var prop = GetContentControlProperty(e);

                                        return prop != null && prop.Value == tag;
                                    });
        }

        /// <summary>
        /// Controls without an alias yield null and are copied by Transform like ordinary elements.
        /// </summary>
        private static XAttribute GetContentControlProperty(XContainer element)
        {
            return element.Elements(XName.Get("sdtPr", WordNamespace))
                .Elements(XName.Get("alias", WordNamespace))
                .Attributes(XName.Get("val", WordNamespace))
                .FirstOrDefault();
        }

        public static string GetXpathFromContentControl(this XContainer contentControl)
        {
            if (contentControl == null)
            {
                return null;
            }

            var contentCtrlContainer = contentControl.Element(ContCtrlContentTag);
            if (contentCtrlContainer == null)
            {
                return null;
            }

            // All text nodes are joined, so an XPath split across runs such as "Order/" and
            // "Total" becomes "Order/Total".
            var xpathItems = contentCtrlContainer.Descendants(TextTag).Select(t => (string)t);
            return string.Join(string.Empty, xpathItems);
        }

        /// <summary>
        /// Returns object because the result may be an element, null or a nested sequence. The
        /// XElement constructor flattens sequences and ignores null, so Repeat copies are spliced
        /// in place of the control, and a null result removes it.
        /// </summary>
        public static object Transform(XNode container, XNode data, OpenXmlPartContainer part = null)
        {
            var tag = container as XElement;
            if (tag != null)
            {
                var tagProp = GetContentControlProperty(tag);

                // if it is not content control tag - just regenerate it
                if (tag.Name == ContCtrlTag && tagProp != null)
                {
                    switch (tagProp.Value)
                    {
                        case "Value":
                            return TransformValue(tag, data);
                        case "CellValue":
                            return TransformValue(tag, data, "-");
                        case "Repeat":
                            return FillRepeatContent(tag, data, part);
                        case "Table":
                            return tag.FillTable(data);
                        case "ConstantTable":
                            return tag.FillConstantTable(data);
                        case "MergedCellsTable":
                            return tag.FillMergedCellsTable(data);
                        case "ComplexTable":
                            return tag.FillComplexTable(data);
                        case "ScatterChart":
                            DocxChartHelper.FillScatterChart(tag, data, part);
                            // The sdt wrapper is replaced by its w:drawing, or vanishes if it has
                            // none.
                            return tag.Descendants(XName.Get("drawing", WordNamespace)).FirstOrDefault();
                    }
                }

                return new XElement(tag.Name, tag.Attributes(), tag.Nodes().Select(n => Transform(n, data, part)));
            }

            // Text, comments and other non-element nodes are reused unchanged.
            return container;
        }

        private static object FillRepeatContent(XContainer repeatContainer, XNode data, OpenXmlPartContainer part = null)
        {
            var content = repeatContainer.GetContentControlByTag("Content");
            var repeatDataContext = repeatContainer.GetContentControlByTag("RepeatDataContext");
            var xpath = repeatDataContext.GetXpathFromContentControl();

            // select repeat elements
            var enumerable = data.XPathSelectElements(xpath);

            var contentToRepeate = content.Element(ContCtrlContentTag);
            if (contentToRepeate != null)
            {
                // Each copy is a deep clone, so the template content stays intact for later items;
                // the sequence is evaluated when the enclosing XElement consumes it.
                return enumerable.Select(d => new XElement(contentToRepeate).Elements().Select(e => Transform(e, d, part)));
            }

            return null;
        }

        public static XElement TransformValue(XContainer contentCtrl, XNode data, string emptyValueSign = null)
        {
            var matrixCell = contentCtrl.Element(ContCtrlContentTag);
            if (matrixCell != null)
            {
                try
                {
                    // Removed from the template before CreateTextElement copies its run
                    // properties, so the output is not hidden.
                    matrixCell.Descendants(VanishTag).Remove();
                    var row = data == null ? null : data.XPathSelectElement(contentCtrl.GetXpathFromContentControl());

                    // The value is the string value of the first match; no data or no match gives
                    // emptyValueSign, which is null for Value and "-" for CellValue.
                    return CreateTextElement(matrixCell, row == null ? emptyValueSign : row.Value);
                }
                catch (XPathException)
                {
                    // An invalid XPath is treated the same as a missing value.
                    return CreateTextElement(matrixCell, emptyValueSign);
                }
            }

            return null;
        }

        /// <summary>
        /// Keeps the template's formatting but drops its text. With a w:p, it returns that
        /// paragraph's non-run children plus one run built from the first run's properties; any
        /// other runs are dropped. Without a w:p, it rebuilds the w:r directly. A null value gives
        /// an empty w:t.
        /// </summary>
        private static XElement CreateTextElement(XContainer sdtContent, string value = null)
        {
            var paragraphTag = XName.Get("p", WordNamespace);
            var runTag = XName.Get("r", WordNamespace);

            var paragraph = sdtContent.Element(paragraphTag);
            if (paragraph == null)
            {
                var run = sdtContent.Element(runTag);
                if (run == null)
                {
                    throw new DocxGenerationException(Resources.ContentControlMustContainParagraphOrRunElement);
                }

                return new XElement(
                    runTag,
                    run.Elements().Where(e => e.Name != TextTag),
                    new XElement(TextTag, value));
            }

            var paragraphRun = paragraph.Element(runTag);
            if (paragraphRun == null)
            {
                throw new DocxGenerationException(Resources.ContentControlMustContainParagraphOrRunElement);
            }

            return new XElement(new XElement(paragraphTag,
                                             paragraph.Elements().Where(z1 => z1.Name != runTag),
                                             new XElement(runTag,
                                                          paragraphRun
                                                                   .Elements()
                                                                   .Where(z2 => z2.Name != TextTag),
                                                          new XElement(TextTag, value))));
        }
    }
}
