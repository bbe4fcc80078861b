/*
 * Provides the XML import dialog for shear experiments. Up to four measure slots (MeasureVM) each
 * pick an ASIS file, which LoadFile reads with the V3.2 reader and then the V3.3 reader. Each slot
 * pushes the file's data into the shared Results, after checks that differ between the main dialog
 * and the additional ones. Additional dialogs for the prepared surface and for the prepared and
 * wetted surface are instances of this same class with another ShiftType. Each is seeded from this
 * dialog's Results, is kept in a field, and is reinitialized when opened again. Confirming one
 * writes its Results back into this dialog.
 */
using System.Windows.Input;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Properties;
using Geolog.ViewModels.Common.ImportAsis;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using GData = Common.Data;
using GShift = ImportASIS.ShiftExperiment;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Shift.ImportAsis
{
	public sealed class ImportAsisShiftXmlVM : BaseImportAsisXmlVM<GShift.ShiftData, ImportAsisShiftResults>
	{
		private readonly GShift.ShiftAsisV32Reader _asisV32Reader = new GShift.ShiftAsisV32Reader();
		private readonly GShift.ShiftAsisV33Reader _asisV33Reader = new GShift.ShiftAsisV33Reader();
		/// <summary>
		/// Cached sub-dialogs keep their selected file paths between openings, unless ReInitialize
		/// clears them.
		/// </summary>
		private ImportAsisShiftXmlVM _preparedSurfaceDialogVm, _preparedAndWettedSurfaceDialogVm;

		#region Вспомогательные методы

		#region build

		/// <summary>
		/// Seeds this dialog's Results from the given dialog's Results through CreateCopy.
		/// </summary>
		private void Initialize(ImportAsisShiftXmlVM viewModel)
		{
			Results.RewriteMeasures(viewModel.Results.CreateCopy());
		}

		/// <summary>
		/// After reseeding, slots whose measure no longer has data for this ShiftType lose their
		/// file path and data.
		/// </summary>
		private void ReInitialize(ImportAsisShiftXmlVM viewModel)
		{
			Initialize(viewModel);

			Measure1.ReInitialize();
			Measure2.ReInitialize();
			Measure3.ReInitialize();
			Measure4.ReInitialize();
		}

		private void DialogCallback(bool confirmed, ImportAsisShiftXmlVM dialogVm)
		{
			if (!confirmed)
				return;

			Results.RewriteMeasures(dialogVm.Results);
		}

		/// <summary>
		/// The field is passed by ref so that the dialog created on the first call is stored for
		/// reuse. It receives the given ShiftType and this dialog's Results.
		/// </summary>
		private void AddAdditionalValues(ref ImportAsisShiftXmlVM importAsisShiftXmlVM,
			GData.ShiftType shiftType, object invocator)
		{
			if (importAsisShiftXmlVM == null)
			{
				importAsisShiftXmlVM = new ImportAsisShiftXmlVM(shiftType);
				importAsisShiftXmlVM.Initialize(this);
			}
			else
				importAsisShiftXmlVM.ReInitialize(this);

			var message = new ModalDialogMessage<ImportAsisShiftXmlVM>(importAsisShiftXmlVM,
				DialogCallback, invocator);

			Messenger.Default.Send(message);
		}

		private void AddPreparedSurfaceValues(object invocator)
		{
			AddAdditionalValues(ref _preparedSurfaceDialogVm, GData.ShiftType.PreparedSurface, invocator);
		}

		private void AddPreparedAndWettedSurfaceValues(object invocator)
		{
			AddAdditionalValues(ref _preparedAndWettedSurfaceDialogVm, GData.ShiftType.PreparedAndWettedSurface, invocator);
		}

		#endregion

		protected override GShift.ShiftData LoadFile(string filePath)
		{
			// A null result from the V3.2 reader makes the V3.3 reader try the same file; null is
			// returned when neither reads it.
			return _asisV32Reader.Read(filePath) ?? _asisV33Reader.Read(filePath);
		}

		#endregion

		#region Команды

		public ICommand AddPreparedSurfaceValuesCmd { get; private set; }

		public ICommand AddPreparedAndWettedSurfaceValuesCmd { get; private set; }

		#endregion

		#region Измерения

		public ImportAsisShiftXmlVM.MeasureVM Measure1 { get; private set; }

		public ImportAsisShiftXmlVM.MeasureVM Measure2 { get; private set; }

		public ImportAsisShiftXmlVM.MeasureVM Measure3 { get; private set; }

		public ImportAsisShiftXmlVM.MeasureVM Measure4 { get; private set; }

		/// <summary>
		/// Represents one measure slot, with zero-based index _number from 0 to 3, in the parent
		/// dialog's Results.
		/// </summary>
		public sealed class MeasureVM : ObservableObject
		{
			private readonly ImportAsisShiftXmlVM _parent;
			private readonly int _number;
			private GShift.ShiftData _shiftData;

			#region Свойства

			private ImportAsisShiftResults Results
			{
				get { return _parent.Results; }
			}

			#endregion

			#region Вспомогательные методы

			/// <summary>
			/// In the main window, data that replaces this slot's earlier data needs confirmation,
			/// and the old data is removed first. In an additional window, the file's P must match
			/// the slot's P according to EqualsP. When validation then fails, the main window puts
			/// the old data back into this slot, so a rejected file does not lose the earlier one.
			/// </summary>
			private bool ChangeMeasures(GShift.ShiftData data)
			{
				string error = null;
				if (Results.IsMainWindow)
				{
					if (_shiftData != null)
					{
						if (!MsgSender.Question(Resources.ImportAsisShiftWarning_Question_OverwriteDataMeasure))
							return false;

						Results.ChangeMeasures(false, _shiftData);
					}
				}
				else if (!Sybedor.Experiments.Mechanical.Shift.ShearMeasure.EqualsP(data.P, P))
				{
					MsgSender.Warning(string.Format(Resources.ImportAsisShiftWarning_IsNotPossibleSelectSampleForThisMeasure,
						ImportAsisShiftResults.PToString(data.P)));

					return false;
				}
				if (!Results.CanChangeMeasures(data, ref error))
				{
					MsgSender.Error(error);

					if (Results.IsMainWindow && _shiftData != null)
						Results.ChangeMeasures(true, _shiftData, _number);

					return false;
				}
				Results.ChangeMeasures(true, data, _number);
				_shiftData = data;

				return true;
			}

			/// <summary>
			/// FilePath changes only when the data was accepted. P is also raised because accepting
			/// data can change the slot's measure.
			/// </summary>
			private void SelectFilePath(string filePath, GShift.ShiftData data)
			{
				if (!ChangeMeasures(data))
					return;

				FilePath = filePath;

				RaisePropertyChanged(() => FilePath);
				RaisePropertyChanged(() => P);
			}

			#endregion

			#region Команды

			public ICommand SelectFilePathCmd { get; private set; }

			#endregion

			#region Свойства

			public string FilePath { get; private set; }

			/// <summary>
			/// Null when Results has no measure at this index.
			/// </summary>
			public double? P
			{
				get
				{
					var measure = Results.ElementAtOrDefault(_number);
					return measure != null ? measure.P : null;
				}
			}

			/// <summary>
			/// In the main window, slots fill in order: slot 0 is always enabled, and slot 2 is
			/// enabled only when measure 1 exists. In an additional window, only slots whose
			/// measure already exists are enabled, for example slot 2 only when measure 2 exists.
			/// </summary>
			private bool CanSelectFilePath()
			{
				var isMainWindow = Results.IsMainWindow;

				return isMainWindow && _number == 0 || Results.IsExistMeasure(isMainWindow ? _number - 1 : _number);
			}

			#endregion

			public void ReInitialize()
			{
				var measure = Results.ElementAtOrDefault(_number);
				if ((measure == null) || !measure.IsExistShiftData(Results.ShiftType))
				{
					FilePath = null;
					_shiftData = null;
				}
			}

			#region Конструкторы

			public MeasureVM(ImportAsisShiftXmlVM parent, int number)
			{
				_parent = parent;
				_number = number;

				SelectFilePathCmd = _parent.CreateCommand(SelectFilePath, CanSelectFilePath);
			}

			#endregion
		}

		#endregion

		#region Конструкторы

		/// <summary>
		/// Private so that only this class creates additional dialogs with another ShiftType. The
		/// public constructor makes the main dialog for the normal surface.
		/// </summary>
		private ImportAsisShiftXmlVM(GData.ShiftType shiftType)
		{
			Results.ShiftType = shiftType;

			Measure1 = new ImportAsisShiftXmlVM.MeasureVM(this, 0);
			Measure2 = new ImportAsisShiftXmlVM.MeasureVM(this, 1);
			Measure3 = new ImportAsisShiftXmlVM.MeasureVM(this, 2);
			Measure4 = new ImportAsisShiftXmlVM.MeasureVM(this, 3);

			// These commands have no CanExecute check, so they are always enabled.
			AddPreparedSurfaceValuesCmd = new RelayCommand<object>(AddPreparedSurfaceValues);
			AddPreparedAndWettedSurfaceValuesCmd = new RelayCommand<object>(AddPreparedAndWettedSurfaceValues);
		}

		public ImportAsisShiftXmlVM()
			: this(GData.ShiftType.NormalSurface)
		{ }

		#endregion
	}
}
