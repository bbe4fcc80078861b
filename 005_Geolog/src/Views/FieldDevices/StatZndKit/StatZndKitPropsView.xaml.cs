using System.Windows;


namespace Geolog.Views.FieldDevices.StatZndKit
{
    /// <summary>
    /// Логика представления свойств набора статического зондирования
    /// </summary>
    internal sealed partial class StatZndKitPropsView
    {
        /// <summary>
        /// The name box gets focus only while it is visible, because a hidden control cannot accept
        /// focus.
        /// </summary>
        protected override void FocusFirstField()
        {
            if (NameTbox.IsVisible)
                NameTbox.Focus();
        }
    }
}
