/*
 * Shows one chemistry result in several units by pointing each value cell's DataContext at the
 * object assigned to Data. Write-only setters choose what shows: IsSoilControl hides either the
 * MgLitr pair or the Perc and Mg100Gr pairs, and HideTextColumn collapses the text labels.
 * IsNotManual is coerced from two plain flags.
 */
using System.Windows;
using System.Windows.Controls;
using Geolog.ViewModels.Experiments.Chemistry;

namespace Geolog.Views.Experiments.Chemistry
{
    /// <summary>
    /// Interaction logic for ResultsInUnitsControl.xaml
    /// </summary>
    internal partial class ResultsInUnitsControl : UserControl
    {
        /// <summary>
        /// StringFormat defaults to null and has no callback, so the code-behind only stores it.
        /// </summary>
        public static readonly DependencyProperty StringFormatProperty =
            DependencyProperty.Register("StringFormat", typeof(string), typeof(ResultsInUnitsControl),
                new PropertyMetadata(null));
        
        /// <summary>
        /// Coercion forces this to true while IsVaueColumnReadOnly is set, and to false while
        /// IsVaueManualOnly is.
        /// </summary>
        public static readonly DependencyProperty IsNotManualProperty = DependencyProperty.Register("IsNotManual",
            typeof(bool), typeof(ResultsInUnitsControl),
            new PropertyMetadata()
            {
                CoerceValueCallback = CoerceIsNotManual
            });

        /// <summary>
        /// Data is typed as object, but DataChanged casts any non-null value to
        /// IChemResultsInUnits, so a value of any other type throws InvalidCastException.
        /// </summary>
        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register("Data", typeof(object), typeof(ResultsInUnitsControl),
                new PropertyMetadata(DataChanged));

        public string StringFormat
        {
            get => (string)GetValue(StringFormatProperty);
            set => SetValue(StringFormatProperty, value);
        }

        public ResultsInUnitsControl()
        {
            InitializeComponent();
        }

        public bool IsNotManual
        {
            get => (bool)GetValue(IsNotManualProperty);
            set => SetValue(IsNotManualProperty, value);
        }

        public string Header
        {
            set
            {
                ValueColumnText.Text = value;
            }
        }

        /// <summary>
        /// Each branch only hides elements and never makes them visible again. Hidden still keeps
        /// their layout space, unlike Collapsed.
        /// </summary>
        public bool IsSoilControl
        {
            set
            {
                if (value)
                {
                    MgLitrText.Visibility = Visibility.Hidden;
                    MgLitrVal.Visibility = Visibility.Hidden;
                }
                else
                {
                    PercText.Visibility = Visibility.Hidden;
                    PercVal.Visibility = Visibility.Hidden;
                    Mg100GrText.Visibility = Visibility.Hidden;
                    Mg100GrVal.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Setting false makes all five labels Visible, including MgLitrText and PercText that
        /// IsSoilControl may have hidden, so the order in which these two setters run matters.
        /// </summary>
        public bool HideTextColumn
        {
            set
            {
                var visibility = value
                    ? Visibility.Collapsed
                    : Visibility.Visible;
                MgLitrText.Visibility = visibility;
                MgEqvLitrText.Visibility = visibility;
                PercText.Visibility = visibility;
                Mg100GrText.Visibility = visibility;
                EqvPercText.Visibility = visibility;
            }
        }

        /// <summary>
        /// This is a plain CLR flag. Changing it later does not re-coerce IsNotManual, because
        /// coercion runs only when IsNotManual is set or CoerceValue is called.
        /// </summary>
        public bool IsVaueColumnReadOnly { private get; set; }

        /// <summary>
        /// A value only ever typed in, editable whether or not the test is manual. Read only by
        /// CoerceIsNotManual, so it is set before IsNotManual too.
        /// </summary>
        public bool IsVaueManualOnly { get; set; }

        public object Data
        {
            set { SetValue(DataProperty, value); }
        }

        private static void DataChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Null Data is ignored, so the cells keep whatever DataContext they had before.
            if (e.NewValue == null) return;

            var wc = (IChemResultsInUnits)e.NewValue;
            var cont = (ResultsInUnitsControl)d;

            // All five value cells get the same object, and their bindings resolve against it; the
            // text labels are not touched.
            cont.MgLitrVal.DataContext = wc;
            cont.MgEqvLitrVal.DataContext = wc;
            cont.PercVal.DataContext = wc;
            cont.Mg100GrVal.DataContext = wc;
            cont.EqvPercVal.DataContext = wc;
        }

        /// <summary>
        /// While the value column is read-only, IsNotManual always coerces to true, and for a value
        /// only typed in to false, whatever value was set.
        /// </summary>
        static object CoerceIsNotManual(DependencyObject d, object baseValue)
        {
            // Read-only is checked first, so when both flags are true the result is true.
            if (((ResultsInUnitsControl)d).IsVaueColumnReadOnly)
            {
                return true;
            }
            if (((ResultsInUnitsControl)d).IsVaueManualOnly)
            {
                return false;
            }
            return baseValue;
        }
    }
}
