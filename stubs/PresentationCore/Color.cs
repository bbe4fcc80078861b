// Stand-in for WPF's System.Windows.Media.Color (tests only): the four channels the model reads and writes,
// and the FromArgb and Colors.White that the options' default statistics rows are given.
namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color { A = a, R = r, G = g, B = b };
    }

    public static class Colors
    {
        public static Color White => Color.FromArgb(255, 255, 255, 255);
    }
}
