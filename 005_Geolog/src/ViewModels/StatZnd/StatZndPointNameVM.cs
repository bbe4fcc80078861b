using GalaSoft.MvvmLight;

namespace Geolog.ViewModels.StatZnd
{
    /// <summary>
    /// The number asked for a static sounding point imported from a file that holds none.
    /// </summary>
    public sealed class StatZndPointNameVM : ViewModelBase
    {
        private int? _number;

        public int? Number
        {
            get => _number;
            set
            {
                _number = value;
                RaisePropertyChanged(() => Number);
                RaisePropertyChanged(() => IsValid);
            }
        }

        public bool IsValid => _number.HasValue;
    }
}
