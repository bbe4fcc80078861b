// Stand-in for WPF's System.Windows.Media.Color (tests only): the four channels the model reads and writes.
namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
    }
}
