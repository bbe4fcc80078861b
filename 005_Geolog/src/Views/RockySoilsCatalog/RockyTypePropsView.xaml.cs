/*
 * Code-behind for the rocky soil type properties view: it loads the XAML content and focuses the
 * name box when it is shown.
 */
using System.Windows;

namespace Geolog.Views.RockySoilsCatalog
{
    /// <summary>
    /// Логика представления свойств типа скального грунта
    /// </summary>
    internal sealed partial class RockyTypePropsView
    {
        public RockyTypePropsView()
        {
            InitializeComponent();
        }

        protected override void FocusFirstField()
        {
            // The visibility check is needed because WPF cannot give focus to a hidden box.
            if (NameTbox.IsVisible)
                NameTbox.Focus();
        }
    }
}
