/*
 * Detects that the file behind the current local project has gone from disk and lets the user save
 * the still-open project to a new file, which is then reopened. IsLocalProjectDeleted supplies the
 * path and whether the file is missing. SaveDeletedProjectToFile uses that path to prefill a save
 * dialog, writes the data, closes the current source and opens the new file.
 */
using System.IO;
using Dal;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using GeoDal;
using Sybedor;
using Geolog.Properties;
using GalaSoft.MvvmLight.Messaging;

namespace Geolog.ViewModels.Helpers
{
	public class DeletedFileSaveHelper
	{
		private GeoModelHolder CurrentSource => ProjectManager.Instance.CurrentSource;
		private bool IsLocalProject => CurrentSource != null && CurrentSource.IsLocalProject;

		/// <summary>
		/// Null when no project is open or the open one is not local; IsLocalProjectDeleted treats
		/// null as not deleted.
		/// </summary>
		private string CurrentProjectPath
			=> IsLocalProject
				   ? CurrentSource.PortalAsLocal.DatabasePath
				   : null;

		/// <summary>
		/// True only when a local project path exists but File.Exists finds nothing there; filePath
		/// is set to the current path even when false is returned.
		/// </summary>
		public bool IsLocalProjectDeleted ( out string filePath , bool showError = true )
		{
			filePath = CurrentProjectPath;

			if ( filePath == null )
			{
				return false;
			}

			if ( File.Exists ( filePath ) )
			{
				return false;
			}

			if ( showError )
			{
				MsgSender.Error ( filePath + "\n" + Resources.SaveProjectFileNotExists );
			}

			return true;
		}

		/// <summary>
		/// Every path that finishes returns true, whether the user saved or cancelled.
		/// </summary>
		public bool SaveDeletedProjectToFile ( string currentLocalFile )
		{
			string folderName = null;
			string fileName = null;
			string currentPath = currentLocalFile;

			if ( string.IsNullOrEmpty ( currentPath ) == false )
			{
				folderName = Path.GetDirectoryName ( currentPath );
				fileName = Path.GetFileNameWithoutExtension ( currentPath );
			}

			string filePath = null;

			var fileDialogMessage = new SaveFileDialogMessage
			{
				Title = Resources.SaveProjectToFile ,
				Filter = Resources.GeologFileFilter ,
				InitialDirectory = folderName ,
				FileName = fileName ,
				Callback = result => filePath = result ,
			};

			// The dialog result arrives through Callback; the check below reads filePath right
			// after Send, so it relies on the handler calling back before Send returns.
			Messenger.Default.Send ( fileDialogMessage );

			// Отмена выбора нового файла. Работать с тем же проектом.
			if ( string.IsNullOrEmpty ( filePath ) )
			{
				return true;
			}

			using ( new BusyStateHelper ( true ) )
			// после Save-а информации об удаленном проекте будет утеряна.
			{
				// Saving must come before CloseCurrentSource, because the data to write lives in
				// the source that the project manager still holds.
				CurrentSource.SaveDeletedProjectToFile ( filePath );
				ProjectManager.Instance.CloseCurrentSource ( );

				using ( new ConnectPolicy ( ProjectManager.Instance ) )
				{
					ProjectManager.Instance.OpenLocalProject ( filePath , false , null );
				}
			}

			return true;
		}
	}
}
