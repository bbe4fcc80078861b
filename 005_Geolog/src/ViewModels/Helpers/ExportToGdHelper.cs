/*
 * Builds descriptive strings for export and runs converter actions, turning their known exceptions
 * into user messages. CreateProjectConnectionInfo describes the current source either as a server
 * and database or as a project file, and adds the project name. CatchGeologV4ConvertorException
 * shows any failure to the user and returns whether one occurred.
 */
using System;
using System.Linq;
using GeologVersion4Convertor.Exceptions;
using Geolog.Helpers;
using Geolog.ViewModels.Locator;
using Geolog.Properties;

namespace Geolog.ViewModels.Helpers
{
	internal static class ExportToGdHelper
	{
		public static string CreateProjectConnectionInfo ( )
		{
			var otherOpt = VMLocator.GlobalStatic.Options.Other;
			string connectString;	
			// для БД Geolog
			if ( VMLocator.GlobalStatic.MainVM.NavigatorVM.IsServerDb )
			{
				var connection = otherOpt.ConnectProfiles.LastConnection;
				// For example, server SRV and database Geo give the string SRV\Geo.
				connectString = connection.Server + "\\" + connection.DataBase;
			}
			// для файла проекта
			else
			{
				// In file mode the path comes from the first entry of the recent-files list; First
				// throws InvalidOperationException if that list is empty.
				connectString = otherOpt.RecentFiles.FileViewModelsCollection.First ( ).FileName;
			}
	
			return " путь - " + connectString + ", имя - " + VMLocator.ModelStatic.CurrentProjectVM.Name;
		}

		/// <summary>
		/// Описание программы: Geolog5_Export , версия 5.х.х.х .
		/// До запуска программы было решено, что описание программы будет таким, с надеждой, что будут только такие подключения .
		/// </summary>
		public static string CreateProgramDescription ( )
		{
			ApplicationDetails appDetails = ApplicationDetails.Instance;
			return @"Geolog5_Export, Version: " + appDetails.Version;
		}

		/// <summary>
		/// catch GeologV4ConvertorException and BusyStateHelper for convertorAction
		/// </summary>
		/// <returns>true if an error occurred</returns>
		public static bool CatchGeologV4ConvertorException( Action convertorAction )
        {
			string errorMsg = null;

			try
			{
				convertorAction ( );
			}
			catch ( InvalidOperationException )
			{
				// Any InvalidOperationException raised by the action is reported as a missing
				// driver, wherever it came from.
				errorMsg = Resources.GeologV4Convertor_DriverNotFound;
			}
			catch ( GeologV4ConvertorDbException exception )
			{
				errorMsg = Resources.GeologV4Convertor_DbException + Environment.NewLine + exception.ErrorMsg;
			}
			catch ( RootFolderNotExistsExceprtion )
			{
				errorMsg = Resources.GeologV4Convertor_RootFolderNotExists;
			}
			catch ( InvalidDbVersionException )
			{
				errorMsg = Resources.GeologV4Convertor_InvalidDbVersion;
			}
			catch ( Geolog4TemplateFileNotFoundException )
			{
				// The expected template path is built from the process's current directory.
				errorMsg = Resources.OperationFailed_FileNotFound + Environment.CurrentDirectory + @"\" + "Geolog4.template";
			}
			catch ( DifferentProjectException exception )
			{
				errorMsg = Resources.ExportToGd_DifferentProjectError + exception.DbProjectDescription;
			}
			catch ( Exception exc )
			{
				// ReSharper disable once UnusedVariable
				using ( new BusyStateHelper ( false ) )
					MsgSender.UnhandleExceptionMsgBox ( exc );
				// Unexpected exceptions go to the unhandled-exception box, with a
				// BusyStateHelper(false) scope held around it, and end the method at once with
				// true.
				return true;
			}

			if ( errorMsg != null )
			{
				using ( new BusyStateHelper ( false ) )
					MsgSender.Error ( errorMsg );
			}

			// True exactly when a known exception produced a message; a run without exceptions
			// returns false.
			return errorMsg != null;
		}
	}
}
