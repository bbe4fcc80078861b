/*
 * Dialog for moving project data between the local project file and the server; the
 * isSaveOperation flag chooses the save or update wording for both the title and the action
 * button.
 */
using Geolog.ViewModels.Helpers;
using Geolog.Windows.BaseCode;

namespace Geolog.Windows
{
	/// <summary>
	/// Держатель данных для окна сохранения выбранных по проекту данных на сервере
	/// </summary>
	internal sealed partial class ExchangeLocalDataWithServerWnd: SaveStateDlg
	{
		public ExchangeLocalDataWithServerWnd(bool isSaveOperation, LocalWithServerDataExchangeVm viewModel)
		{
			this.ViewModel = viewModel;
			InitializeComponent();

			// True gives the saving title and the button for saving to the server; false gives the
			// updating title and the button for updating from the server.
			this.Title = $"{(isSaveOperation ? "Сохранение" : "Обновление")} файла проекта";
			this.ServerOpButton.Content = isSaveOperation 
				? "Сохранить данные проекта на сервер" 
				: "Обновить файл проекта данными с сервера";
		}

		public LocalWithServerDataExchangeVm ViewModel { get; private set; }
	}
}
