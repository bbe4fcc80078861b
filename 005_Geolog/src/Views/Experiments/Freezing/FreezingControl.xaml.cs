namespace Geolog.Views.Experiments.Freezing
{
    /// <summary>
    /// The probe's freezing tests, one tab each (the probe view model is the DataContext).
    /// </summary>
    internal sealed partial class FreezingControl
    {
        public FreezingControl()
        {
            this.InitializeComponent();
        }
    }
}
