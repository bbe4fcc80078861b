using Geolog.Helpers;
using System;
using System.IO;

namespace Geolog.ViewModels.Helpers
{
	/// <summary>
	/// Отдает основные пути к папкам и файлам в штатных директориях.
	/// </summary>
	public sealed class AppDirs
	{
		// Инициализация Instance, будет выполняться только один раз (т.к. readonly), и поточно-ориентированный.
		private static readonly Lazy<AppDirs> LazyInstance = new Lazy<AppDirs>(() =>
		{
			return new AppDirs();
		});

		/// <summary>
		/// Конструктор.
		/// </summary>
		private AppDirs()
		{
			// Application data lives under the roaming profile, in the folder Company\Product.
			AppData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
					ApplicationDetails.Instance.Company, ApplicationDetails.Instance.Product);
			Reports = Path.Combine(AppData, "Шаблоны отчетов");

			// The folder for built reports is Product inside the user's Documents.
			ReportsBuildFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
													ApplicationDetails.Instance.Product);
		}

		/// <summary>
		/// Синглтон.
		/// </summary>
		public static AppDirs Instance
		{
			get { return LazyInstance.Value; }
		}

		public string AppData { get; private set; }

		public string Reports { get; private set; }

		public string ReportsBuildFolder { get; private set; }

	}
}
