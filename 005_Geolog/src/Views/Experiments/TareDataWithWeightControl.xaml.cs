namespace Geolog.Views.Experiments
{
    using System.Collections;
    using System.Windows;

    /// <summary>
    /// Interaction logic for TareDataWithWeightControl.xaml
    /// </summary>
    internal sealed partial class TareDataWithWeightControl
    {
        /// <summary>
        /// Declared with a change callback that forwards every new value to CustomAcb.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(TareDataWithWeightControl),
                new FrameworkPropertyMetadata(OnItemsSourceChanged));

        /// <summary>
        /// Handles <see cref="FrameworkPropertyMetadata.PropertyChangedCallback" /> for
        /// <see cref="ItemsSourceProperty" />.
        /// </summary>
        /// <param name="d">the dependency object</param>
        /// <param name="e">
        /// A <see cref="DependencyPropertyChangedEventArgs" /> that contains the event
        /// data.
        /// </param>
        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TareDataWithWeightControl)d).CustomAcb.ItemsSource = (IEnumerable)e.NewValue;
        }

        public TareDataWithWeightControl()
        {
            this.InitializeComponent();
        }

        public IEnumerable ItemsSource
        {
            // Write-only wrapper; it goes through SetValue so OnItemsSourceChanged also fires for
            // code-side sets.
            set => this.SetValue(ItemsSourceProperty, value);
        }

        public string TareNumText
        {
            // Writes straight to the TextBlock, bypassing binding, and has no getter.
            set => TareNumTextBlock.Text = value;
        }

        public string TareWeightText
        {
            set => TareWeightTextBlock.Text = value;
        }
    }
}
