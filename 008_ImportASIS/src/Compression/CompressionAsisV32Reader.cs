/*
 * Streams a CompressionDataSet XML file and collects each Test element whose StabEnd flag is true
 * as a TestCompression, taking the task name from the Param element. The root's children are
 * visited in a single forward pass. Elements with other names are skipped, and Test and Param
 * elements are read whole with XNode.ReadFrom. The method returns null if the root element is
 * wrong or if no stabilised test is found. Otherwise the start and end times come from the first
 * and last kept tests in document order.
 */
using System.Linq;
using System.Xml;
using System.Xml.Linq;

using ImportASIS.Common;

namespace ImportASIS.Compression
{
    /// <summary>Считыватель файлов осадки версии 32+</summary>
    public sealed class CompressionAsisV32Reader : BaseAsisV32Reader<CompressionData>
    {
        /// <summary>
        /// Child values inside Test and Param are looked up in this namespace. The root and child
        /// element names themselves are compared through reader.Name, so they match only when
        /// written without a prefix.
        /// </summary>
        private const string XmlFileNamespace = "http://tempuri.org/CompressionDataSet.xsd";

        private readonly XName _xNameStabEnd = XName.Get("StabEnd", XmlFileNamespace);

        private readonly XName _xNameDateTime = XName.Get("DateTime", XmlFileNamespace);

        private readonly XName _xNamePress = XName.Get("Press", XmlFileNamespace);

        private readonly XName _xNameDeformation = XName.Get("Deformation", XmlFileNamespace);

        private readonly XName _xNameTaskName = XName.Get("TaskName", XmlFileNamespace);

        #region Методы

        private TestCompression ReadTest(XmlReader reader)
        {
            // ReadFrom consumes the whole element and leaves the reader on the node after it, so
            // the caller must not call Read or Skip again for this element.
            var el = (XElement)XNode.ReadFrom(reader);

            // The explicit bool conversion throws when StabEnd is missing, which fails the whole
            // file. Points still being stabilised, with StabEnd false, are dropped.
            if (!(bool)el.Element(_xNameStabEnd))
            {
                return null;
            }

            // The explicit DateTime and double conversions throw if any of these elements is
            // missing.
            return new TestCompression
            {
                DateTime = (System.DateTime)el.Element(_xNameDateTime),
                Press = (double)el.Element(_xNamePress),
                Deformation = (double)el.Element(_xNameDeformation)
            };
        }

        protected override CompressionData ReadInternal(XmlReader reader)
        {
            // MoveToContent steps past the XML declaration and similar nodes to reach the root
            // element. A different root name means the file is not this kind of dataset.
            if (reader.MoveToContent() != XmlNodeType.Element || reader.Name != "CompressionDataSet")
            {
                return null;
            }

            // Moves into the first child of the root.
            if (!reader.Read())
            {
                return null;
            }

            string taskName = null;

            var tests = new System.Collections.Generic.LinkedList<TestCompression>();

            while (!reader.EOF)
            {
                // Text, end tags and other non-element nodes are passed over, and this eventually
                // reaches EOF after the root's end tag.
                if (reader.NodeType != XmlNodeType.Element)
                {
                    reader.Skip();
                    continue;
                }

                switch (reader.Name)
                {
                    case "Test":
                        var test = ReadTest(reader);
                        if (test != null)
                        {
                            tests.AddLast(test);
                        }

                        break;
                    case "Param":
                        var paramEl = (XElement)XNode.ReadFrom(reader);
                        // A missing TaskName gives null. If there are several Param elements, the
                        // last one wins.
                        taskName = (string)paramEl.Element(_xNameTaskName);
                        break;
                    default:
                        reader.Skip();
                        break;
                }
            }

            // A file with no stabilised points is reported as having no data rather than as an
            // error.
            if (!tests.Any())
            {
                return null;
            }

            // Start and end times assume that the tests appear in time order in the file.
            return new CompressionData
            {
                TaskName = taskName,
                DateTimeStart = tests.First().DateTime,
                DateTimeEnd = tests.Last().DateTime,
                TestCompressions = tests.ToArray(),
            };
        }

        #endregion
    }
}
