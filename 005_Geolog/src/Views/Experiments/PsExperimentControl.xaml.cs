namespace Geolog.Views.Experiments
{
    /// <summary>
    /// Interaction logic for PsExperimentControl.xaml
    /// </summary>
    public partial class PsExperimentControl
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public PsExperimentControl()
        {
            // Public type, unlike the other experiment controls, so it can be used outside this
            // assembly.
            InitializeComponent();
        }
    }
}
