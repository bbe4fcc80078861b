/*
 * Exposes insert-item and delete-item commands as WPF ICommand instances.
 */
using GalaSoft.MvvmLight.CommandWpf;

namespace Geolog.ViewModels.Helpers
{
    public interface IAddRemoveCommands
    {
        System.Windows.Input.ICommand InsertItemCmd { get; }

        System.Windows.Input.ICommand DeleteItemCmd { get; }
    }
}
