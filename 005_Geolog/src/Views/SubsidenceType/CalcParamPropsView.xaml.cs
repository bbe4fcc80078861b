namespace Geolog.Views.SubsidenceType
{
    /// <summary>
    /// Properties of one subsidence type calculation: its name, holes, IGE, pressures and results.
    /// </summary>
    internal sealed partial class CalcParamPropsView
    {
        public CalcParamPropsView()
        {
            InitializeComponent();
        }

        protected override void FocusFirstField()
        {
            if (NameTbox.IsVisible)
                NameTbox.Focus();
        }
    }
}
