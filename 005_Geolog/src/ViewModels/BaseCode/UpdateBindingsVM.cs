/*
 * Raising PropertyChanged with an empty name tells WPF to refresh every binding.
 */
using GalaSoft.MvvmLight;

namespace Geolog.ViewModels.BaseCode
{
    public class UpdateBindingsVM : ViewModelBase, IUpdateBindings
    {
        public virtual void UpdateBindings()
        {
            RaisePropertyChanged(string.Empty);
        }
    }
    }
