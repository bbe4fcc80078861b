/*
 * A user control that exposes two bindable dependency properties: a WGS84 coordinates view model
 * and a read-only flag. Both can be set in markup or by data binding.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Geolog.ViewModels.Wgs84Coordinates;

namespace Geolog.AdditionalControls.WGS84
{
	[SuppressMessage("Style", "VSTHRD200:Use \"Async\" suffix for async methods", Justification = "<Ожидание>")]
	internal sealed partial class WGS84Control : UserControl
    {

		public WGS84CoordinatesVM WGSCoordinatesVM
		{
			get { return (WGS84CoordinatesVM) GetValue(WGSCoordinatesVMProperty); }
			set { SetValue(WGSCoordinatesVMProperty, value); }
		}

		/// <summary>
		/// Registered without metadata, so the value is null until something sets or binds it.
		/// </summary>
		public static readonly DependencyProperty WGSCoordinatesVMProperty =
            DependencyProperty.Register("WGSCoordinatesVM", typeof(WGS84CoordinatesVM), typeof(WGS84Control));

		public bool IsReadonly
		{
			get { return (bool) GetValue(IsReadonlyProperty); }
			set { SetValue(IsReadonlyProperty, value); }
		}

		/// <summary>
		/// The default of false leaves the control editable unless a caller sets the flag.
		/// </summary>
		public static readonly DependencyProperty IsReadonlyProperty =
			DependencyProperty.Register("IsReadonly", typeof(bool), typeof(WGS84Control), new PropertyMetadata(false));

		public WGS84Control()
        {
        InitializeComponent();
        }
    }
}
