/*
 * Code-behind for a XAML control that keeps a result format in a dependency property and passes a
 * header text on to its RootExpander element.
 */
using System.Windows;

namespace Geolog.Views.Experiments
{
    /// <summary>
    /// Interaction logic for RExperimentControl.xaml
    /// </summary>
    internal sealed partial class RExperimentControl
    {
        #region DependencyProperyDefine

        /// <summary>
        /// The literal must match the wrapper's name ResultStringFormat; registration gives no
        /// metadata, so the default is null.
        /// </summary>
        public static readonly DependencyProperty ResultStringFormatProperty = DependencyProperty.Register
            ("ResultStringFormat", typeof(string), typeof(RExperimentControl));

        #endregion

        /// <summary>
        /// Конструктор
        /// </summary>
        public RExperimentControl()
        {
            InitializeComponent();
        }

        #region Proeprties

        /// <summary>
        /// Формат строки результатов
        /// </summary>
        public string ResultStringFormat
        {
            // Private getter: outside code can only write the value, while bindings use the
            // dependency property directly.
            private get => (string)GetValue(ResultStringFormatProperty);
            set => SetValue(ResultStringFormatProperty, value);
        }

        /// <summary>
        /// Заголовок эксперимента
        /// </summary>
        public string ExpHeader
        {
            set
            {
                RootExpander.ExperimentHeader = value;
            }
        }
        #endregion
    }
}
