/*
 * Fills scatter charts embedded in a Word document with points taken from XML data.
 * UpdateMaxDrawingId records the highest wp:docPr id found in the document's parts, and
 * FillScatterChart, called by DocxHelper.Transform for each ScatterChart control, gives its
 * drawing the next id. It then strips the chart's external workbook link and rebuilds every
 * series' numeric caches from XPath-selected points. The result is saved as a new chart part, and
 * the drawing's relationship id is repointed to that part. The counter is a static field shared by
 * all calls, so it must be reset for each document before any chart is filled.
 */
namespace DocxGenerator.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.XPath;
    using DocumentFormat.OpenXml.Packaging;
    using Exceptions;
    using Properties;

    internal static class DocxChartHelper
    {
        private const string ChartNamespace = "http://schemas.openxmlformats.org/drawingml/2006/chart";
        private const string DrawingNamespace = "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing";

        /// <summary>
        /// Highest drawing id handed out so far; each filled chart increments it so copies of one
        /// chart stay unique.
        /// </summary>
        private static uint _maxDrawingId;

        public static void UpdateMaxDrawingId(MainDocumentPart mainDocumentPart)
        {
            // Reset so a value left over from a previous document cannot leak into this one.
            _maxDrawingId = 0;

            // The Where runs lazily inside the foreach and compares against the field as it
            // changes, so the loop keeps a running maximum; ids 3, 7, 5 give 3, then 7, then 5 is
            // skipped. Image parts are excluded because they hold no XML.
            var maxDrawingId = mainDocumentPart.GetPartsOfType<OpenXmlPart>()
                .Where(part => part.GetType() != typeof(ImagePart))
                .Concat(new[] { mainDocumentPart })
                .Select(GetMaxDrawingId)
                .Where(id => id > _maxDrawingId);
            foreach (var id in maxDrawingId)
            {
                _maxDrawingId = id;
            }
        }

        public static void FillScatterChart(XContainer chartContainer, XNode data, OpenXmlPartContainer mainDocPart)
        {
            try
            {
                var chart = chartContainer.Descendants(XName.Get("chart", ChartNamespace)).FirstOrDefault();
                // Without a c:chart element or a part container there is nothing to fill, and the
                // control is left as is.
                if (chart == null || mainDocPart == null)
                {
                    return;
                }

                UpdateChartDrawingId(chartContainer);
                var chartRelationshipId = chart.Attribute(XName.Get("id", "http://schemas.openxmlformats.org/officeDocument/2006/relationships"));
                var chartPart = mainDocPart.GetPartById(chartRelationshipId.Value);

                // Removes the embedded workbook and formula references so the chart keeps only the
                // cached values written below.
                UnbindExternalData(chartPart);
                var document = chartPart.GetXDocument();
                var chartSeries = document.Descendants(XName.Get("scatterChart", ChartNamespace)).ToArray();
                var chartsCount = chartSeries.Length;
                // Only one or two scatter groups are handled: the first for the main axis, the
                // second for the secondary axis. Any other count leaves the template values in
                // place, although the external data has already been removed.
                if (chartsCount < 1 || chartsCount > 2)
                {
                    return;
                }

                var serName = XName.Get("ser", ChartNamespace);

                FillChartSeries(chartContainer.GetContentControlByTag("MainAxisSeries"), data, chartSeries[0].Elements(serName));
                if (chartsCount == 2)
                {
                    FillChartSeries(chartContainer.GetContentControlByTag("SecondaryAxisSeries"), data, chartSeries[1].Elements(serName));
                }

                // Each filled chart gets its own new part, so several copies of one template
                // chart, as a Repeat block produces, do not overwrite each other.
                var chartPart2 = mainDocPart.AddNewPart<ChartPart>();

                chartRelationshipId.Value = mainDocPart.GetIdOfPart(chartPart2);

                document.SaveToPart(chartPart2);
            }
            catch (Exception ex)
            {
                throw new DocxGenerationException(Resources.FillScatterChartError, ex);
            }
        }

        private static uint GetMaxDrawingId(OpenXmlPart part)
        {
            // With no docPr the result is 0; a non-numeric id makes uint.Parse throw.
            return part.GetXDocument()
                .Descendants(XName.Get("docPr", DrawingNamespace))
                .Select(pr => uint.Parse(pr.Attribute(XName.Get("id")).Value))
                .DefaultIfEmpty(0u)
                .Max();
        }

        private static void UpdateChartDrawingId(XContainer chartContainer)
        {
            var drawingPr = chartContainer.Descendants(XName.Get("docPr", DrawingNamespace)).FirstOrDefault();
            if (drawingPr != null)
            {
                // Example: with a maximum of 7, this drawing becomes 8 and the counter stays at 8.
                drawingPr.Attribute(XName.Get("id")).SetValue(++_maxDrawingId);
            }
        }

        private static void UnbindExternalData(OpenXmlPart chartPart)
        {
            // ToArray takes a snapshot because deleting parts while enumerating chartPart.Parts
            // would change the collection.
            foreach (var part in chartPart.Parts.ToArray())
            {
                chartPart.DeletePart(part.OpenXmlPart);
            }

            var chartsSheet = chartPart.GetXDocument();
            chartsSheet.Descendants(XName.Get("f", ChartNamespace)).Remove();
            chartsSheet.Descendants(XName.Get("externalData", ChartNamespace)).Remove();
        }

        private static void FillChartSeries(XContainer axisSeriesContainer, XNode data, IEnumerable<XElement> series)
        {
            if (axisSeriesContainer == null || data == null || series == null)
            {
                return;
            }

            // Series are paired with Serie controls by position: GetSeriePoints removes the
            // control it reads, so the next series finds the next one. Any series left without a
            // control is emptied to zero points.
            foreach (var serie in series)
            {
                // ToArray forces the lazy iterator, so the Serie control is removed before the
                // next series looks for one.
                var points = GetSeriePoints(axisSeriesContainer, data, serie).ToArray();
                FillChartSerie(serie, points);
            }
        }

        private static IEnumerable<Tuple<string, string>> GetSeriePoints(XContainer axisSeriesContainer, XNode serieData, XElement serie)
        {
            if (serieData != null && axisSeriesContainer != null)
            {
                if (serie == null)
                {
                    yield break;
                }

                var ser = axisSeriesContainer.GetContentControlByTag("Serie");
                if (ser == null)
                {
                    yield break;
                }

                // DataContext selects the rows, while X and Y are evaluated relative to each row.
                var serieDataContext = ser.GetContentControlByTag("DataContext").GetXpathFromContentControl();
                var xPath = ser.GetContentControlByTag("X").GetXpathFromContentControl();
                var yPath = ser.GetContentControlByTag("Y").GetXpathFromContentControl();

                ser.Remove();

                if (string.IsNullOrWhiteSpace(serieDataContext) || string.IsNullOrWhiteSpace(xPath))
                {
                    yield break;
                }

                if (string.IsNullOrWhiteSpace(yPath))
                {
                    yield break;
                }

                foreach (var selectedElement in serieData.XPathSelectElements(serieDataContext))
                {
                    var xPart = selectedElement.XPathSelectElement(xPath);
                    var yPart = selectedElement.XPathSelectElement(yPath);

                    double x;
                    double y;
                    // Values are parsed in the current culture and written in the invariant one,
                    // so "3,5" under a comma-decimal culture is stored as "3.5". A row missing
                    // either value is skipped, which keeps x and y aligned.
                    if (xPart != null && yPart != null && double.TryParse(xPart.Value, NumberStyles.Float, CultureInfo.CurrentCulture, out x) && double.TryParse(yPart.Value, NumberStyles.Float, CultureInfo.CurrentCulture, out y))
                    {
                        yield return Tuple.Create(x.ToString(CultureInfo.InvariantCulture), y.ToString(CultureInfo.InvariantCulture));
                    }
                }
            }
        }

        private static void FillChartSerie(XContainer ser, Tuple<string, string>[] points)
        {
            var numCacheName = XName.Get("numCache", ChartNamespace);
            // Both c:xVal and c:yVal must contain a numCache; otherwise First throws and
            // FillScatterChart wraps the error.
            var xNumCache = ser.Elements(XName.Get("xVal", ChartNamespace)).First().Descendants(numCacheName).First();
            var yNumCache = ser.Elements(XName.Get("yVal", ChartNamespace)).First().Descendants(numCacheName).First();

            xNumCache.RemoveAll();
            yNumCache.RemoveAll();

            var formatCode = new XElement(XName.Get("formatCode", ChartNamespace), "General");
            xNumCache.Add(formatCode);
            // Adding an element that already has a parent clones it, so each cache gets its own
            // formatCode and ptCount.
            yNumCache.Add(formatCode);

            var ptCount = new XElement(XName.Get("ptCount", ChartNamespace), new XAttribute(XName.Get("val"), points.Count()));
            xNumCache.Add(ptCount);
            yNumCache.Add(ptCount);

            // Points share indexes 0..n-1 in both caches, which pairs each x with its y.
            var index = 0;
            foreach (var point in points)
            {
                xNumCache.Add(CreateChartPoint(index, point.Item1));
                yNumCache.Add(CreateChartPoint(index, point.Item2));
                ++index;
            }
        }

        private static XElement CreateChartPoint(int index, string value)
        {
            return new XElement(
                XName.Get("pt", ChartNamespace),
                new XAttribute(XName.Get("idx"), index),
                new XElement(XName.Get("v", ChartNamespace), value));
        }
    }
}
