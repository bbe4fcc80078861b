/*
 * Streams a ShearDataset XML file in one forward pass. Each Test element becomes a TestShift with
 * its time stamp, normal and tangent press, deformation and elapsed ticks. A Param element
 * supplies the task name and a TestParam element the sample diameter. Every Test element is kept,
 * with no stabilisation filter. The method returns null if the root is wrong or there are no
 * tests. Otherwise it builds a ShiftData from the tests in document order.
 */
using System.Linq;
using System.Xml;
using System.Xml.Linq;

using ImportASIS.Common;

namespace ImportASIS.ShiftExperiment
{
    /// <summary>Считыватель файлов сдвига версии 32+</summary>
    public sealed class ShiftAsisV32Reader : BaseAsisV32Reader<ShiftData>
    {
        private const string XmlFileNamespace = "http://tempuri.org/ShearDataset.xsd";

        private readonly XName _xNameDateTime = XName.Get("DateTime", XmlFileNamespace);

        private readonly XName _xNameNormalPress = XName.Get("NormalPress", XmlFileNamespace);

        private readonly XName _xNameTangentPress = XName.Get("TangentPress", XmlFileNamespace);

        private readonly XName _xNameDeformation = XName.Get("Deformation", XmlFileNamespace);

        private readonly XName _xNameTicks = XName.Get("Ticks", XmlFileNamespace);

        private readonly XName _xNameTaskName = XName.Get("TaskName", XmlFileNamespace);

        private readonly XName _xNameSampleDiameter = XName.Get("SampleDiameter", XmlFileNamespace);

        /// <summary>
        /// Each explicit conversion throws if its element is missing, so one incomplete test fails
        /// the whole file. Ticks are 100 ns units, so 600000000 ticks is one minute.
        /// </summary>
        private TestShift ReadTest(XmlReader reader)
        {
            var el = (XElement)XNode.ReadFrom(reader);
            return new TestShift
            {
                DateTime = (System.DateTime)el.Element(_xNameDateTime),
                NormalPress = (double)el.Element(_xNameNormalPress),
                TangentPress = (double)el.Element(_xNameTangentPress),
                Deformation = (double)el.Element(_xNameDeformation),
                Time = System.TimeSpan.FromTicks((long)el.Element(_xNameTicks))
            };
        }

        protected override ShiftData ReadInternal(XmlReader reader)
        {
            if (reader.MoveToContent() != XmlNodeType.Element || reader.Name != "ShearDataset")
            {
                return null;
            }

            if (!reader.Read())
            {
                return null;
            }

            string taskName = null;
            // Stays 0 when the file has no TestParam element.
            var sampleDiameter = 0.0;
            var tests = new System.Collections.Generic.LinkedList<TestShift>();

            while (!reader.EOF)
            {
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
                    case "TestParam":
                        var testParamEl = (XElement)XNode.ReadFrom(reader);
                        // If there are several TestParam elements, the last one wins. A missing
                        // SampleDiameter makes the conversion throw.
                        sampleDiameter = (double)testParamEl.Element(_xNameSampleDiameter);
                        break;
                    default:
                        reader.Skip();
                        break;
                }
            }

            if (!tests.Any())
            {
                return null;
            }

            // ShiftData drops tests with matching tangent press, but the start and end times are
            // still taken from the full list read here.
            return new ShiftData(tests.ToArray())
            {
                TaskName = taskName,
                SampleDiameter = sampleDiameter,
                DateTimeStart = tests.First().DateTime,
                DateTimeEnd = tests.Last().DateTime
            };
        }
    }
}
