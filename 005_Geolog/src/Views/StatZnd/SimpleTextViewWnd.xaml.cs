namespace Geolog.Views.StatZnd
{
    /// <summary>
    /// Window that shows a read-only text (a log of calculation errors).
    /// </summary>
    internal sealed partial class SimpleTextViewWnd
    {
        public SimpleTextViewWnd()
        {
            InitializeComponent();
        }

        public string Text
        {
            get { return TextTBox.Text; }
            set { TextTBox.Text = value; }
        }
    }
}
