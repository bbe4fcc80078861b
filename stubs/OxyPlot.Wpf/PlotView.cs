// Stand-in for OxyPlot.Wpf: a plot view control showing an OxyPlot.Core PlotModel.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://oxyplot.org/wpf", "OxyPlot.Wpf")]

namespace OxyPlot.Wpf
{
    /// <summary>
    /// Shows its <see cref="Model"/>: the model lays itself out and draws through a plain render
    /// context; no tracker, zoom or mouse handling.
    /// </summary>
    public class PlotView : Control, IPlotView
    {
        public static readonly DependencyProperty ModelProperty = DependencyProperty.Register(
            nameof(Model), typeof(PlotModel), typeof(PlotView), new PropertyMetadata(null, ModelChanged));

        public PlotModel Model
        {
            get => (PlotModel)GetValue(ModelProperty);
            set => SetValue(ModelProperty, value);
        }

        public PlotModel ActualModel => Model;

        Model IView.ActualModel => Model;

        /// <summary>
        /// This is always this fresh PlotController. The stub has no Controller property, which
        /// OxyPlot.Wpf's PlotView uses in its place when it is set.
        /// </summary>
        public IController ActualController { get; } = new PlotController();

        public OxyRect ClientArea => new OxyRect(0, 0, ActualWidth, ActualHeight);

        private static void ModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = (PlotView)d;
            // A model shows in one view at a time, as in the real control.
            ((IPlotModel)e.OldValue)?.AttachPlotView(null);
            ((IPlotModel)e.NewValue)?.AttachPlotView(view);
            view.InvalidatePlot(true);
        }

        public void InvalidatePlot(bool updateData = true)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke(new Action(() => InvalidatePlot(updateData)));
                return;
            }

            ((IPlotModel)Model)?.Update(updateData);
            InvalidateVisual();
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            var model = (IPlotModel)Model;
            if (model == null || ActualWidth <= 0 || ActualHeight <= 0)
                return;

            if (model.Background.IsVisible())
                drawingContext.DrawRectangle(new SolidColorBrush(model.Background.ToColor()), null, new Rect(RenderSize));
            var context = new DrawingRenderContext(drawingContext, VisualTreeHelper.GetDpi(this).PixelsPerDip);
            model.Render(context, ActualWidth, ActualHeight);
            context.CleanUp();
        }

        public void HideTracker()
        {
        }

        public void ShowTracker(TrackerHitResult trackerHitResult)
        {
        }

        /// <summary>
        /// This stub leaves the mouse cursor unchanged. OxyPlot.Wpf's PlotView sets its Cursor to
        /// match the cursor type.
        /// </summary>
        public void SetCursorType(CursorType cursorType)
        {
        }

        public void HideZoomRectangle()
        {
        }

        public void ShowZoomRectangle(OxyRect rectangle)
        {
        }

        public void SetClipboardText(string text)
        {
            Clipboard.SetText(text);
        }
    }
}
