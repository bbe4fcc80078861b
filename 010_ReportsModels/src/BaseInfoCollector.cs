using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Common.Data;
using Common.EnumExtensions;
using Sybedor.Models;

namespace Reports.Models
{
	/// <summary>
	/// Базовый "накопитель" информации для отчета.
	/// </summary>
	public abstract class BaseInfoCollector : IReportService
	{
		/// <summary>
		/// The service is set through SetReportService. AddDataSet and AddParam forward to it and
		/// throw NullReferenceException if they are called before it is set.
		/// </summary>
		private IReportService _reportService;

		/// <summary>
		/// Имя проекта.
		/// </summary>
		protected readonly string ProjectName;

		/// <summary>
		/// Описание.
		/// </summary>
		protected readonly string ProjectDescription;

		/// <summary>
		/// Модель данных, с которыми мы работаем.
		/// </summary>
		protected ProjectData ProjectData { get; private set; }

		/// <summary>
		/// Init calls this before InitParams.
		/// </summary>
		protected abstract void InitDataSets();

		protected BaseInfoCollector(
			ProjectData projectData,
			TemplatesReports templateReports,
			string projectName,
			string projectDescription)
		{
			// Only projectData is required. The name and description may be null.
			if (projectData == null)
			{
				throw new ArgumentNullException("projectData");
			}

			ProjectData = projectData;
			TemplateReports = templateReports;
			ProjectName = projectName;
			ProjectDescription = projectDescription;
		}

		public void SetReportService(IReportService value)
		{
			_reportService = value;
		}

		public TemplatesReports TemplateReports { get; private set; }

		/// <summary>
		/// Имя файла, с которым сохранять рендер отчета.
		/// </summary>
		public virtual string GenerateFileName()
		{
			// The file name is Item1 of the template's description pair.
			return TemplateReports.GetDescriptionPair().Item1;
		}

		/// <summary>
		/// Имя файла, с которым сохранять шаблон отчета.
		/// </summary>
		public virtual string GenerateDestFileName()
		{
			// Square brackets become parentheses. For example, "A [1]" becomes "A (1)".
			return TemplateReports.GetDescriptionPair().Item1.Replace("[", @"(").Replace("]", @")");
		}

		/// <summary>
		/// Добавить набор объектов.
		/// </summary>
		/// <typeparam name="T">Тип объекта.</typeparam>
		/// <param name="datasetName">Имя набора данных в шаблоне отчета.</param>
		/// <param name="objects">Объекты для отчета.</param>
		public void AddDataSet<T>(string datasetName, IEnumerable<T> objects)
		{
			_reportService.AddDataSet(datasetName, objects);
		}

		/// <summary>
		/// Добавить параметр в отчет.
		/// </summary>
		/// <param name="name">Имя параметра в отчете.</param>
		/// <param name="value">Значение для параметра.</param>
		public void AddParam(string name, string value)
		{
			_reportService.AddParam(name, value);
		}

		/// <summary>
		/// Добавить параметр в отчет.
		/// </summary>
		/// <param name="name">Имя параметра в отчете.</param>
		/// <param name="value">Значение для параметра.</param>
		protected void AddParam(string name, double value)
		{
			// The invariant culture keeps "." as the decimal separator whatever the system locale.
			// For example, 1.5 becomes "1.5", not "1,5".
			AddParam(name, value.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Добавить параметр в отчет.
		/// </summary>
		/// <param name="name">Имя параметра в отчете.</param>
		/// <param name="value">Значение для параметра.</param>
		protected void AddParam(string name, double? value)
		{
			// A missing value is passed on as a null parameter value.
			AddParam(name, value.HasValue ? value.Value.ToString(CultureInfo.InvariantCulture) : null);
		}

		/// <summary>
		/// Добавить параметр в отчет.
		/// </summary>
		/// <param name="name">Имя параметра в отчете.</param>
		/// <param name="value">Значение для параметра.</param>
		protected void AddParam(string name, bool value)
		{
			// This produces "True" or "False".
			AddParam(name, value.ToString());
		}
										   
		/// <summary>
		/// Инициализировать данные для отчета.
		/// </summary>
		public void Init()
		{
			// Data sets are added before parameters. ReportCreator filters the collected
			// parameters against the template only after this returns.
			InitDataSets();
			InitParams();
		}

		/// <summary>
		/// инициализация параметров отчета (по умолчанию - ничего не делает).
		/// </summary>
		protected virtual void InitParams()
		{
		}

		protected static string CleanFileName(string fileName)
		{
			if (String.IsNullOrEmpty(fileName))
			{
				return String.Empty;
			}

			// Every invalid character is removed. For example, "A/B" becomes "AB". A null or empty
			// name gives an empty string, so callers still get their prefix and a dash.
			return Path.GetInvalidFileNameChars().Aggregate(fileName, (current, c) => current.Replace(c.ToString(CultureInfo.InvariantCulture), String.Empty));
		}
	}
}
