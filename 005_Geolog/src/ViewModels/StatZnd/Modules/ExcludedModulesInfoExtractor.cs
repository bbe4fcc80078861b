using System;
using Geolog.Helpers.Exceptions;
using Sybedor.StatZnd.Calculations.Modules;


namespace Geolog.ViewModels.StatZnd.Modules
{
    /// <summary>
    /// Конвертер для получения данных по исключенным результатам для ячейки
    /// результата по определению модуля деформации при статическом зондировании.
    /// Если значение параметра для этой ячейки было исключено, то значение конвертера
    /// равно true, иначе - false.
    /// 
    /// В конвертере адаптер выступает входным значением, а параметр ModuleResultValues указывается
    /// в конвертере внутри биндинга
    /// </summary>
    public sealed class ExcludedModulesInfoExtractor : System.Windows.Data.IValueConverter
    {
        private static readonly ExcludedModulesInfoExtractor InstanceInternal = new ExcludedModulesInfoExtractor();

        public static ExcludedModulesInfoExtractor Instance
        {
            get
            {
                return InstanceInternal;
            }
        }

        /// <summary>
        /// Принимает значение свойства ExcludedInfoAdapter из ModuleResultVM
        /// и ModuleResultValues из Параметра конвертера и возвращает bool, указывающий на то,
        /// была ли исключена данная величина для данного ресузльтата или нет.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var adapter = value as ExcludedModulesUIAdapter;
            if (adapter == null)
                throw new TypeMismatchException("Входное значение неподдержываемого типа. Должен быть 'ExcludedModulesUIAdapter'.");

            if (!(parameter is ModuleResultValues))
                throw new TypeMismatchException("Параметр неподдержываемого типа. Должно быть поле перечисления параметров результата по модулю.");

            // A cell counts as excluded when either its own value or the whole result is excluded,
            // so excluding the whole result marks every cell.
            var excluded = adapter.IsValueExcluded((ModuleResultValues) parameter) || adapter.IsValueExcluded(ModuleResultValues.ExcludedAll);

            return excluded;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new OneWayValueConverterException();
        }
    }

    /// <summary>
    /// Адаптер данных по исключенным результатам для ячейки
    /// результата по определению модуля деформации при статическом зондирования
    /// </summary>
    public sealed class ExcludedModulesUIAdapter : GalaSoft.MvvmLight.ObservableObject
    {
        private readonly ModuleResultVM _result;

        /// <summary>
        /// Holds the row so converters can ask for exclusion state without needing a reference to
        /// the row view model itself.
        /// </summary>
        public ExcludedModulesUIAdapter(ModuleResultVM result)
        {
            _result = result;
        }

        public bool IsValueExcluded(ModuleResultValues val)
        {
            return _result.IsValueExclude(val);
        }
    }
}
