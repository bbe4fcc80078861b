// Stand-in for OxyPlot.Wpf's colour conversions between WPF and OxyPlot.
using System.Windows.Media;

namespace OxyPlot.Wpf
{
    public static class ConverterExtensions
    {
        public static OxyColor ToOxyColor(this Color color)
        {
            return OxyColor.FromArgb(color.A, color.R, color.G, color.B);
        }

        internal static Color ToColor(this OxyColor color)
        {
            return Color.FromArgb(color.A, color.R, color.G, color.B);
        }
    }
}
