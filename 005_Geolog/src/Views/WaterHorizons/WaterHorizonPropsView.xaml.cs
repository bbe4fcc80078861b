/*
 * WPF view for water horizon properties; its focus override shows the first tab, then puts the
 * cursor in the depth box.
 */
namespace Geolog.Views.WaterHorizons
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for WaterHorizonPropsView.xaml
    /// </summary>
    internal partial class WaterHorizonPropsView : BaseItemPropsView
    {
        public WaterHorizonPropsView()
        {
            this.InitializeComponent();
        }

        protected override void FocusFirstField()
        {
            this.MainTabControl.SelectedIndex = 0;
            // Lays out the just-selected tab first, since WPF may not give focus to a control that
            // has not been laid out yet.
            this.DepthTextBox.UpdateLayout();
            this.DepthTextBox.Focus();
        }
    }
}
