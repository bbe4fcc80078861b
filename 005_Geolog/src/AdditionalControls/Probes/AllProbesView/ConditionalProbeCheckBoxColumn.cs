/*
 * Checkbox column whose cell content is built by a converter. Each cell's content is bound to the
 * whole row item, and only SoilProbeVM rows get a checkbox bound through the column's own Binding;
 * other rows stay empty.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Threading;
using Geolog.AdditionalControls.DataGridColumns;
using Geolog.Helpers.Exceptions;
using Geolog.ViewModels.Probes;

namespace Geolog.AdditionalControls.Probes.AllProbesView
{
    /// <summary>
    /// Колонка с флажком, который показывается только для почвенных проб.
    /// </summary>
    internal sealed class ConditionalProbeCheckBoxColumn : CheckBoxColumn
    {
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            var presenter = new ContentPresenter();

            // A binding with no Path uses the cell's data item itself; the column's Binding is
            // passed as the converter parameter so the checkbox can bind to the probe's property.
            var binding = new Binding()
            {
                Converter = new Converter(),
                ConverterParameter = this.Binding
            };
            presenter.SetBinding(ContentPresenter.ContentProperty, binding);
            return presenter;
        }

        private sealed class Converter : IValueConverter
        {

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                // Returns null for any other probe type, which leaves the cell blank.
                if (!(value is SoilProbeVM)) return null;
                var checkBox = new CheckBox()
                {
                    IsTabStop = false,
                    IsThreeState = false,
                    IsHitTestVisible = true,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center,
                };
                // IsChecked uses the column's Binding, so toggling writes to the probe through
                // that binding, not through ConvertBack.
                checkBox.SetBinding(ToggleButton.IsCheckedProperty, (BindingBase)parameter);
                return checkBox;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                // The content binding is one-way, so this is never needed and throws if called.
                throw new OneWayValueConverterException();
            }
        }
    }
}
