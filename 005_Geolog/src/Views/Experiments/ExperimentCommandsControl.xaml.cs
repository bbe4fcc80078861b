namespace Geolog.Views.Experiments
{
    using System.Windows;
    using System.Windows.Controls;
    using Geolog.ViewModels.Experiments;

    /// <summary>
    /// Interaction logic for ExperimentCommandsControl.xaml
    /// </summary>
    public sealed partial class ExperimentCommandsControl : UserControl
    {
        /// <summary>
        /// False where the host shows an experiment that is part of another and can't be deleted
        /// on its own (the moisture after a compression or triaxial test): no delete is offered.
        /// </summary>
        public static readonly DependencyProperty CanDeleteProperty = DependencyProperty.Register(
            "CanDelete", typeof(bool), typeof(ExperimentCommandsControl), new PropertyMetadata(true));

        public bool CanDelete
        {
            get => (bool)GetValue(CanDeleteProperty);
            set => SetValue(CanDeleteProperty, value);
        }

        public ExperimentCommandsControl()
        {
            this.InitializeComponent();
        }
        
        private void AddExp_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.DataContext is IBaseExpVmProps ctxt) ctxt.AddExperiment();
        }

        private void ExpInfo_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Does nothing when the DataContext is not an IBaseExpVmProps, so the button is silent
            // for other view models.
            if (this.DataContext is IBaseExpVmProps ctxt) ctxt.ShowExperimentInfo(this);
        }

        /// <summary>
        /// Removal is left to the view model; this handler asks for no confirmation itself.
        /// </summary>
        private void DeleteExp_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.DataContext is IBaseExpVmProps ctxt) ctxt.RemoveExperiment();
        }
    }
}
