using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Common.Utils;
using Microsoft.Reporting.WinForms;
using Reports.Models;

namespace Reports
{
	/// <summary>
	/// Класс предоставляет сервис для создания отчета.
	/// Это мост между шаблоном (View) и набором объектов (Model), которые
	/// нам нужно вывести в этот шаблон.
	/// </summary>
	/// <remarks>
	/// Отсюда кидаем заполненные наборы объектов, и задаем параметры отчета в 
	/// LocalReport, затем рендерим и получаем готовый отчет нужного нам формата.
	/// </remarks>
	public sealed class ReportCreator : IReportService, IDisposable
	{
		/// <summary>
		/// The collector and this creator reference each other. The constructor registers this
		/// instance with the collector, so the collector's AddDataSet and AddParam calls land here.
		/// </summary>
		private readonly BaseInfoCollector _infoCollector;

		/// <summary>
		/// Путь к дефолтному шаблону отчета.
		/// </summary>
		private string DefaultTemplatePath(string userReportsDir)
		{
			// The directory is created on first use so that the template extracted below has a
			// place to go.
			if (!Directory.Exists(userReportsDir))
			{
				Directory.CreateDirectory(userReportsDir);
			}

			var destRdlFilePath = Path.Combine(
				userReportsDir,
				_infoCollector.TemplateReports.GetDestinationFileName());

			// The embedded template is extracted only when the file is absent, so a copy already
			// in the directory is kept and used in place of the built-in one.
			if (!File.Exists(destRdlFilePath))
			{
				ResourceManager.Extract(
					Assembly.GetExecutingAssembly(),
					_infoCollector.TemplateReports.GetResourceFileName(),
					destRdlFilePath);
			}

			return destRdlFilePath;
		}

		/// <summary>
		/// Отчет, который мы будем создавать.
		/// </summary>
		private readonly LocalReport _report = new LocalReport();

		/// <summary>
		/// Параметры отчета.
		/// </summary>
		private readonly List<ReportParameter> _parameters = new List<ReportParameter>();

		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="infoCollector">Информация для отчета.</param>
		/// <exception cref="ArgumentNullException" />
		public ReportCreator(BaseInfoCollector infoCollector)
		{
			if (infoCollector == null)
			{
				throw new ArgumentNullException("infoCollector");
			}

			_infoCollector = infoCollector;
			// Registration must precede Init, because the collector forwards AddDataSet and
			// AddParam to the registered service and dereferences it without a null check.
			_infoCollector.SetReportService(this);
		}

		/// <summary>
		/// Добавить набор объектов.
		/// </summary>
		/// <typeparam name="T">Тип объекта.</typeparam>
		/// <param name="datasetName">Имя набора данных в шаблоне отчета.</param>
		/// <param name="objects">Объекты для отчета.</param>
		public void AddDataSet<T>(string datasetName, IEnumerable<T> objects)
		{
			_report.DataSources.Add(new ReportDataSource(datasetName, objects));
		}

		/// <summary>
		/// Добавить параметр в отчет.
		/// </summary>
		/// <param name="name">Имя параметра в отчете.</param>
		/// <param name="value">Значение для параметра.</param>
		public void AddParam(string name, string value)
		{
			_parameters.Add(new ReportParameter(name, value));
		}

		/// <summary>
		/// Инициализировать шаблон и информацию для него.
		/// </summary>
		public void Init(String userReportsDir)
		{
			// ReportPath is set before the collector runs and before GetParameters, which reads
			// parameter definitions from this template. Parameters added during the collector's
			// Init are filtered afterwards.
			_report.ReportPath = DefaultTemplatePath(userReportsDir);
			_infoCollector.Init();

			if (_parameters.Any())
			{
				//чтобы не писать все параметры в шаблоне и не раздувать его, можно создать конкретный
				//набор параметров, и кидать только их - остальные будут проигнорированы
				var templateParams = _report.GetParameters().ToList();
				// ToList takes a snapshot first, because removing from _parameters while the Where
				// over it is still being enumerated would throw. Name matching is case-sensitive.
				foreach (var p in _parameters.Where(p => !templateParams.Exists(x => x.Name == p.Name)).ToList())
				{
					_parameters.Remove(p);
				}
				_report.SetParameters(_parameters);
			}
		}

		/// <summary>
		/// Рендер отчета в нужном Формате (наиболее часто - Excel).
		/// </summary>
		/// <returns> Массив байтов (отчет в нужном формате). </returns>
		public byte[] Render(string fileFormat)
		{
			return _report.Render(fileFormat);
		}

		public void Dispose()
		{
			_report.Dispose();
		}
	}
}
