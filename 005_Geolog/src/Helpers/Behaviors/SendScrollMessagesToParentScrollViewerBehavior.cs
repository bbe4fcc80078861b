/*
 * Forwards mouse-wheel input from an element to an enclosing ScrollViewer, either the nearest one
 * or the outermost one, as SendToClosestScrollViewer chooses. The viewer is looked up on the first
 * wheel event and then cached. The event is not marked handled, so the element still receives it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Xaml.Behaviors;

namespace Geolog.Helpers.Behaviors
{
    sealed class SendScrollMessagesToParentScrollViewerBehavior : Behavior<FrameworkElement>
    {
        public bool SendToClosestScrollViewer { private get;  set; }
        private bool _needSendMeassages = true;
        private ScrollViewer _parentScrollViewer; 

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.PreviewMouseWheel += PlotOnPreviewMouseWheel;
        }

        private void PlotOnPreviewMouseWheel(object sender, MouseWheelEventArgs mouseWheelEventArgs)
        {
            if (!_needSendMeassages)
            {
                return;
            }
            if (_parentScrollViewer == null)
            {
                _parentScrollViewer = FindParentScrollViewer(AssociatedObject, SendToClosestScrollViewer);
            }
            if (_parentScrollViewer == null)
            {
                // A failed lookup turns forwarding off for good; it is never retried, even if a
                // ScrollViewer ancestor appears later.
                _needSendMeassages = false;
                return;
            }
            SetScrollViewerOffset(_parentScrollViewer, mouseWheelEventArgs);
        }

        public static void SetScrollViewerOffset(ScrollViewer viewer, MouseWheelEventArgs mouseWheelEventArgs)
        {
            // Delta is divided by 3, so a standard 120 notch moves the offset by 40 toward the
            // top, and a notch of -120 moves it by 40 down.
            viewer.ScrollToVerticalOffset(viewer.VerticalOffset - mouseWheelEventArgs.Delta / 3.0);
        }

        public static ScrollViewer FindParentScrollViewer(FrameworkElement relElt, bool findClosest = false)
        {
            ScrollViewer scrollViewer = null;
            ScrollViewer previousScrollViewer;
            do
            {
                previousScrollViewer = scrollViewer;
                relElt = scrollViewer = relElt.FindVisualUiParent<ScrollViewer>();
                if (findClosest)
                {
                    return scrollViewer;
                }
            } while (scrollViewer != null);
            // The loop climbs from one ScrollViewer ancestor to the next until none is left, so
            // previousScrollViewer holds the outermost one, or null if there was none.
            return previousScrollViewer;
        }
    }
}
