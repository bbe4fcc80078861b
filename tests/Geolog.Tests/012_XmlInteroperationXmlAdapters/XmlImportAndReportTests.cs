/*
 * Drives ModelXmlInteroperation's journal loaders on small XML files written to temporary paths,
 * and ReportsXml's water passport on in-memory probes. The loaders validate each file and turn
 * each row into an item. Rows whose time goes back are dropped and counted. Values that are not
 * numbers are reported to an IXmlImportErrorsResolver, whose answer decides the load's result. The
 * passport tests read the generated Probe element, whose number texts follow the current culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using Sybedor.Experiments.Chemistry;
using Sybedor.Probes;
using Sybedor.WaterHorizons;
using XmlInteroperation;
using XmlInteroperation.Exceptions;
using XmlInteroperation.ImportErrors;
using Xunit;

namespace Geolog.Tests.XmlExchange
{
    public class XmlImportAndReportTests
    {
        /// <summary>
        /// Records every message it is shown and answers with Answer, which the loader then returns
        /// as its result.
        /// </summary>
        private sealed class Resolver : IXmlImportErrorsResolver
        {
            public bool Answer;
            public List<string> Errors = new List<string>();

            public bool Solve(IReadOnlyCollection<string> errors)
            {
                Errors.AddRange(errors);
                return Answer;
            }
        }

        private static string Write(string xml)
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, xml);
            return path;
        }

        [Fact]
        public void ConsolidationJournalIsReadRowByRow()
        {
            // Numbers may use a comma or a point as the decimal mark and a space between
            // thousands: "0,12" reads as 0.12 and "1 000,5" as 1000.5, while "-" leaves the value
            // empty.
            var path = Write("<ConsolidationReport>" +
                "<ConsolidationExperiment><N1>0,12</N1><N2>1 000,5</N2><TimeM>1</TimeM></ConsolidationExperiment>" +
                "<ConsolidationExperiment><N1>0.2</N1><TimeM>0.5</TimeM></ConsolidationExperiment>" +
                "<ConsolidationExperiment><N1>-</N1><Shrinkage>0.01</Shrinkage><TimeM>2</TimeM></ConsolidationExperiment>" +
                "<ConsolidationExperiment><Time>2020-01-01T00:10:00</Time></ConsolidationExperiment>" +
                "</ConsolidationReport>");

            Assert.True(ModelXmlInteroperation.LoadConsolidationExpDataFromXml(path, out var items, out var errors, null));

            // The row going back in time is dropped and counted; a clock time gives the time of day.
            Assert.Equal(1, errors);
            // The second row's 0.5 min comes before the first row's 1 min, so it is dropped and
            // the third and fourth rows move up to indexes 1 and 2.
            Assert.Equal(3, items.Count);
            Assert.Equal(0.12, items[0].N1);
            Assert.Equal(1000.5, items[0].N2);
            // Times are kept in ticks: TimeM 1 is one minute, and the clock time 00:10 is ten
            // minutes.
            Assert.Equal(TimeSpan.TicksPerMinute, items[0].Time);
            Assert.Null(items[1].N1);
            Assert.Equal(0.01, items[1].Shrinkage);
            Assert.Equal(TimeSpan.FromMinutes(10).Ticks, items[2].Time);
        }

        [Fact]
        public void FreezingJournalTakesTheFirstGivenTimeInHours()
        {
            // The first row gives both TimeS 1800 and TimeM 600; the seconds are taken, and 1800 s
            // is 0.5 h, while the second row's TimeM 90 is 1.5 h.
            var path = Write("<FreezingReport>" +
                "<FreezingExperiment><TimeS>1800</TimeS><TimeM>600</TimeM><l>1.5</l></FreezingExperiment>" +
                "<FreezingExperiment><TimeM>90</TimeM><Tau>2</Tau></FreezingExperiment>" +
                "<FreezingExperiment><Time>1</Time></FreezingExperiment>" +
                "</FreezingReport>");

            Assert.True(ModelXmlInteroperation.LoadFreezingExpDataFromXml(path, out var items, out var errors, null));

            // One row is counted as an error; the asserts read only the first two items.
            Assert.Equal(1, errors);
            Assert.Equal(new double?[] { 0.5, 1.5 }, new[] { items[0].T, items[1].T });
            Assert.Equal(1.5, items[0].l);
            Assert.Equal(2, items[1].Tau);
        }

        [Fact]
        public void TriaxJournalCopiesTheMeasures()
        {
            var path = Write("<TriaxCompressionReport><TriaxCompressionExperiment>" +
                "<VerticalPress_MPa>0.3</VerticalPress_MPa><VerticalDeformation_mm>0.25</VerticalDeformation_mm>" +
                "<PorePress_MPa>0.01</PorePress_MPa></TriaxCompressionExperiment></TriaxCompressionReport>");

            Assert.True(ModelXmlInteroperation.LoadTriaxCompressionExpDataFromXml(path, out var items, null));

            // VerticalPress_MPa becomes Sigma1, the vertical deformation becomes DeltaH and the
            // pore pressure becomes U.
            Assert.Equal(0.3, Assert.Single(items).Sigma1);
            Assert.Equal(0.25, items[0].DeltaH);
            Assert.Equal(0.01, items[0].U);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ValueThatIsNoNumberGoesToTheResolver(bool answer)
        {
            // N1 is text, so the resolver receives exactly one message, built from the resource
            // with the value and the tag's name.
            var path = Write("<ConsolidationReport><ConsolidationExperiment><N1>abc</N1><N2>0.3</N2><TimeM>1</TimeM>" +
                "</ConsolidationExperiment></ConsolidationReport>");
            var resolver = new Resolver { Answer = answer };

            var loaded = ModelXmlInteroperation.LoadConsolidationExpDataFromXml(path, out var items, out _, resolver);

            Assert.Equal(string.Format(XmlInteroperation.Properties.Resources.ConsolidationParameterValueMustBeNumber, "abc", "N1"),
                Assert.Single(resolver.Errors));
            // The loader returns the resolver's answer; when it is true, the row is kept with N1
            // empty and N2 still read.
            Assert.Equal(answer, loaded);
            if (answer)
            {
                Assert.Null(Assert.Single(items).N1);
                Assert.Equal(0.3, items[0].N2);
            }
        }

        [Theory]
        [InlineData("<ConsolidationReport><Row>1</Row></ConsolidationReport>")]
        [InlineData("<FreezingReport><FreezingExperiment><l>1</l></FreezingExperiment></FreezingReport>")]
        [InlineData("no xml")]
        public void FileOutsideTheSchemaIsAValidationError(string xml)
        {
            // An element the schema does not know, a freezing journal given to the consolidation
            // loader, and text that is not XML all throw XmlValidationException, even when the
            // resolver accepts everything.
            Assert.Throws<XmlValidationException>(() =>
                ModelXmlInteroperation.LoadConsolidationExpDataFromXml(Write(xml), out _, out _, new Resolver { Answer = true }));
        }

        [Fact]
        public void SchemaIsSavedForTheUser()
        {
            var path = Path.GetTempFileName();
            ModelXmlInteroperation.SaveSummaryReportXmlSchema(path);

            XNamespace xs = "http://www.w3.org/2001/XMLSchema";
            // The saved file is an XSD whose top-level element is SummaryReport, and an empty path
            // surfaces as XmlInteroperationException.
            Assert.Equal("SummaryReport", XDocument.Load(path).Root.Element(xs + "element").Attribute("name").Value);
            Assert.Throws<XmlInteroperationException>(() => ModelXmlInteroperation.SaveSummaryReportXmlSchema(""));
        }

        [Fact]
        public void WaterPassportShowsTheProbeAnalysis()
        {
            // The invariant culture gives the report's numbers a decimal point, matching the
            // expected strings.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var probe = new WaterProbe { Name = "В-7", Depth = 3, ChemistryWaterExperiment = new ChemistryWaterExperiment() };
            probe.ChemistryWaterExperiment.Ph.Value = 6.5;
            probe.ChemistryWaterExperiment.Cl.ProbeVol = 100;
            probe.ChemistryWaterExperiment.Cl.AgNo3Concentration = 0.05;
            probe.ChemistryWaterExperiment.Cl.AgNo3TitrVolume = 2;
            // CalcResults fills the chloride results from the titration inputs: 2 ml of 0.05
            // titrant on a 100 ml probe gives 1.00 mg-eq/l and 35.45 mg/l.
            probe.ChemistryWaterExperiment.Cl.CalcResults();

            var probeXml = ReportsXml.GetWaterPassport("Объект", "Описание", new[] { probe }, new WaterHorizonCollection())
                .Root.Element("Probes").Element("Probe");

            Assert.Equal("В-7", probeXml.Element("LabNumber").Value);
            Assert.Equal("3.00", probeXml.Element("Depth").Value);
            Assert.Equal("6.50", probeXml.Element("Ph").Value);
            Assert.Equal("35.45", probeXml.Element("Cl_MgLitr").Value);
            Assert.Equal("1.00", probeXml.Element("Cl_MgEqv").Value);
            // The report derives the concrete-aggressiveness text from the pH of 6.5.
            Assert.Equal("Слабоагрессивная", probeXml.Element("PhToConcreteW4").Value);
        }

        [Fact]
        public void WaterPassportSaysKfIsBelowOneTenthWhenFlagged()
        {
            var probe = new WaterProbe { Name = "В-7", Depth = 3, ChemistryWaterExperiment = new ChemistryWaterExperiment { IsKfLess01 = true } };

            var probeXml = ReportsXml.GetWaterPassport("Объект", "Описание", new[] { probe }, new WaterHorizonCollection())
                .Root.Element("Probes").Element("Probe");

            // The flag alone, with no analysis filled in, puts the fixed text into IsKfLess01.
            Assert.Equal("Кф<0,1", probeXml.Element("IsKfLess01").Value);
        }

        [Fact]
        public void WaterPassportGroupsThousandsApartFromTheDecimalComma()
        {
            var ru = new CultureInfo("ru-RU");
            var culture = CultureInfo.CurrentCulture;
            // CurrentCulture is changed for the whole thread, so it is saved first and restored in
            // finally whatever the asserts do.
            CultureInfo.CurrentCulture = ru;
            try
            {
                var probe = new WaterProbe { Name = "В-7", Depth = 3, ChemistryWaterExperiment = new ChemistryWaterExperiment() };
                probe.ChemistryWaterExperiment.Cl.ProbeVol = 100;
                probe.ChemistryWaterExperiment.Cl.AgNo3Concentration = 0.05;
                // Fifty times the titrant of the invariant-culture test lifts chloride above a
                // thousand, to 1772.64 mg/l, so both the ru-RU group separator and the decimal
                // comma appear.
                probe.ChemistryWaterExperiment.Cl.AgNo3TitrVolume = 100;
                probe.ChemistryWaterExperiment.Cl.CalcResults();

                var probeXml = ReportsXml.GetWaterPassport("Объект", "Описание", new[] { probe }, new WaterHorizonCollection())
                    .Root.Element("Probes").Element("Probe");

                Assert.Equal("1" + ru.NumberFormat.NumberGroupSeparator + "772,64", probeXml.Element("Cl_MgLitr").Value);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
