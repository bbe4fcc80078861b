/*
 * A relay command whose Execute catches any exception thrown by the wrapped action and shows it
 * through MsgSender.HandleExceptionMsgBox, so it does not propagate to the caller.
 */
using System;
using GalaSoft.MvvmLight.CommandWpf;
using Geolog.Helpers;

namespace Geolog.ViewModels.Helpers
{
	public class ExceptionHandleRelayCommand : RelayCommand
	{
		// constructors
		public ExceptionHandleRelayCommand ( Action execute ) : base ( execute )
		{
		}

		public ExceptionHandleRelayCommand ( Action execute , Func< bool > canExecute ) : base ( execute , canExecute )
		{
		}

		// execution
		public override void Execute ( object parameter )
		{
			try
			{
				base.Execute ( parameter );
			}
			catch ( Exception exc )
			{
				// ReSharper disable once LocalizableElement
				MsgSender.HandleExceptionMsgBox ( exc );
			}
		}
	}
}
