/*
 * Names soil parameters in the exclusions table, reusing SoilProbeParamNameColumn with a different
 * converter. The converter takes a SoilProbeParams value, looks up its ParamInfo in
 * ParamsInfoHolder.SoilParams and builds the label control from it. Sub- and superscripts are
 * enabled for the shift parameters and the triaxial parameter.
 */
using System;
using System.Windows;
using System.Windows.Data;
using Geolog.Helpers.Exceptions;

using static Common.Data.SoilProbeUtils;

namespace Geolog.AdditionalControls.DataGridColumns
{
    /// <summary>
    /// Колонка с названием параметра грунта для исключений.
    /// </summary>
    internal sealed class ExclusionsSoilProbeParamNameColumn : SoilProbeParamNameColumn
    {
        /// <inheritdoc />
        protected override IValueConverter ValueConverter
        {
            get { return new ExclusionsProbeParamNameContentConverter(); }
        }

        /// <summary>
        /// Конвертер, который выбирает актуальное значение в ячейке.
        /// </summary>
        private sealed class ExclusionsProbeParamNameContentConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // The bound value must be a SoilProbeParams; the cast fails for any other type.
                var param = (Common.Data.SoilProbeParams) value;

                // The shift-T parameter is checked on its own because, besides the
                // sub/superscripting, its normal text is also replaced with "т".
                var isT = IsShiftTParam(param);
                var subSupScripted = isT || IsShiftCParam(param) || IsShiftFiParam(param) || IsShiftTanFiParam(param);

                subSupScripted = subSupScripted || IsTriaxCFiSigmaParam(param);

                var result = SubSuperScriptTextControl.GetControl(Options.UI.ParamsInfo.ParamsInfoHolder.SoilParams[param], subSupScripted);
                if (isT)
                {
                    result.NormalText = "т";
                }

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
