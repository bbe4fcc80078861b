/*
 * Shows a parameter name as a control built by a converter inside a read-only ContentControl. The
 * Binding setter attaches ValueConverter to any plain Binding. Because ValueConverter is virtual,
 * subclasses can swap the converter without touching GenerateElement. The default converter turns
 * a ParamInfo into a SubSuperScriptTextControl without sub/superscripting. Editing is not
 * supported.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Geolog.Helpers.Exceptions;
using Options.UI.ParamsInfo;

namespace Geolog.AdditionalControls.DataGridColumns
{
    /// <summary>
    /// Колонка с измерянием или физ. свойством грунта.
    /// </summary>
    internal class SoilProbeParamNameColumn : ToolTipColumn
    {
        /// <summary>
        /// Конвертер содержимого колонки.
        /// </summary>
        protected virtual IValueConverter ValueConverter
        {
            // A new converter is created on each read.
            get { return new ProbeParamNameContentConverter(); }
        }

        /// <summary>
        /// Shared by the nested converters here and in subclasses, so all name cells get the same
        /// placement.
        /// </summary>
        protected static readonly Thickness DataGridCellPlacementMargin = new Thickness(2, 0, -1, 0);

        public override BindingBase Binding
        {
            set
            {
                if (value is Binding b)
                {
                    b.Converter = ValueConverter;
                    base.Binding = b;
                }
                else
                {
                    base.Binding = value;
                }
            }
        }

        /// <inheritdoc />
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            // Cells cannot be built without a binding to the parameter.
            if (Binding == null)
            {
                throw new GeologException("Привязка к идентификатор параметра не задана.");
            }

            var t = new ContentControl
            {
                IsTabStop = false
            };
            // The control returned by the converter becomes the content, so the cell shows that
            // control rather than plain text.
            t.SetBinding(ContentControl.ContentProperty, Binding);

            return t;
        }

        /// <inheritdoc />
        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            throw new GeologException("Эта колонка не предусматривает режим редактирования.");
        }

        /// <summary>
        /// Конвертер, который выбирает актуальное значение в ячейке.
        /// </summary>
        private sealed class ProbeParamNameContentConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // A null value leaves the cell empty.
                if (value == null)
                {
                    return null;
                }

                var val = (ParamInfo)value;
                var result = SubSuperScriptTextControl.GetControl(val, false);
                result.Margin = DataGridCellPlacementMargin;

                return result;
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new OneWayValueConverterException();
            }
        }
    }
}
