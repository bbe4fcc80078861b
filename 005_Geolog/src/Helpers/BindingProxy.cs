using System.Windows;

namespace Geolog.Helpers;

/// <summary>
/// Proxy class for data binding (bindings without data contexts) via Freezable.
/// </summary>
internal sealed class BindingProxy : System.Windows.Freezable
{
    /// <summary>
    /// Freezable requires this override for cloning. Deriving from Freezable lets a proxy placed in
    /// resources take part in binding and pass Data to elements outside the visual tree.
    /// </summary>
    protected override Freezable CreateInstanceCore()
    {
        return new BindingProxy();
    }

    public static readonly DependencyProperty DataProperty =
        DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy), new UIPropertyMetadata(null));

    public object Data
    {
        get { return GetValue(DataProperty); }
        set { SetValue(DataProperty, value); }
    }
}
