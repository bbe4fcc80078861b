using Geolog.AdditionalControls;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Locator;
using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Geolog.ViewModels.Impeller
{
	/// <summary>
	/// Results and statistics for one soil unit, gathered from all vane experiments in the project.
	/// </summary>
	public sealed class ImpellerCalcVM : ObservableObject, ISupportCleanUp
	{
		private readonly IgeVM _igeVm;
		private readonly ImpellerStatisticsVM _statistics;
		private ImpellerMeasureVM[] _results;

		/// <summary>
		/// Handlers are attached to this shared collection, so CleanUp must be called or this
		/// instance stays subscribed.
		/// </summary>
		private static ImpellerCollectionVM ImpellerCollectionVM => VMLocator.ModelStatic.ProjectData.ImpellerCollectionVM;

		/// <summary>
		/// Starts true, but the constructor recalculates at once.
		/// </summary>
		private bool _needRecalc = true;
		/// <summary>
		/// Итоговая обработка для выбранного ИГЭ.
		/// </summary>
		public ImpellerCalcVM(IgeVM igeVm)
		{
			_igeVm = igeVm;
			_statistics = new ImpellerStatisticsVM(_igeVm.DataObject.ImpellerNormatives, _igeVm);
			//Если из хранилища были получены данные по ХПИ, то требуется пересчёт обработанных данных
			ImpellerCollectionVM.ObjectPasted += OnItemsPasted;
			//Если изменилась общая информация по ХПИ, то требуется пересчёт обработанных данных
			ImpellerCollectionVM.ExperimentChanged += OnExperimentChanged;
			//Если изменилась информация по измерителю, то обработка пересчитывается только для нужного ИГЭ.
			ImpellerCollectionVM.ExperimentMeasureChanged += OnExperimentMeasureChanged;

			Recalculate();
		}

		#region ISupportCleanUp

		public void CleanUp()
		{
			ImpellerCollectionVM.ObjectPasted -= OnItemsPasted;
			ImpellerCollectionVM.ExperimentChanged -= OnExperimentChanged;
			ImpellerCollectionVM.ExperimentMeasureChanged -= OnExperimentMeasureChanged;
		}

		#endregion ISupportCleanUp

		/// <summary>
		/// Обработанные результаты для выбранного ИГЭ.
		/// </summary>
		public IEnumerable<ImpellerMeasureVM> Results
		{
			get
			{
				// Recalculation is lazy: after a request it runs on the next read of Results or
				// Statistics.
				if (_needRecalc) Recalculate();
				return _results;
			}
		}

		/// <summary>
		/// Статистика для выбранного ИГЭ
		/// </summary>
		public ImpellerStatisticsVM Statistics
		{
			get
			{
				if (_needRecalc) Recalculate();
				return _statistics;
			}
		}

		private void Recalculate()
		{
			// The flag is cleared first, so a read of Results or Statistics during the
			// recalculation does not start another one.
			_needRecalc = false;
			// Measurements are chosen by matching the soil unit guid, so ones with no unit
			// (Guid.Empty) never appear.
			_results = ImpellerCollectionVM.ViewModelCollection.SelectMany(impellerExp => impellerExp.Measures.ViewModelCollection).Where(measureVM => measureVM.IgeGuid == _igeVm.Guid).ToArray();
			_statistics.Recalculate(_results);
		}

		private void OnItemsPasted(IReadOnlyCollection<IItemViewModel> items)
		{
			OnExperimentChanged();
		}

		private void OnExperimentChanged()
		{
			RequestIgeResults();
		}

		private void OnExperimentMeasureChanged(Guid guid)
		{
			// Only the statistics are recalculated, over the cached _results; a measurement that
			// has moved to another soil unit needs RequestIgeResults.
			if(guid == _igeVm.Guid)
				_statistics.Recalculate(_results);
		}

		/// <summary>
		/// Отметка о необходимости пересчитать результаты
		/// </summary>
		public void RequestIgeResults()
		{
			// Both properties are raised so bindings read them again and that read triggers the
			// recalculation.
			_needRecalc = true;
			RaisePropertyChanged(() => Results);
			RaisePropertyChanged(() => Statistics);
		}
	}
}
