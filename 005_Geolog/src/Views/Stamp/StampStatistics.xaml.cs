
namespace Geolog.Views.Stamp
{
    /// <summary>
    /// Interaction logic for StampStatistics.xaml
    /// </summary>
    internal partial class StampStatistics
    {
        public StampStatistics()
        {
            InitializeComponent();
        }
    }
}
