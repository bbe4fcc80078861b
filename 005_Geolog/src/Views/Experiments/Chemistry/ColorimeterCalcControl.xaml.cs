/*
 * Code-behind for a colorimeter calculation panel that shows a caption and feeds a collection into
 * an autocomplete box. The collection is held in a dependency property so XAML can bind it. The
 * change callback then copies each new value onto the box's ItemsSource.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace Geolog.Views.Experiments.Chemistry
{
    /// <summary>
    /// Interaction logic for ColorimeterCalcControl.xaml
    /// </summary>
    internal sealed partial class ColorimeterCalcControl : UserControl
    {
        /// <summary>
        /// The change callback is registered here, so values arriving through a binding and through
        /// the setter both reach the box.
        /// </summary>
        public static readonly DependencyProperty SourceCollProperty =
            DependencyProperty.Register("SourceColl", typeof(IEnumerable), typeof(ColorimeterCalcControl),
                new FrameworkPropertyMetadata(OnSourceCollChanged));

        private static void OnSourceCollChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ch = (ColorimeterCalcControl)d;

            ch.AutocompleteBox.ItemsSource = (IEnumerable)e.NewValue;
        }

        public ColorimeterCalcControl()
        {
            InitializeComponent();
        }

        public string Caption
        {
            set { HeaderBlock.Text = value; }
        }

        public IEnumerable SourceColl
        {
            set
            {
                SetValue(SourceCollProperty, value);
            }
        }
    }
}
