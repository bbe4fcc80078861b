/*
 * A DoubleTextBox set up for coordinates: right-aligned, with two decimals shown while unfocused.
 */
using System.Windows;
using System.Windows.Controls;

namespace Geolog.AdditionalControls.TextBoxes
{
    internal sealed class CoordinateTextBox : DoubleTextBox
    {
        public CoordinateTextBox()
        {
            HorizontalContentAlignment = HorizontalAlignment.Right;
            VerticalContentAlignment = VerticalAlignment.Center;
            FormatIfUnfocused = true;
            StringFormat = "0.00";
            // Passed unchanged to DoubleHelper.TryParseDouble when text is written back.
            InputTrimPrecision = -1;
            SetResourceReference(StyleProperty, typeof(DoubleTextBox));
        }
    }
}
