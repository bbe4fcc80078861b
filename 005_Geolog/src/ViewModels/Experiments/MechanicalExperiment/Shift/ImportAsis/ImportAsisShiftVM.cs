/*
 * Runs imports of shear experiment data from ASIS, either from the database or from XML, into an
 * IShiftExperimentVM. ImporExecute may stop after an overwrite question, creates the chosen dialog
 * with the global import options, and opens it modally through the Messenger. On confirmation, the
 * callback creates the experiment if it does not exist yet. It then passes the measures, converted
 * and ordered by P, together with the earliest test start time.
 */
using System;
using System.Linq;
using Common.Utils;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;
using Geolog.Helpers.Messages;
using Geolog.Properties;
using Geolog.ViewModels.Common.ImportAsis;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.OptionsVm.Other.ImportAsis;
using GalaSoft.MvvmLight.Messaging;
using GShift = Sybedor.Experiments.Mechanical.Shift;
using GeoShift = ImportASIS.ShiftExperiment;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Shift.ImportAsis
{
	public sealed class ImportAsisShiftVM : ImportAsisVM
	{
		private readonly IShiftExperimentVM _experiment;

		#region Параметры

		private static ImportAsisOptionVM Options
		{
			get { return VMLocator.GlobalStatic.Options.Other.ImportAsis.ShiftExpirement; }
		}

		#endregion

		#region Вспомогательные методы

		/// <summary>
		/// Returns true only when the experiment already exists and the user answers no to the
		/// overwrite question; ImporExecute then abandons the import.
		/// </summary>
		private bool CanImport()
		{
			return _experiment.IsExist && !MsgSender.Question(Resources.RewriteTableOfExperimentaData_Question);
		}

		private static GShift.ShearTest CreateShearTest(GeoShift.TestShift test)
		{
			return new GShift.ShearTest
			{
				Time = test.Time,
				TangentPress = test.TangentPress,
				Deformation = test.Deformation
			};
		}

		/// <summary>
		/// Tests 2 and 3 are optional, while test 1 always supplies T1 and the ring area.
		/// </summary>
		private static GShift.ShearMeasure CreateShearMeasure(ImportAsisShiftResults.ImportAsisShearMeasure item)
		{
			// площадь кольца измерена в мм², а диаметр образца в мм
			// переводим в см
			var diameter = item.ShearTests1.SampleDiameter / 10d;

			var measure = new GShift.ShearMeasure
			{
				P = item.P,
				RingSquare = diameter.AreaOfCircle(),
				T1 = item.ShearTests1.TangentPress,
				ShearTests1 = item.ShearTests1.Tests.Select(CreateShearTest).ToList(),
			};

			// When a series is absent, its T and test list are left unset.
			if (item.ShearTests2 != null)
			{
				measure.T2 = item.ShearTests2.TangentPress;
				measure.ShearTests2 = item.ShearTests2.Tests.Select(CreateShearTest).ToList();
			}
			if (item.ShearTests3 != null)
			{
				measure.T3 = item.ShearTests3.TangentPress;
				measure.ShearTests3 = item.ShearTests3.Tests.Select(CreateShearTest).ToList();
			}

			return measure;
		}

		/// <summary>
		/// Takes the earliest DateTimeStart over every test of every measure, or null when there
		/// are no tests at all.
		/// </summary>
		private static DateTime? GetDateTimeStart(System.Collections.Generic.IEnumerable<ImportAsisShiftResults.ImportAsisShearMeasure> measures)
		{
			var shearTests = measures.SelectMany(item => item.GetShearTests()).ToArray();
			if (!shearTests.Any())
				return null;

			return shearTests.Min(item => item.DateTimeStart);
		}

		#endregion

		#region Обработчики событий и методы

		#region build

		/// <summary>
		/// A cancelled dialog, a missing dialog or null results leave the experiment unchanged.
		/// </summary>
		private void ImportAsisShiftWndCallback(bool confirmed, BaseImportAsisVM<ImportAsisShiftResults> dialogVm)
		{
			if (!confirmed || dialogVm == null)
				return;

			var results = dialogVm.Results;

			if (results == null)
				return;

			if (!_experiment.IsExist)
				_experiment.AddExperiment();

			// The measures are imported in ascending order of P.
			_experiment.ImportData(results.Select(CreateShearMeasure).OrderBy(item => item.P),
				GetDateTimeStart(results));
		}

		/// <summary>
		/// T must have a parameterless constructor, so the same method can create either the
		/// database or the XML dialog.
		/// </summary>
		private void ImporExecute<T>(object invocator)
			where T : BaseImportAsisVM<ImportAsisShiftResults>, new()
		{
			if (CanImport())
				return;

			var dialogVm = new T { Options = Options };
			var message = new ModalDialogMessage<T>(dialogVm,
				ImportAsisShiftWndCallback, invocator);

			Messenger.Default.Send(message);
		}

		#endregion

		#endregion

		#region Команды и методы их вызывающие

		protected override void ImportDbCmd_Execute(object invocator)
		{
			ImporExecute<ImportAsisShiftDbVM>(invocator);
		}

		protected override void ImportXmlCmd_Execute(object invocator)
		{
			ImporExecute<ImportAsisShiftXmlVM>(invocator);
		}

		#endregion

		#region Конструкторы

		public ImportAsisShiftVM(IShiftExperimentVM experiment)
		{
			_experiment = experiment;
		}

		#endregion
	}
}
