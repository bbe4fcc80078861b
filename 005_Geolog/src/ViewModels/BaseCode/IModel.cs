/*
 * Exposes a wrapped model; because it is covariant, an IModel<Derived> converts to an
 * IModel<Base>.
 */
namespace Geolog.ViewModels.BaseCode
{
    public interface IModel<out TModel>
    {
        TModel Model { get; }
    }
}
