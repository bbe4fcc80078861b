/*
 * View model for a triaxial compression experiment that fetches the model through GetFunc on each
 * access instead of caching it. LoadData mirrors the model's measures into new
 * TriaxCompressionMeasureVM objects ordered by SeriesNumber. Edits coming from measures flow
 * through OnChangeMeasure, which marks the experiment modified, fires ExpChanged and re-raises the
 * summary properties. The add, delete and import commands receive the measures TabControl and use
 * its SelectedIndex as an index into Measures. Each takes an undo copy before changing the model,
 * then rebuilds the list and re-notifies. Imports of 1000 or more rows go through a modal filter
 * dialog before the measure is rewritten.
 */
using System;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Helpers.WeakEvents;
using Sybedor.Experiments.Mechanical.TriaxCompression;
using Sybedor.Experiments.Mechanical.TriaxCompression.Measures;
using Geolog.Properties;
using System.Windows.Controls;

using Common.Utils;

using GalaSoft.MvvmLight.Command;

using Geolog.ViewModels.Experiments.MechanicalExperiment.TriaxCompression.Measures;

using Sybedor.Experiments.Mechanical.TriaxCompression.Importers;

using XmlInteroperation;
using XmlInteroperation.Exceptions;

using System.Linq;

using Geolog.ViewModels.ImportHelpers;
using Geolog.ViewModels.Experiments.MechanicalExperiment.TriaxCompression.Measures.Import;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.TriaxCompression
{

	public sealed class TriaxCompressionExperimentVM<T> : BaseExperimentProps<T>, ITriaxCompressionExperimentVM
		where T : TriaxCompressionExperiment, new()
	{
		#region ViewModelProperties
		
		public ObservableCollection<TriaxCompressionMeasureVM> Measures { get; private set; }

		private void LoadData()
		{
			// Every call discards the existing measure view models and builds new ones, so holders
			// of old instances must re-read Measure1–Measure5; a missing experiment or measure
			// list leaves the collection empty.
			Measures.Clear();
			var experiment = GetFunc();
			if (experiment == null) return;
			var measurements = experiment.Measures;
			if (measurements == null) return;
			// This sort defines the indexes that the tab SelectedIndex and Measure1–Measure5 rely
			// on.
			foreach (var measure in measurements.Select(item => item).OrderBy(item => item.SeriesNumber))
			{
				Measures.Add(new TriaxCompressionMeasureVM(measure, this));
			}
		}

		#endregion

		#region ITriaxCompressionExperimentVM methods
		
		private readonly WeakEventImplAction _expChanged = new WeakEventImplAction();
		
        public event Action ExpChanged
		{
			add { _expChanged.AddSubscriber(value); }
			remove { _expChanged.RemoveSubscriber(value); }
		}
		
		/// <summary>
		/// Вызывает модификацию эксперимента и нотифицирует VM об этом
		/// </summary>
		public void OnChangeMeasure()
		{
			// Same sequence as the C/Fi setters, but it also re-raises every summary property
			// rather than just one.
			ModifyExperiment();
			_expChanged.Invoke();
			RaiseExpResultsChanged();
		}

		private void RaiseExpResultsChanged()
		{
			// Measure1–Measure5 are re-raised because LoadData may have replaced the instances
			// they return.
			RaisePropertyChanged(() => Measure1);
			RaisePropertyChanged(() => Measure2);
			RaisePropertyChanged(() => Measure3);
			RaisePropertyChanged(() => Measure4);
			RaisePropertyChanged(() => Measure5);
			RaisePropertyChanged(() => Fi);
			RaisePropertyChanged(() => C);
			RaisePropertyChanged(() => FiStrain);
			RaisePropertyChanged(() => CStrain);
		}

		public TriaxCompressionExperiment Parent
		{
			get
			{
				return GetFunc();
			}
		}

		#endregion

		#region Commands

		private void OnAddMeasure(TabControl tabControl)
		{
			var triaxExp = GetFunc();
			if (triaxExp == null)
				return;
			if (triaxExp.Measures == null)
				return;
			// Refusals are checked before the undo copy; a null from AddNewMeasure returns after
			// the copy without reloading.
			if (!triaxExp.CanAddNewMeasure)
				return;
			CopyObjStateBeforeEdit();
			var addedMeasure = triaxExp.AddNewMeasure();
			if (addedMeasure == null)
				return;
			LoadData();
			OnChangeMeasure();
			// The list was rebuilt, so selection goes back to the first tab.
			tabControl.SelectedIndex = 0;
		}

		private void OnDeleteMeasure(TabControl tabControl)
		{
			var index = tabControl.SelectedIndex;
			// -1 means no tab is selected; the count check below also ignores an index beyond the
			// loaded measures.
			if (index < 0)
				return;
			var triaxExp = GetFunc();
			if (triaxExp == null)
				return;
			if (Measures.Count > index)
			{
				var vm = Measures[index];
				var measure = vm.Data;
				// The question comes before the undo copy, so cancelling leaves undo state
				// untouched.
				if (!MsgSender.Question("Удалить " + vm.Caption + "?")) return;
				CopyObjStateBeforeEdit();
				// The list is rebuilt only when the model reports that the measure was removed.
				if (triaxExp.DeleteMeasure(measure))
				{
					LoadData();
					OnChangeMeasure();
					tabControl.SelectedIndex = 0;
				}
			}
		}

		private void OnImportFile(TabControl tabControl)
		{
			var index = tabControl.SelectedIndex;
			if (index < 0)
				return;
			var experiment = GetFunc();
			if (experiment == null)
				return;
			if (Measures.Count > index)
			{
				var vm = Measures[index];
				
				// The callback fills filePath; the check below reads it right after Send, so it
				// sees only a path set during that call.
				string filePath = null;
				var msg = new OpenFileDialogMessage
				{
					Title = Resources.ImportTriaxCompression_DialogTitle,
					Filter = Resources.ImportTriaxCompression_FileFilter,
					Callback = result => { filePath = result; }
				};
				Messenger.Default.Send(msg);
				if (string.IsNullOrEmpty(filePath))
					return;
				var fileExtension = System.IO.Path.GetExtension(filePath);
				
				System.Collections.Generic.List<TriaxCompressionMeasureTableDataRecord> importedMeasuresTableRecords = null;
				// Matching uses case-sensitive Contains on the extension, so ".xml" takes this
				// branch and ".log" the next; any other extension imports nothing.
				if ((fileExtension != null) && fileExtension.Contains("xml"))
				{
					try
					{
						// The undo copy precedes loading; only XmlValidationException is caught
						// here, and it is reported with nothing rewritten.
						CopyObjStateBeforeEdit();
						ModelXmlInteroperation.LoadTriaxCompressionExpDataFromXml(filePath,
							out importedMeasuresTableRecords, new XmlImportErrorsResolver());
					}
					catch (XmlValidationException exception)
					{
						using (new BusyStateHelper())
						{
							MsgSender.Error(exception.Message, Resources.ImportErrors);
						}
					}
				}
				else if ((fileExtension != null) && fileExtension.Contains("log"))
				{
					CopyObjStateBeforeEdit();
					var importer = new TriaxCompressionLogImporter();
					importedMeasuresTableRecords = importer.Import(filePath).ToList();
				}
				

				if (importedMeasuresTableRecords != null)
				{
					// For example, 999 rows are written directly, while 1000 rows open the filter
					// dialog and are written only from its OK handler.
					if (importedMeasuresTableRecords.Count >= 1000)
					{
						var filterVm = new TriaxCompressionImportFilterViewModel(vm,
							importedMeasuresTableRecords.ToList());
						var filterMsg = new ModalDialogMessage<TriaxCompressionImportFilterViewModel>(filterVm,
							HandleResultTriaxCompressionFilterMessage);
						Messenger.Default.Send(filterMsg);
					}
					else
					{
						vm.RewriteData(importedMeasuresTableRecords);
					}
				}
			}
			// Reached on every path past the early returns, even when nothing was imported or the
			// index was out of range.
			OnChangeMeasure();
		}

		private void HandleResultTriaxCompressionFilterMessage(bool ok,
			TriaxCompressionImportFilterViewModel data)
		{
			// Cancel discards the imported rows; FilterItems runs before ImportedItem is handed to
			// the measure.
			if (ok)
			{
				data.FilterItems();
				data.TriaxCompressionMeasureVM.RewriteData(data.ImportedItem);
			}
		}

		public bool IsActiveView { get; private set; }

		public void ActivateView()
		{
			// Pulses the flag: bindings notified here see true, and later reads return false.
			IsActiveView = true;
			RaisePropertyChanged(() => IsActiveView);
			IsActiveView = false;
		}

		#endregion

		#region ConsType

		public double? C
		{
			get
			{
				var experiment = GetFunc();
				return experiment == null ? null : experiment.C;
			}
			set
			{
				var experiment = GetFunc();
				if (experiment == null)
					return;
				if (MathUtils.Equals(experiment.C, value))
					return;
				// The undo copy is taken only after the null and equality checks pass.
				CopyObjStateBeforeEdit();
				experiment.C = value;

				// Only C is re-raised, not the measure summaries.
				ModifyExperiment();
				_expChanged.Invoke();
				RaisePropertyChanged(() => C);
			}
		}
		
		public double? Fi
		{
			get
			{
				var experiment = GetFunc();
				return experiment == null ? null : experiment.Fi;
			}
			set
			{
				var experiment = GetFunc();
				if (experiment == null)
					return;
				if (MathUtils.Equals(experiment.Fi, value))
					return;
				CopyObjStateBeforeEdit();
				experiment.Fi = value;

				ModifyExperiment();
				_expChanged.Invoke();
				RaisePropertyChanged(() => Fi);
			}
		}

		public double? CStrain
		{
			get
			{
				var experiment = GetFunc();
				return experiment == null ? null : experiment.CStrain;
			}
			set
			{
				var experiment = GetFunc();
				if (experiment == null)
					return;
				if (MathUtils.Equals(experiment.CStrain, value))
					return;
				CopyObjStateBeforeEdit();
				experiment.CStrain = value;

				ModifyExperiment();
				_expChanged.Invoke();
				RaisePropertyChanged(() => CStrain);
			}
		}
		public double? FiStrain
		{
			get
			{
				var experiment = GetFunc();
				return experiment == null ? null : experiment.FiStrain;
			}
			set
			{
				var experiment = GetFunc();
				if (experiment == null)
					return;
				if (MathUtils.Equals(experiment.FiStrain, value))
					return;
				CopyObjStateBeforeEdit();
				experiment.FiStrain = value;

				ModifyExperiment();
				_expChanged.Invoke();
				RaisePropertyChanged(() => FiStrain);
			}
		}

		#endregion

		#region Results
		public double? NotDrainShiftResistance {
			get
			{
				// RaiseExpResultsChanged does not include these result properties, so this class
				// raises no change notification for them.
				var experiment = GetFunc();
				return experiment == null ? null : experiment.NotDrainShiftResistance;
			}
		}

		public double? TriaxModule {
			get
			{
				var experiment = GetFunc();
				return experiment == null ? null : experiment.TriaxModule;
			}
		}
		public double? TriaxV {
			get
			{
				var experiment = GetFunc();
				return experiment == null ? null : experiment.TriaxV;
			}
		}

		public double? TriaxG {
			get
			{
				var experiment = GetFunc();
				return experiment == null ? null : experiment.TriaxG;
			}
		}
		public double? TriaxK {
			get
			{
				var experiment = GetFunc();
				return experiment == null ? null : experiment.TriaxK;
			}
		}

		#endregion

		#region Constructor
		public TriaxCompressionExperimentVM(  Func<T> getFunc,Action<T> setFunc, Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc)
			: base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc)
		{
			// The collection must exist before LoadData, which clears it first.
			Measures = new ObservableCollection<TriaxCompressionMeasureVM>();

			AddMeasure = new RelayCommand<TabControl>(OnAddMeasure);
			DeleteMeasure = new RelayCommand<TabControl>(OnDeleteMeasure);
			ImportFile = new RelayCommand<TabControl>(OnImportFile);

			 LoadData();
		} 
		#endregion

		public override void UpdateBindings()
		{
			base.UpdateBindings();
			// Measures are rebuilt after the base refresh, replacing every measure view model.
			LoadData();
			// Repeats the activation pulse if the flag is still set when bindings are refreshed.
			if(IsActiveView)
			{
				RaisePropertyChanged(() => IsActiveView);
				IsActiveView = false;
			}
		}

		#region RelayCommands

		public RelayCommand<TabControl> AddMeasure { get; private set; }
		public RelayCommand<TabControl> DeleteMeasure { get; private set; }
		public RelayCommand<TabControl> ImportFile { get; private set; }

		#endregion

		#region Measures

		public TriaxCompressionMeasureVM Measure1 =>
			Measures.Count > 0 ? Measures[0] : null;
		public TriaxCompressionMeasureVM Measure2 =>
			Measures.Count > 1 ? Measures[1] : null;

		public TriaxCompressionMeasureVM Measure3 =>
			Measures.Count > 2 ? Measures[2] : null;

		public TriaxCompressionMeasureVM Measure4 =>
			Measures.Count > 3 ? Measures[3] : null;

		public TriaxCompressionMeasureVM Measure5 =>
			Measures.Count > 4 ? Measures[4] : null;

		#endregion
	}
}
