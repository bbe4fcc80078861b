using Geolog.Helpers.Exceptions;
using Geolog.ViewModels.Locator;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Geolog.ViewModels.SubsidenceType
{
    /// <summary>
    /// Конвертер, возвращающий имя ИГЭ по его идентификатору
    /// или строку, описывающую все ИГЭ, если идентификатор имеет значение <see cref="Guid.Empty"/>
    /// </summary>
    internal sealed class IgeGuidConverter : IValueConverter
    {
        /// <summary>
        /// Created once per converter instance; only its Name is used, as the label for the
        /// all-elements entry identified by Guid.Empty.
        /// </summary>
        private readonly IgeSelectAllViewModel _igeSelectAll;

        #region Конструкторы

        public IgeGuidConverter()
        {
            _igeSelectAll = new IgeSelectAllViewModel();
        }

        #endregion Конструкторы

        /// <summary>
        /// Преобразует значение свойства <see cref="Guid"/> в присвоенное имя ИГЭ.
        /// </summary>
        /// <param name="value">Интерпретируемое значение.</param>
        /// <param name="targetType">Не используется</param>
        /// <param name="parameter">Не используется</param>
        /// <param name="culture">Не используется</param>
        /// <returns>
        /// <see cref="DependencyProperty.UnsetValue"/> - в случае, если <paramref name="value"/> не Guid или ИГЭ не найден,
        /// строка описывающая все ИГЭ, если <paramref name="value"/> имеет значение <see cref="Guid.Empty"/>
        /// или имя найденного ИГЭ.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Guid idEntry)
            {
                // Guid.Empty stands for the aggregate over all elements, so it is answered before
                // any lookup in the project collection.
                if (idEntry == Guid.Empty)
                    return _igeSelectAll.Name;

                // Looks up the current project through the static locator on every call, so the
                // result follows whatever project is loaded at binding time.
                var ige = VMLocator.ModelStatic.ProjectData.IgeCollectionVM.FindViewModel(idEntry);
                if (ige != null)
                    return ige.Name;
            }

            // UnsetValue lets WPF fall back to the binding's FallbackValue instead of showing an
            // empty or wrong name.
            return DependencyProperty.UnsetValue;
        }

        /// <summary>
        /// Обратное преобразование не поддерживается.
        /// </summary>
        /// <param name="value">Не поддерживается.</param>
        /// <param name="targetType">Не поддерживается.</param>
        /// <param name="parameter">Не поддерживается.</param>
        /// <param name="culture">Не поддерживается.</param>
        /// <returns>Не поддерживается.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only; a two-way binding through this converter throws on write-back.
            throw new OneWayValueConverterException();
        }
    }

    /// <summary>
    /// Объект, хранящий информацию о всех ИГЭ.
    /// Предназначен, для суммарного расчета по скважинам вообще без ИГЭ.
    /// Необходим, для привязки и корректного отображения информации о расчетах.
    /// ID - всегда <see cref="Guid.Empty"/>.
    /// <see cref="IgeGuidConverter.Convert(object, Type, object, CultureInfo)"/>
    /// возвращает <see cref="Name"/>, для удобочитаемости
    /// </summary>
    internal class IgeSelectAllViewModel
    {
        #region Конструкторы

        public IgeSelectAllViewModel()
        {
            Name = "Все";
        }

        #endregion Конструкторы

        #region Свойства

        public string Name { get; private set; }

        public Guid Guid => Guid.Empty;

        #endregion Свойства
    }
}
