/*
 * Code-behind for a XAML control that builds its view in the constructor and exposes a string
 * dependency property, ResultStringFormat, which a parent can set or bind.
 */
using System.Windows;

namespace Geolog.Views.Experiments
{
    /// <summary>
    /// Interaction logic for CbExperimentControl.xaml
    /// </summary>
    internal sealed partial class CbExperimentControl
    {
        #region DependencyPropertyDefine

        /// <summary>
        /// Registered with no metadata, so the default value is null; nameof keeps the registered
        /// name equal to the wrapper property's name.
        /// </summary>
        public static readonly DependencyProperty ResultStringFormatProperty = DependencyProperty.Register
            (nameof(ResultStringFormat), typeof(string), typeof(CbExperimentControl));

        #endregion

        /// <summary>
        /// Конструктор
        /// </summary>
        public CbExperimentControl()
        {
            InitializeComponent();
        }

        #region Properies

        /// <summary>
        /// Формат отображения строки с результатом испытаний
        /// </summary>
        public string ResultStringFormat
        {
            get => (string) GetValue(ResultStringFormatProperty);
            set => SetValue(ResultStringFormatProperty, value);
        }

        #endregion
    }
}
