using Microsoft.WindowsAPICodePack.Dialogs;

namespace Geolog.Windows
{
	/// <summary>
	/// Вызов обозревателя папок.
	/// Использование API Code Pack.
	/// </summary>
	internal static class FolderBrowserWnd
	{
		/// <summary>
		/// Показать модальное окно выбора папки.
		/// </summary>
		/// <param name="selectedPath">Путь до выбранной папки.</param>
		/// <param name="description">Описание метода диалогового окна.</param>
		/// <returns>Новый путь до выбранной папки.</returns>
		public static string Show(string selectedPath, string description)
		{
			// Without support for the common dialog no picker is shown, and null comes back just
			// as on cancel.
			if (!CommonFileDialog.IsPlatformSupported)
			{
				// Форма отображения папок отсутствует(только курсор)
				return null;
			}

		    // Picks exactly one file-system folder, starting at selectedPath.
		    var dialog = new CommonOpenFileDialog
		    {
		        EnsureReadOnly = true,
		        IsFolderPicker = true,
		        AllowNonFileSystemItems = false,
		        Multiselect = false,
		        InitialDirectory = selectedPath,
		        Title = description
		    };

		    // Null when the user cancels; otherwise the full path of the chosen folder.
		    return (dialog.ShowDialog() == CommonFileDialogResult.Ok)
				? dialog.FileName
                : null;
		}
	}
}
