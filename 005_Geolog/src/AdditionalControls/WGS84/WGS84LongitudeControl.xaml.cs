/*
 * Switches the control's layout between two grid rows, DecimalRowDefinition and DhmsRowDefinition,
 * according to DecimalMode: the selected row takes star height while the other is collapsed to
 * zero. The constructor sets the starting layout and the property callback follows every later
 * change. WGSCoordinatesVM and IsReadonly are stored as dependency properties that nothing in this
 * class reads.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using Geolog.ViewModels.Wgs84Coordinates;

namespace Geolog.AdditionalControls.WGS84
{
    internal sealed partial class WGS84LongitudeControl : UserControl
    {
        /// <summary>
        /// Registered without metadata, so the value stays null until something sets it.
        /// </summary>
        public static readonly DependencyProperty WGSCoordinatesVMProperty = DependencyProperty.Register(
            nameof(WGSCoordinatesVM),
            typeof(WGS84CoordinatesVM),
            typeof(WGS84LongitudeControl));
        public WGS84CoordinatesVM WGSCoordinatesVM
        {
            get => (WGS84CoordinatesVM)GetValue(WGSCoordinatesVMProperty);
            set => SetValue(WGSCoordinatesVMProperty, value);
        }

        /// <summary>
        /// Defaults to true; the callback runs only when the value changes, never for this default,
        /// so the constructor has to apply it.
        /// </summary>
        public static readonly DependencyProperty DecimalModeProperty = DependencyProperty.Register(
            nameof(DecimalMode), 
            typeof(bool), 
            typeof(WGS84LongitudeControl),
            new PropertyMetadata(true, PropertyChangedCallback));

        private static void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WGS84LongitudeControl control)
            {
                control.ShowHideTextBoxes((bool)e.NewValue);
            }
        }

        /// <summary>
        /// With true, the decimal row gets one star and the other row height 0, so only the decimal
        /// row takes space.
        /// </summary>
        private void ShowHideTextBoxes(bool decimalMode)
        {
            if (decimalMode)
            {
                DecimalRowDefinition.Height = new GridLength(1, GridUnitType.Star);
                DhmsRowDefinition.Height = new GridLength(0);
            }
            else
            {
                DecimalRowDefinition.Height = new GridLength(0);
                DhmsRowDefinition.Height = new GridLength(1, GridUnitType.Star);
            }
        }

        public bool DecimalMode
        {
            get => (bool)GetValue(DecimalModeProperty);
            set => SetValue(DecimalModeProperty, value);
        }

        public static readonly DependencyProperty IsReadonlyProperty = DependencyProperty.Register(
            nameof(IsReadonly), 
            typeof(bool), 
            typeof(WGS84LongitudeControl), 
            new PropertyMetadata(false));

        public bool IsReadonly
        {
            get => (bool)GetValue(IsReadonlyProperty);
            set => SetValue(IsReadonlyProperty, value);
        }

        public WGS84LongitudeControl()
        {
            InitializeComponent();
            // Skipped in the designer; it runs after InitializeComponent, which creates the row
            // definitions it sets.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                ShowHideTextBoxes(DecimalMode);
            }
        }
    }
}
