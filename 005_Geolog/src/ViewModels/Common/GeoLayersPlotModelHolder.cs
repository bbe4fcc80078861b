/*
 * Rebuilds a plot's annotation list so that it draws ground layers as colored horizontal bands,
 * each with a centered caption and boundary lines. RedrawLayers clears the list that is passed in,
 * then walks the layers in order. For each layer it resolves the layer's Ige guid through the
 * static locator and builds a band and a caption when an element is found. It also adds a line at
 * the layer's top, plus one more line at the bottom of the last layer. The two axes given to the
 * constructor supply the keys and limits for bands and captions, so their Minimum and Maximum must
 * be set before a redraw.
 */
using OxyPlot.Annotations;
using OxyPlot.Axes;
using OxyPlot.Wpf;

namespace Geolog.ViewModels.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Media;
    using Holes.Layers;
    using Iges;
    using Locator;
    using OxyPlot;

    internal sealed class GeoLayersPlotModelHolder
    {
        private readonly LinearAxis _xAxis;
        private readonly LinearAxis _yAxis;

        /// <summary>
        /// Builds a bordered caption box centered on the given data point. It is drawn above the
        /// series so that the band fill cannot hide it.
        /// </summary>
        private TextAnnotation CreateTextAnnotation(string igeName, double xPos, double yPos)
        {
            var textAnnotation = new TextAnnotation
            {
                Text = igeName,
                TextHorizontalAlignment = HorizontalAlignment.Center,
                TextPosition = new DataPoint(xPos, yPos),
                XAxisKey = _xAxis.Key,
                YAxisKey = _yAxis.Key,
                TextVerticalAlignment = VerticalAlignment.Middle,
                Layer = AnnotationLayer.AboveSeries,
                Background = OxyColor.FromArgb(255, 240, 240, 240),
                Stroke = OxyColor.FromArgb(255, 150, 150, 150),
                TextColor = OxyColors.Black,
                StrokeThickness = 1,
                FontSize = 12,
                Padding = new OxyThickness(1, 0, 1, 0)
            };

            return textAnnotation;
        }

        /// <summary>
        /// The band spans the x axis range as read at creation time. If the axis limits change
        /// later, the bands keep their old width until RedrawLayers runs again.
        /// </summary>
        private RectangleAnnotation CreateRectangleAnnotation(Color igeColor, double minimumY, double maximumY)
        {
            var rcAnnotation = new RectangleAnnotation
            {
                Fill = igeColor.ToOxyColor(),
                Layer = AnnotationLayer.BelowAxes,
                MinimumX = _xAxis.Minimum,
                MaximumX = _xAxis.Maximum,
                MinimumY = minimumY,
                MaximumY = maximumY,
                XAxisKey = _xAxis.Key,
                YAxisKey = _yAxis.Key
            };
            return rcAnnotation;
        }

        /// <summary>
        /// Unlike the other two builders, this sets no axis keys, so the line is placed against the
        /// plot's default axes.
        /// </summary>
        private static LineAnnotation CreateLineAnnotation(double y)
        {
            var lineAnnotation = new LineAnnotation
            {
                Color = OxyColors.Black,
                Layer = AnnotationLayer.BelowAxes,
                Type = LineAnnotationType.Horizontal,
                LineStyle = LineStyle.Solid,
                Y = y
            };
            return lineAnnotation;
        }

        /// <summary>
        /// RedrawLayers treats a null result as a layer with no known element.
        /// </summary>
        private static IgeVM FindIge(Guid igeGuid)
        {
            return VMLocator.ModelStatic.ProjectData.IgeCollectionVM.FindViewModel(igeGuid);
        }

        public GeoLayersPlotModelHolder(LinearAxis xAxis, LinearAxis yAxis)
        {
            _xAxis = xAxis;
            _yAxis = yAxis;
        }

        public void RedrawLayers(ICollection<Annotation> annotations, GeoLayerCollectionVM layerCollectionVM)
        {
            // Clearing first means a null collection or an empty layer list leaves the plot with
            // no layer annotations at all.
            annotations.Clear();
            if (layerCollectionVM == null) return;
            var layers = layerCollectionVM.LayersCollection;
            if (!layers.Any()) return;
            // The last layer is remembered so that exactly one extra bottom boundary line is drawn
            // after the walk.
            var lastLayer = layers.Last();

            foreach (var layer in layers)
            {
                var iGe = FindIge(layer.Layer.Ige);
                // The bottom is clipped to the visible depth, so a layer ending at 25 on an axis
                // whose maximum is 20 stops at 20.
                var adjustedDepth = layer.Depth > _yAxis.Maximum ? _yAxis.Maximum : layer.Depth;
                // A layer without a resolved element gets no band or caption, but it still gets
                // its boundary lines below.
                if (iGe != null)
                {
                    var adjustedTop = layer.Top < _yAxis.Minimum ? _yAxis.Minimum : layer.Top;
                    var rectAnnotation = CreateRectangleAnnotation(iGe.Color, adjustedTop, adjustedDepth);

                    // This is half the band width. For an x range of 0 to 10 it gives 5.
                    var xPos = (rectAnnotation.MaximumX - rectAnnotation.MinimumX) / 2;
                    // This is the vertical midpoint of the clipped band. A band from 2 to 6 puts
                    // the caption at 4.
                    var yPos = rectAnnotation.MinimumY + (rectAnnotation.MaximumY - rectAnnotation.MinimumY) / 2;
                    var textAnnotation = CreateTextAnnotation(iGe.Caption, xPos, yPos);

                    annotations.Add(rectAnnotation);
                    annotations.Add(textAnnotation);
                }

                // Only the top of the axis range limits the top line: a layer top below the axis
                // maximum is used as it is.
                annotations.Add(CreateLineAnnotation(layer.Top > _yAxis.Maximum? _yAxis.Maximum : layer.Top));

                // Последний слой - рисуем еще один контур по его низу (depth)
                if (layer == lastLayer) annotations.Add(CreateLineAnnotation(adjustedDepth));
            }
        }
    }
}
