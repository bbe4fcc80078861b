/*
 * A DoubleTextBox set up for depths: right-aligned, with two decimals shown while unfocused.
 */
using System.Windows;
using System.Windows.Controls;

namespace Geolog.AdditionalControls.TextBoxes
{
    internal sealed class DepthTextBox : DoubleTextBox
    {
        public DepthTextBox()
        {
            HorizontalContentAlignment = HorizontalAlignment.Right;
            VerticalContentAlignment = VerticalAlignment.Center;
            FormatIfUnfocused = true;
            StringFormat = "0.00";
            InputTrimPrecision = 2;
            // Takes the style keyed by DoubleTextBox, not one keyed by this type.
            SetResourceReference(StyleProperty, typeof(DoubleTextBox));
        }
    }
}
