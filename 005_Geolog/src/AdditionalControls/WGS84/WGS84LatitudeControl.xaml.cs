/*
 * Switches the control's layout between two grid rows, DecimalRowDefinition and DhmsRowDefinition,
 * according to DecimalMode: the chosen row takes star height and the other collapses to zero. The
 * constructor applies the starting mode and the property callback handles each later change.
 * WGSCoordinatesVM and IsReadonly are held as dependency properties that this class does not read
 * itself.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using Geolog.ViewModels.Wgs84Coordinates;

namespace Geolog.AdditionalControls.WGS84
{
    internal sealed partial class WGS84LatitudeControl : UserControl
    {
        /// <summary>
        /// No default metadata, so the value is null until set.
        /// </summary>
        public static readonly DependencyProperty WGSCoordinatesVMProperty = DependencyProperty.Register(
            nameof(WGSCoordinatesVM),
            typeof(WGS84CoordinatesVM), 
            typeof(WGS84LatitudeControl));
        public WGS84CoordinatesVM WGSCoordinatesVM
        {
            get => (WGS84CoordinatesVM)GetValue(WGSCoordinatesVMProperty);
            set => SetValue(WGSCoordinatesVMProperty, value);
        }

        /// <summary>
        /// Defaults to true; the callback fires only on changes, not for this default, which is why
        /// the constructor applies it itself.
        /// </summary>
        public static readonly DependencyProperty DecimalModeProperty = DependencyProperty.Register(
            nameof(DecimalMode), 
            typeof(bool), 
            typeof(WGS84LatitudeControl),
            new PropertyMetadata(true, PropertyChangedCallback));

        private static void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WGS84LatitudeControl control)
            {
                control.ShowHideTextBoxes((bool)e.NewValue);
            }
        }

        /// <summary>
        /// With false, the decimal row gets height 0 and the other row one star, so only the second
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
            typeof(WGS84LatitudeControl), 
            new PropertyMetadata(false));

        public bool IsReadonly
        {
            get => (bool)GetValue(IsReadonlyProperty);
            set => SetValue(IsReadonlyProperty, value);
        }

        public WGS84LatitudeControl()
        {
            InitializeComponent();
            // Skipped in the designer; InitializeComponent must come first, since it creates the
            // row definitions used here.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                ShowHideTextBoxes(DecimalMode);
            }
        }
    }
}
