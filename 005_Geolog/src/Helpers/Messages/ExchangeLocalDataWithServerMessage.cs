using Geolog.ViewModels.Helpers;

namespace Geolog.Helpers.Messages
{
    /// <summary>
    /// Asks the main window to show the exchange with the server for a save or a refresh.
    /// </summary>
    internal sealed class ExchangeLocalDataWithServerMessage
    {
        public ExchangeLocalDataWithServerMessage(bool isSaveOperation, LocalWithServerDataExchangeVm viewModel)
        {
            IsSaveOperation = isSaveOperation;
            ViewModel = viewModel;
        }

        public bool IsSaveOperation { get; private set; }
        public LocalWithServerDataExchangeVm ViewModel { get; private set; }
    }
}
