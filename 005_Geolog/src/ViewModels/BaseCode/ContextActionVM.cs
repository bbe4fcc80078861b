/*
 * Describes one context-menu entry (header, command, optional icon and gesture text), whose values
 * are fixed once construction ends.
 */
using System.Windows.Input;
using System.Windows.Controls;

namespace Geolog.ViewModels.BaseCode
{
    public sealed class ContextActionVM
    {
        public string Header { get; private set; }
        public ICommand Command { get; private set; }
        public Image Icon { get; private set; }
        public string GestureText { get; private set; }

        public ContextActionVM(string header, ICommand command, Image icon = null, string gesture = null)
        {
            // A new Image is built from the given icon's Source and SnapsToDevicePixels, so the
            // caller's element is not placed into the menu itself. A WPF element can have only one
            // parent.
            Icon = icon == null ? null : new Image {Source = icon.Source,
                                                   SnapsToDevicePixels = icon.SnapsToDevicePixels};
            GestureText = gesture;
            Command = command;
            Header = header;
        }
    }
    }
