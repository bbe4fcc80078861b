// Stand-in for OxyPlot.Wpf's renderer: draws the primitives OxyPlot.Core asks for on a WPF DrawingContext.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace OxyPlot.Wpf
{
    internal sealed class DrawingRenderContext : RenderContextBase
    {
        private readonly DrawingContext _dc;
        private readonly double _pixelsPerDip;
        private int _clips;

        public DrawingRenderContext(DrawingContext dc, double pixelsPerDip)
        {
            _dc = dc;
            _pixelsPerDip = pixelsPerDip;
            RendersToScreen = true;
        }

        /// <summary>
        /// This stub ignores lineJoin and aliased. OxyPlot.Wpf's renderer applies the join and
        /// draws aliased lines without anti-aliasing.
        /// </summary>
        public override void DrawLine(IList<ScreenPoint> points, OxyColor stroke, double thickness, double[] dashArray,
            LineJoin lineJoin, bool aliased)
        {
            Draw(points, false, OxyColors.Undefined, stroke, thickness, dashArray);
        }

        public override void DrawPolygon(IList<ScreenPoint> points, OxyColor fill, OxyColor stroke, double thickness,
            double[] dashArray, LineJoin lineJoin, bool aliased)
        {
            Draw(points, true, fill, stroke, thickness, dashArray);
        }

        /// <summary>
        /// This stub ignores maxSize, so the text is drawn at its full size. OxyPlot.Wpf's renderer
        /// keeps text within maxSize.
        /// </summary>
        public override void DrawText(ScreenPoint p, string text, OxyColor fill, string fontFamily, double fontSize,
            double fontWeight, double rotate, HorizontalAlignment halign, VerticalAlignment valign, OxySize? maxSize)
        {
            if (string.IsNullOrEmpty(text) || !fill.IsVisible())
                return;

            var formatted = Format(text, fontFamily, fontSize, fontWeight);
            formatted.SetForegroundBrush(new SolidColorBrush(fill.ToColor()));
            double dx = halign == HorizontalAlignment.Center ? -formatted.Width / 2 : halign == HorizontalAlignment.Right ? -formatted.Width : 0;
            double dy = valign == VerticalAlignment.Middle ? -formatted.Height / 2 : valign == VerticalAlignment.Bottom ? -formatted.Height : 0;

            _dc.PushTransform(new TranslateTransform(p.X, p.Y));
            _dc.PushTransform(new RotateTransform(rotate));
            _dc.DrawText(formatted, new Point(dx, dy));
            _dc.Pop();
            _dc.Pop();
        }

        public override OxySize MeasureText(string text, string fontFamily, double fontSize, double fontWeight)
        {
            if (string.IsNullOrEmpty(text))
                return OxySize.Empty;
            var formatted = Format(text, fontFamily, fontSize, fontWeight);
            return new OxySize(formatted.Width, formatted.Height);
        }

        public override bool SetClip(OxyRect clippingRect)
        {
            _dc.PushClip(new RectangleGeometry(new Rect(clippingRect.Left, clippingRect.Top, clippingRect.Width, clippingRect.Height)));
            _clips++;
            return true;
        }

        public override void ResetClip()
        {
            for (; _clips > 0; _clips--)
                _dc.Pop();
        }

        public override void CleanUp()
        {
            ResetClip();
        }

        private FormattedText Format(string text, string fontFamily, double fontSize, double fontWeight)
        {
            var typeface = new Typeface(new FontFamily(fontFamily ?? "Segoe UI"), FontStyles.Normal,
                FontWeight.FromOpenTypeWeight((int)(fontWeight > 0 ? fontWeight : 400)), FontStretches.Normal);
            return new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeface,
                fontSize > 0 ? fontSize : 12, Brushes.Black, _pixelsPerDip);
        }

        private void Draw(IList<ScreenPoint> points, bool closed, OxyColor fill, OxyColor stroke, double thickness, double[] dashArray)
        {
            if (points.Count < 2)
                return;

            var geometry = new StreamGeometry();
            using (var ctx = geometry.Open())
            {
                ctx.BeginFigure(new Point(points[0].X, points[0].Y), fill.IsVisible(), closed);
                ctx.PolyLineTo(points.Skip(1).Select(pt => new Point(pt.X, pt.Y)).ToList(), true, false);
            }
            geometry.Freeze();

            Pen pen = null;
            if (stroke.IsVisible() && thickness > 0)
            {
                pen = new Pen(new SolidColorBrush(stroke.ToColor()), thickness);
                if (dashArray != null)
                    pen.DashStyle = new DashStyle(dashArray, 0);
            }

            _dc.DrawGeometry(fill.IsVisible() ? new SolidColorBrush(fill.ToColor()) : null, pen, geometry);
        }
    }
}
