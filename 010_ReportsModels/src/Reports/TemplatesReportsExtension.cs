using System.Text;
using Common.EnumExtensions;

namespace Reports
{
	public static class TemplatesReportsExtension
	{
		#region string
		/// <summary>
		/// base путь к rdlc файлам шаблонов.
		/// </summary>
		private const string BasePath = "Reports.Templates";

		/// <summary>
		/// Расширение получаемого шаблона.
		/// </summary>
		private const string DestExtension = "rdl";

		/// <summary>
		/// Расширение ресурсного файла.
		/// </summary>
		private const string ResourceExtension = "rdlc";
		#endregion

		/// <summary>
		/// Получить имя ресурсного файла.
		/// </summary>
		/// <param name="templatesReports"> шаблон. </param>
		/// <returns> Имя. </returns>
		public static string GetResourceFileName(this TemplatesReports templatesReports)
		{
			// Item2 is an optional folder segment. For example, Item1 "X" with Item2 "Soil" gives
			// "Reports.Templates.Soil.X.rdlc", and an empty Item2 gives
			// "Reports.Templates.X.rdlc".
			var customPath = templatesReports.GetDescriptionPair().Item2;
			return (new StringBuilder()).Append(BasePath).Append(".")
				.Append(!string.IsNullOrEmpty(customPath) ? customPath + "." : "")
				.Append(templatesReports.GetDescriptionPair().Item1).Append(".").Append(ResourceExtension).ToString();
		}

		public static string GetDestinationFileName(this TemplatesReports templatesReports)
		{
			// Only Item1 is used here, with no folder segment. For example, "X" gives "X.rdl".
			return (new StringBuilder()).Append(templatesReports.GetDescriptionPair().Item1).Append(".").Append(DestExtension).ToString();
		}
	}
}
