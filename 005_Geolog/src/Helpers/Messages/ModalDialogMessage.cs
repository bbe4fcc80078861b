/*
 * A generic modal dialog request built around a view model. Its callback gets a bool and a view
 * model of the same type. The optional sender goes to MessageBase and defaults to null.
 */
using System;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;

namespace Geolog.Helpers.Messages
{
    internal sealed class ModalDialogMessage<TDialogViewModel> : MessageBase where TDialogViewModel : ViewModelBase
    {
        public ModalDialogMessage(TDialogViewModel dialogVm, Action<bool, TDialogViewModel> callback, object sender = null) : base(sender)
        {
            ViewModel = dialogVm;
            Callback = callback;
        }

        public TDialogViewModel ViewModel { get; private set; }
        public Action<bool, TDialogViewModel> Callback { get; private set; }
    }
}
