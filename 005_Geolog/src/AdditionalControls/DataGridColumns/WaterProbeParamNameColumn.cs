/*
 * A read-only grid column that shows a water probe parameter's name as sub- and superscript text.
 * Its Binding setter attaches a converter that looks up the bound WaterProbeParams value in the
 * parameter info holder and returns a SubSuperScriptTextControl. GenerateElement places that
 * control in a ContentControl that is not a tab stop. Editing throws, and the converter works only
 * one way.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Common.Data;
using Geolog.Helpers.Exceptions;

namespace Geolog.AdditionalControls.DataGridColumns
{
    internal sealed class WaterProbeParamNameColumn : ToolTipColumn
    {
        private static readonly Thickness DataGridCellPlacementMargin = new Thickness(2, 0, -1, 0);

        public override BindingBase Binding
        {
            set
            {
                // Only a plain Binding gets the converter, and it is set on the Binding object
                // passed in. Multi and priority bindings are stored unchanged, so their cells show
                // the raw value.
                var v = value as Binding;
                if (v != null)
                {
                    v.Converter = new WaterProbeParamNameContentConverter();
                    base.Binding = v;
                }
                else
                {
                    base.Binding = value;
                }
            }
        }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            // A cell cannot be built without a binding, so this throws instead of returning an
            // empty element.
            if (Binding == null)
            {
                throw new GeologException("Привязка к идентификатор параметра не задана.");
            }

            var cc = new ContentControl {IsTabStop = false};
            cc.SetBinding(ContentControl.ContentProperty, Binding);
            return cc;
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            // The column has no editing element, so the grid must never put it into edit mode.
            throw new GeologException("Эта колонка не предусматривает режим редактирования.");
        }


        private sealed class WaterProbeParamNameContentConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                // The value is cast to WaterProbeParams, so null or any other type throws here.
                // The margin then offsets the control inside the cell.
                SubSuperScriptTextControl res = SubSuperScriptTextControl.GetControl(
                    Options.UI.ParamsInfo.ParamsInfoHolder.WaterParams[(WaterProbeParams)value], false);
                res.Margin = DataGridCellPlacementMargin;

                return res;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new OneWayValueConverterException();
            }
        }
    }
}
