/*
 * Displays a read-only text cell together with a colour taken from a second binding. Both the text
 * Binding and ColorBinding are forced to one-way, and the colour binding also gets a converter
 * that turns a Color into a SolidColorBrush. GenerateElement binds both onto a new
 * ColoredCellControl. ColorBinding must therefore be set before any cells are generated, because a
 * null binding makes SetBinding throw.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using Geolog.Helpers;
using Geolog.Helpers.ValueConverters;

namespace Geolog.AdditionalControls.DataGridColumns
{
    /// <summary>
    /// Цветная колонка.
    /// </summary>
    internal sealed class ColoredColumn : ToolTipColumn
    {
        protected override System.Windows.FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            // The label takes the cell's foreground as it is when the element is built.
            var textBlock = new ColoredCellControl
            {
                Label =
                {
                    Foreground = cell.Foreground
                }
            };

            System.Windows.Data.BindingOperations.SetBinding(textBlock, ColoredCellControl.TextProperty, Binding);
            System.Windows.Data.BindingOperations.SetBinding(textBlock, ColoredCellControl.ColorProperty, _colorBinding);

            return textBlock;
        }

        public override BindingBase Binding
        {
            set
            {
                if (value is Binding binding)
                {
                    binding.Path.ConvertPath();
                    binding.Mode = BindingMode.OneWay;
                }

                base.Binding = value;
            }
        }

        public Binding ColorBinding
        {
            set
            {
                value.Path.ConvertPath();
                // Turns the bound Color into the SolidColorBrush that
                // ColoredCellControl.ColorProperty receives.
                value.Converter = new ColorToSolidColorBrushConverter();
                value.Mode = BindingMode.OneWay;

                _colorBinding = value;
            }
        }

        protected override System.Windows.FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            throw new Exception("Цветная колонка может использоваться только в режиме read-only.");
        }

        private Binding _colorBinding;
    }
}
