using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Geolog.Helpers;

/// <summary>
/// Attached behaviour that commits the edited DataGrid cell on mouse click
/// </summary>
internal  sealed class CommitGridEditOnButtonClick
{
    /// <summary>
    /// The DependencyProperty for whether or not to enable this property.
    /// </summary>
    public static readonly DependencyProperty IsEnabledProperty =
        DependencyProperty.RegisterAttached("IsEnabled", typeof(bool), typeof(CommitGridEditOnButtonClick), new UIPropertyMetadata(false, IsEnabledChanged));

    /// <summary>
    /// The getter for the IsEnabled DP.
    /// </summary>
    public static bool GetIsEnabled(DependencyObject obj)
    {
        // Attached behaviour for DataGrids: a left click anywhere on the element commits a pending
        // cell edit before the click is handled.
        return (bool)obj.GetValue(IsEnabledProperty);
    }

    /// <summary>
    /// The setter for the IsEnabled DP.
    /// </summary>
    public static void SetIsEnabled(DependencyObject obj, bool value)
    {
        obj.SetValue(IsEnabledProperty, value);
    }

    /// <summary>
    /// Whenever IsEnabled is changed, all we need to do is check to see if
    /// its true or false and then hook/unhook our PreviewMouseLeftButtonDown event.
    /// </summary>
    private static void IsEnabledChanged(
        DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
        var uiElement = sender as FrameworkElement;
        if (uiElement == null)
            return;

        // Setting the property to false detaches the handler. Setting true twice attaches it
        // twice.
        if ((bool)e.NewValue)
        {
            uiElement.PreviewMouseLeftButtonDown += UiElement_OnPreviewMouseLeftButtonDown;
        }
        else
        {
            uiElement.PreviewMouseLeftButtonDown -= UiElement_OnPreviewMouseLeftButtonDown;
        }
    }

    /// <summary>
    /// This event Handles the ClickEvent.
    /// </summary>
    private static void UiElement_OnPreviewMouseLeftButtonDown(
        object sender, MouseButtonEventArgs e)
    {
        // The focused element is cast to FrameworkElement. Focus on any other kind of element
        // is ignored here.
        if (Keyboard.FocusedElement == null)
            return;
        var v = Keyboard.FocusedElement as FrameworkElement;
        if (v == null)
            return;
        // Commits only when keyboard focus is inside a cell that is currently in edit mode. The
        // preview event fires before the clicked control acts on stale values.
        var cell = WpfTreeHelpers.FindVisualUiParent<DataGridCell>(v);
        if (cell == null)
            return;
        if (cell.IsEditing)
        {
            var g = WpfTreeHelpers.FindVisualUiParent<DataGrid>(cell);
            g?.CommitEdit();
        }
    }
}
