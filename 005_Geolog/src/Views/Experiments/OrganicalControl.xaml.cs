/*
 * Code-behind of a user control that only loads its XAML layout and holds no logic of its own.
 */
namespace Geolog.Views.Experiments
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for OrganicalControl.xaml
    /// </summary>
    internal sealed partial class OrganicalControl : UserControl
    {
        public OrganicalControl()
        {
            this.InitializeComponent();
        }
    }
}
