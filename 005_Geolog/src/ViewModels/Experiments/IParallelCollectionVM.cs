/*
 * Moves through parallels with next and previous commands over a collection view, and inherits
 * insert and delete commands.
 */
using System.ComponentModel;
using GalaSoft.MvvmLight.CommandWpf;
using Geolog.ViewModels.Helpers;

namespace Geolog.ViewModels.Experiments
{
    public interface IParallelCollectionVM : IAddRemoveCommands
    {
        RelayCommand NextParallel { get; }

        RelayCommand PreviousParallel { get; }

        ICollectionView CollectionView { get; }
    }
}
