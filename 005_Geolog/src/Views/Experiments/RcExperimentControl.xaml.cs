/*
 * Code-behind for a XAML control that keeps a result format in a dependency property and passes a
 * header text on to its RootExpander element.
 */
using System.Windows;

namespace Geolog.Views.Experiments
{
    /// <summary>
    /// Interaction logic for RcExperimentControl.xaml
    /// </summary>
    internal sealed partial class RcExperimentControl
    {
        #region DependencyPropertyDefine

        public static readonly DependencyProperty ResultStringFormatProperty = DependencyProperty.Register
            (nameof(ResultStringFormat), typeof(string), typeof(RcExperimentControl));
        #endregion

        /// <summary>
        /// Конструктор
        /// </summary>
        public RcExperimentControl()
        {
            InitializeComponent();
        }

        #region Proeprties

        /// <summary>
        /// Формат отображения строки с результатом испытаний
        /// </summary>
        public string ResultStringFormat
        {
            private get => (string)GetValue(ResultStringFormatProperty);
            set => SetValue(ResultStringFormatProperty, value);
        }

        /// <summary>
        /// Заголовок эксперимента
        /// </summary>
        public string ExperimentHeader
        {
            set
            {
                // The header is not stored here: each set writes straight to RootExpander, which
                // InitializeComponent creates, and as a plain setter-only property it cannot be
                // read back or be a binding target.
                RootExpander.ExperimentHeader = value;
            }
        }
        #endregion
    }
}
