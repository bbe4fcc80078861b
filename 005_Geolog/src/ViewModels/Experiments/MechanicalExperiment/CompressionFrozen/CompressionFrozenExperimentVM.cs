/*
 * View model for one frozen-soil compression experiment. It reads and writes the model through the
 * get delegate held by the base class and builds a row table from the model's item list. It also
 * exposes the compression device, ring and temperature fields, the row commands and XML import,
 * and works out Ef from the rows marked IsLoad. LoadData builds the table view model and
 * subscribes to its change event. From then on, every table change calls
 * OnCompressionFrozenExpChanged, then RaiseExperimentChanged (which calls ModifyExperiment), then
 * UpdateEfResults. Several edits call CopyObjStateBeforeEdit before they change the model.
 */
using System;
using Common.Data;
using Common.Utils;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Properties;
using Geolog.ViewModels.ImportHelpers;
using Geolog.ViewModels.LabDevices.Compress;
using Geolog.ViewModels.LabDevices.Ring;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.OptionsVm.App;
using Geolog.ViewModels.Probes;
using Sybedor.Experiments;
using Sybedor.Experiments.Mechanical.CompressionFrozen;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using System.Collections.Generic;
using System.Linq;
using XmlInteroperation;
using XmlInteroperation.Exceptions;

// ReSharper disable once CheckNamespace
namespace Geolog.ViewModels.Experiments.MechanicalExperiment.CompressionFrozen
{
    public sealed class CompressionFrozenExperimentVM : BaseExperimentProps<Sybedor.Experiments.Mechanical.CompressionFrozen.CompressionFrozenExperiment>
    {
        #region DataObject

        public Sybedor.Experiments.Mechanical.CompressionFrozen.CompressionFrozenExperiment DataObject
        {
            get { return GetFunc?.Invoke(); }
        }

        #endregion DataObject

        #region Constructor

        public CompressionFrozenExperimentVM(Func<Sybedor.Experiments.Mechanical.CompressionFrozen.CompressionFrozenExperiment> getFunc, Action<Sybedor.Experiments.Mechanical.CompressionFrozen.CompressionFrozenExperiment> setFunc, Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc, SoilProbeVM parentProbe)
            : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc)
        {
            ImportXmlCmd = new RelayCommand(ImportXmlCmd_Execute);

            ParentProbe = parentProbe;

            InsertRow = new RelayCommand(InsertRow_Execute, InsertRow_CanExecute); 
		    DeleteRows = new RelayCommand(DeleteRows_Execute, DeleteRows_CanExecute);
		    ConditionalStabilizationCmd = new RelayCommand(ConditionalStabilization_Execute, ConditionalStabilization_CanExecute);
			ExcludeStageCmd = new RelayCommand(ExcludeStage_Execute, ExcludeStage_CanExecute);
		    SetIsLoadCmd = new RelayCommand(SetIsLoad_Execute, SetIsLoad_CanExecute);

			// Ef is created before LoadData and the first UpdateEfResults call because
			// UpdateEfResults writes Ef.Result. Its value is read from the parent probe's
			// CompressionFrozen.Ef, and CompressionFrozenParamChanged is passed in as its change
			// callback.
			Ef = new SoilExpResVmProp<Sybedor.Experiments.Mechanical.CompressionFrozen.CompressionFrozenExperiment>(getFunc, modifyExpVmFunc, () => ParentProbe.DataObject.CompressionFrozen.Ef, this, SoilProbeParams.CompressionFrozenEf, CompressionFrozenParamChanged);

			LoadData();
			if (IsExist)
				UpdateEfResults();
		}

		#endregion Constructor

		#region Propertys

		#region Свойства для Сжатия в мёрзлом грунте

		#region Ef

		private void CompressionFrozenParamChanged(SoilProbeParams param)
		{
			// Only a change to CompressionFrozenEf refreshes the Ef bindings and recalculates; any
			// other parameter is ignored here.
			if (param == SoilProbeParams.CompressionFrozenEf)
			{
				Ef.UpdateBindings();
				UpdateEfResults();
			}
		}

		/// <summary>
		/// Деформационный модуль грунта Ef
		/// </summary>
		public IExpBaseResVmProps Ef
		{
			get;
			set;
		}

		#endregion Ef

		/// <summary>
		/// Родительский зонд, в котором лежат расчёты
		/// </summary>
		public SoilProbeVM ParentProbe
		{
			get;
		}

		/// <summary>
		/// Таблица Сжатия в мёрзлом грунте
		/// </summary>
		public CompressionFrozenExperimentTableVM CompressionFrozenExperimentTable
		{
			get;
			private set;
		}

		public CompressViewModel CompressDevice
		{
			set
			{
				// The setter is write-only. It does nothing when there is no model or when the
				// chosen device has no data; otherwise it stores CloneData of the device in the
				// experiment.
				var exp = GetFunc();
				if (exp == null || value?.DataObject == null)
					return;
				CopyObjStateBeforeEdit();
				exp.CompressDevice = value.DataObject.CloneData();
				RaiseExperimentChanged();
			}
		}

		public string CompressDeviceName
		{
			get { return GetFunc()?.CompressDevice.Name; }
			set
			{
				var exp = GetFunc();
				if (exp == null || value == null)
					return;

				// An empty name also clears the device's deformation correction table, and only
				// this case records state and raises the experiment change. The name is then set
				// below in both cases.
				if (value == "")
				{
					CopyObjStateBeforeEdit();
					exp.CompressDevice.DeformationCorrectionTable.Clear();
					RaiseExperimentChanged();
				}

				exp.CompressDevice.Name = value;
			}
		}

		/// <summary>
		/// Кольцо
		/// </summary>
		public RingViewModel RingTare
		{
			set
			{
				var exp = GetFunc();
				if (exp == null || value?.DataObject == null)
					return;
				exp.RingTare = value.DataObject.CloneData();
				RaisePropertyChanged(() => RingHeight);
				RaisePropertyChanged(() => RingDiameter);
				RaiseExperimentChanged();
			}
		}

		public string RingName
		{
			get { return GetFunc()?.RingTare.Name; }
			set
			{
				var exp = GetFunc();
				if (exp == null || value == null)
					return;
				CopyObjStateBeforeEdit();

				// An empty name removes the ring entirely; the model's RingTare getter then makes
				// a new, empty ring, so the Ring getters give null.
				if (string.IsNullOrEmpty(value))
				{
					exp.RingTare = null;
					RaisePropertyChanged(() => RingHeight);
					RaiseExperimentChanged();
					return;
				}

				exp.RingTare.Name = value;
			}
		}

		public double? RingHeight
		{
			get { return GetFunc()?.RingTare.Height; }
			set
			{
				var exp = GetFunc();
				if (exp == null)
					return;
				// An unchanged height returns early, so no state is recorded and nothing is
				// raised. A real change also notifies table listeners and calls UpdateTableItem on
				// every row, which the diameter setter does not do.
				if (MathUtils.Equals(exp.RingTare.Height, value))
					return;

				CopyObjStateBeforeEdit();
				exp.RingTare.Height = value;
				OnCompressionFrozenExpChanged();
				UpdateTable();
				RaisePropertyChanged(() => RingHeight);
				RaiseExperimentChanged();
			}
		}

		public double? RingDiameter
		{
			get { return GetFunc()?.RingTare.Diameter; }
			set
			{
				var exp = GetFunc();
				if (exp == null)
					return;
				if (MathUtils.Equals(exp.RingTare.Diameter, value))
					return;

				CopyObjStateBeforeEdit();
				exp.RingTare.Diameter = value;
				RaisePropertyChanged(() => RingDiameter);
				RaiseExperimentChanged();
			}
		}

		public double? Temperature
		{
			get { return GetFunc()?.Temperature; }
			set
			{
				if (MathUtils.Equals(GetFunc().Temperature, value))
				    return;

				CopyObjStateBeforeEdit();
				DataObject.Temperature = value;
				RaisePropertyChanged(() => Temperature);
				RaiseExperimentChanged();
			}
		}

		#region ImportXml

		/// <summary>
		/// Импорт из XML
		/// </summary>
		public RelayCommand ImportXmlCmd
		{
			get;
		}

		private void ImportXmlCmd_Execute()
		{
			string filePath = null;
			var msg = new OpenFileDialogMessage
			{
				Title = Resources.ImportCompressionFrozen_DialogTitle,
				Filter = Resources.ImportCompressionFrozen_FileFilter,
				Callback = result => { filePath = result; }
			};
			// filePath is read right after Send returns, so the import depends on the dialog
			// handler calling Callback during Send. A null or empty path, as on cancel or when no
			// handler runs, skips the import.
			Messenger.Default.Send(msg);

			if (string.IsNullOrEmpty(filePath))
				return;

			try
			{
                // Creates the experiment on the parent probe first when it does not exist yet, so
                // the table being rewritten has a model behind it.
                if (ParentProbe.CompressionFrozen.IsNotExist)
                    ParentProbe.CompressionFrozen.AddExperiment();

				List<CompressionFrozenExperimentTableItem> collection;
				int notLoadedRows;
				// notLoadedRows counts the rows the loader skipped. Any positive count only
				// triggers a warning, and the rows that did load still replace the whole table.
				// Only XmlValidationException is caught here; other exceptions propagate.
				ModelXmlInteroperation.LoadCompressionFrozenExpDataFromXml(filePath, out collection, out notLoadedRows, new XmlImportErrorsResolver());

				CompressionFrozenExperimentTable.RewriteCompressionFrozenExperimentTable(collection);

				if (notLoadedRows > 0)
				{
					MsgSender.Warning(Resources.CompressionFrozenLoadXmlNotLoad_Info, null);
				}
			}
			catch (XmlValidationException ex)
			{
				using (new BusyStateHelper())
				{
					MsgSender.Error(ex.Message, Resources.ImportErrors);
				}
			}
		}

		#endregion ImportXml

		#region Работа с таблицей 

		/// <summary>
		/// Добавление стандартных нагрузок
		/// </summary>
		private void AddDefaultLoads()
		{
			// Each configured standard load becomes a new row with only P set. The rows are
			// appended through the table's Add handler, which also appends their model items to
			// CollectionModel.
			FloatCollectionVM standardLoads = VMLocator.GlobalStatic.Options.App.CompressionFrozenLoads;
			CompressionFrozenExperimentTable.LoadCompressionFrozenExperimentTable(standardLoads.Select(item => new CompressionFrozenExperimentTableItem { P = item }));
		}

		#region Команда вставки строки

		/// <summary>
		/// Команда вставки строки
		/// </summary>
		public RelayCommand InsertRow
		{
			get;
		}

		private bool InsertRow_CanExecute()
		{
			return CompressionFrozenExperimentTable.SelectionData.HasSingleSelection;
		}

		/// <summary>
		/// The model item is inserted into CollectionModel before its view model goes into
		/// DataCollection, so the Add handler's Contains check finds it and does not append it
		/// again at the end. Example: if the selected row is at index 2, the new row lands at index
		/// 3 in both lists. CollectionModel must already be set, which RefreshTable does.
		/// </summary>
		private void InsertRow_Execute()
		{
			CompressionFrozenExperimentTableItemVM selected = CompressionFrozenExperimentTable.SelectionData.SingleSelected;
			int index = CompressionFrozenExperimentTable.DataCollection.IndexOf(selected);
			var item = new CompressionFrozenExperimentTableItem();
			CompressionFrozenExperimentTable.CollectionModel.Insert(index + 1, item);
			CompressionFrozenExperimentTable.DataCollection.Insert(index + 1, new CompressionFrozenExperimentTableItemVM(item, CompressionFrozenExperimentTable));
		}

		#endregion

		#region Команда удаления строк

		public RelayCommand DeleteRows
		{
			get;
		}

		private void DeleteRows_Execute()
		{
			if (!MsgSender.Question(Resources.DeleteSelectedMeasurements_Question))
				return;

			// Works over a snapshot of Selected taken with ToArray. Each Remove makes the table's
			// Remove handler drop the row's model item and raise the table change once per row.
			foreach (CompressionFrozenExperimentTableItemVM exp in CompressionFrozenExperimentTable.SelectionData.Selected.ToArray())
			{
				CompressionFrozenExperimentTable.DataCollection.Remove(exp);
			}
		}

		private bool DeleteRows_CanExecute()
		{
			return CompressionFrozenExperimentTable.SelectionData.HasSelection;
		}

		#endregion

		#region Включить стадию стабилизации условную

		/// <summary>
		/// Включить стадию стабилизации условную
		/// </summary>
		public RelayCommand ConditionalStabilizationCmd
		{
			get;
			private set;
		}

		private bool ConditionalStabilization_CanExecute()
		{
			return CompressionFrozenExperimentTable.SelectionData.HasSingleSelection;
		}

		private void ConditionalStabilization_Execute()
		{
			CompressionFrozenExperimentTable.SelectionData.SingleSelected.IsCopied = true;
		}

		#endregion Команда "Включить ступень стабилизации условную"

		#region Команда "Исключить ступень"

		/// <summary>
		/// Команда "Исключить ступень"
		/// </summary>
		public RelayCommand ExcludeStageCmd
		{
			get;
			private set;
		}

		private bool ExcludeStage_CanExecute()
		{
			return CompressionFrozenExperimentTable.SelectionData.HasSingleSelection;
		}

		private void ExcludeStage_Execute()
		{
			CompressionFrozenExperimentTable.SelectionData.SingleSelected.IsCopied = false;
		}

		#endregion Команда "Исключить ступень"

		#region Команда "Использовать в расчёте"

		/// <summary>
		/// Команда "Использовать в расчёте"
		/// </summary>
		public RelayCommand SetIsLoadCmd
		{
			get;
			private set;
		}

		private bool SetIsLoad_CanExecute()
		{
			// Allowed only for a single selected row, and only when fewer than two rows are marked
			// or the selected row is already marked, so that it can be unmarked. Example: with two
			// rows marked, an unmarked selected row gives false. This caps the marks at the two
			// rows UpdateEfResults needs.
			if (CompressionFrozenExperimentTable.SelectionData.HasSingleSelection)
			{
				CompressionFrozenExperimentTableItemVM vm = CompressionFrozenExperimentTable.SelectionData.SingleSelected;
				if (CompressionFrozenExperimentTable.DataCollection.Count(item => item.IsLoad) < 2 ||
				    vm.IsLoad)
					return true;
			}
			return false;
		}

		private void SetIsLoad_Execute()
		{
			CompressionFrozenExperimentTableItemVM vm = CompressionFrozenExperimentTable.SelectionData.SingleSelected;
			vm.IsLoad = !vm.IsLoad;
			UpdateEfResults();
		}

		#endregion Команда "Использовать в расчёте"

		#endregion Работа с таблицей 

		#region LoadDataObj

		/// <summary>
		/// Обновить строки таблицы
		/// </summary>
		private void UpdateTable()
		{
			if (IsExist)
				CompressionFrozenExperimentTable?.UpdateTable();
		}

		/// <summary>
		/// Переключение режима ручного ввода
		/// </summary>
		protected override void OnIsManualChanged()
		{
			UpdateEfResults();
		}

		/// <summary>
		/// Пересчёт результатов
		/// </summary>
		private void UpdateEfResults()
		{
			// In manual mode the result is left as entered and nothing is recalculated.
			if (IsManual)
				return;
			if (CompressionFrozenExperimentTable == null || CompressionFrozenExperimentTable.DataCollection == null)
				return;

			// Ef is calculated only from exactly two marked rows; zero, one or more marks set the
			// result to null.
			if (CompressionFrozenExperimentTable.DataCollection.Count(item => item.IsLoad) != 2)
			{
				Ef.Result = null;
				return;
			}

			var e1 = new List<double?>();
			var p1 = new List<double?>();

			foreach (var item in CompressionFrozenExperimentTable.DataCollection)
			{
				if (item.IsLoad)
				{
					e1.Add(item.Shrinkage);
					p1.Add(item.P);
				}
			}
			const double h0 = 0.8;
			// Shrinkage and P are collected in table order, and MfCalc is given the second marked
			// row's values before the first's. The constant 0.8 is divided by the value MfCalc
			// returns. Example: if MfCalc returns 0.02, Ef becomes 0.8 / 0.02 = 40; a null from
			// MfCalc gives a null result.
			double? var = CompressionFrozenExperimentTableItem.MfCalc(e1[1], e1[0], p1[1], p1[0]);
			Ef.Result = var == null ? null : h0 / var;
		}

		/// <summary>
		/// Вызывается при изменении таблицы
		/// </summary>
		private void OnCompressionFrozenExperimentTableChanged(object sender, EventArgs eventArgs)
		{
			OnCompressionFrozenExpChanged();
			RaiseExperimentChanged();
			UpdateEfResults();
		}

		/// <summary>
		/// Генерирует событие изменении эксперимента
		/// </summary>
		private void RaiseExperimentChanged()
		{
			// With no model object there is nothing to mark as modified, so the call is skipped.
			if (GetFunc() == null)
				return;

			ModifyExperiment();
		}

		public override void UpdateBindings()
		{
			// Rebuilds the table view model from the model, raises property notifications, and
			// then recalculates Ef from the new rows.
			base.UpdateBindings();
			LoadData();
			UpdateData();
			UpdateEfResults();
		}

		/// <summary>
		/// Заполнение VM данными из модели
		/// </summary>
		private void LoadData()
		{
			Sybedor.Experiments.Mechanical.CompressionFrozen.CompressionFrozenExperiment dataObj = GetFunc();
			if (dataObj != null)
			{
				CompressionFrozenExperimentTable = new CompressionFrozenExperimentTableVM(this);

				// A null item list is replaced with an empty list stored on the model, so
				// RefreshTable always receives a list.
				if (dataObj.CompressionFrozenExperimentTable.CompressionFrozenExperimentTableItems == null)
					dataObj.CompressionFrozenExperimentTable.CompressionFrozenExperimentTableItems = new List<CompressionFrozenExperimentTableItem>();

				dataObj.SetProbeLink(ParentProbe.DataObject);
				// RefreshTable makes CollectionModel the same list the model holds, so later row
				// adds and removals change the model's list directly. The Adds that follow find
				// their items already present and so are not duplicated.
				CompressionFrozenExperimentTable.RefreshTable(dataObj.CompressionFrozenExperimentTable.CompressionFrozenExperimentTableItems);
				// The handler is attached after RefreshTable, so filling the table here does not
				// call ModifyExperiment or raise the experiment change.
				CompressionFrozenExperimentTable.CompressionFrozenExperimentTableChanged += OnCompressionFrozenExperimentTableChanged;
			}

		}

		/// <summary>
		/// Обновляет привязки свойств эксперимента
		/// </summary>
		private void UpdateData()
		{
			RaisePropertyChanged(() => CompressDeviceName);
			RaisePropertyChanged(() => RingName);
			RaisePropertyChanged(() => RingHeight);

			RaisePropertyChanged(() => CompressionFrozenExperimentTable);
			OnCompressionFrozenExpChanged();
		}

		#endregion LoadDataObj

		#region Обработчики добавления и удаления

		protected override void OnAddExperiment()
		{
			// Only runs when no experiment exists; the default load rows are added after the base
			// class has created it.
			if (IsExist)
				return;

			base.OnAddExperiment();
			AddDefaultLoads();
		}

		protected override void OnDeleteExperiment()
		{
			if (IsExist)
			{
				CopyObjStateBeforeEdit();
				Sybedor.Experiments.Mechanical.CompressionFrozen.CompressionFrozenExperiment dataObj = GetFunc();
				CompressDeviceName = null;
				RingName = null;
				RingHeight = 0;
				// The model's table is set to null after the setters run. Listeners are then
				// notified, and the base deletion runs last.
				dataObj.CompressionFrozenExperimentTable = null;
				RaisePropertyChanged(() => CompressionFrozenExperimentTable);

				OnCompressionFrozenExpChanged();
				RaiseExperimentChanged();
				base.OnDeleteExperiment();
			}
		}

		#endregion Обработчики добавления и удаления
		
		#endregion Свойства для Сжатия в мёрзлом грунте

		#endregion Геттеры/сеттеры

		#region Events

		#region CompressionFrozenExperimentChanged

		public event Action<CompressionFrozenExperimentTableVM> CompressionFrozenExperimentChanged;

		private void OnCompressionFrozenExpChanged()
		{
			Action<CompressionFrozenExperimentTableVM> handler = CompressionFrozenExperimentChanged;
			// Listeners are given the table view model and are not called while it is null.
			if (handler != null && CompressionFrozenExperimentTable != null)
				handler(CompressionFrozenExperimentTable);
		}

		#endregion Events
		
		#endregion Events

	}
}
