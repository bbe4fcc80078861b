/*
 * Keeps the view models of all IGEs, ordered by legend number, and reacts to project and
 * application events. A project temperature change reclassifies IGEs that use the SnipGuide
 * method, and a settings change re-raises classification changes on every IGE. Deletions are
 * announced to weak-event subscribers and over the messenger. Commands open a replace dialog for
 * two selected IGEs or shift one IGE's legend number. CleanUp must be called to detach the strong
 * event subscriptions made in the constructor.
 */
using System;
using System.Linq;

using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;

using Sybedor.Iges;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Helpers;

namespace Geolog.ViewModels.Iges
{
	public static class Sorter
	{
		/// <summary>
		/// Sorts in place with Move, so bound views get move notifications rather than a reset.
		/// Example: ids [3,1,2] sort to [1,2,3]; i=0 moves index 1 to 0, giving [1,3,2]; i=1 moves
		/// index 2 to 1, giving [1,2,3]; i=2 moves nothing. OrderBy is stable, so equal ids keep
		/// their order.
		/// </summary>
		public static void Sort(this ExtObservableCollection<IgeVM> observable)
		{
			var sorted = observable.OrderBy(x => x.LegendId).ToList();
			for (var i = 0; i < sorted.Count; i++)
			{
				observable.Move(observable.IndexOf(sorted[i]), i);
			}
		}
	}

	public sealed class IgeCollectionVM : BaseCollectionVM<Ige, IgeVM, IgeCollection>
	{
		private readonly WeakEventImplAction _igeDeleted;
		private readonly WeakEventImplAction<IgeVM> _onClassificationChanged;


		void OnAverageWinterTemperatureChanged() 
		{
			// Only IGEs whose frost heaving is calculated by SnipGuide are reclassified here; the
			// others are left untouched.
			foreach (var ige in ViewModelCollection.Where(ige => ige.FrostyHeavingVM.IsCalcBySnipGuide))
			{
				ige.RecalcClassification();
			}
		}

		public IgeCollectionVM(IgeCollection coll)
            : base(coll)
		{
			Sorter.Sort(ViewModelCollection);

			_igeDeleted = new WeakEventImplAction();
			_onClassificationChanged = new WeakEventImplAction<IgeVM>();

			// A strong subscription on the current project view model; CleanUp removes it and the
			// settings subscription below.
			VMLocator.ModelStatic.CurrentProjectVM.TableTemperatureChanged += OnAverageWinterTemperatureChanged;

			ReplaceIgeCommand = new RelayCommand(ReplaceIge_Execute, ReplaceIge_CanExecute);
			LegendIdPlusCommand = new RelayCommand(LegendId_Plus, LegendId_CanExecute);
			LegendIdMinusCommand = new RelayCommand(LegendId_Minus, LegendId_CanExecute);

			//подписываемся на события, чтобы при изменении настроек программы обновлялись классификации грунтов
			VMLocator.GlobalStatic.Options.App.AppSettingsChangedChanged += AppSettingsChangedChanged;
		}

		public override void CleanUp()
		{
			VMLocator.ModelStatic.CurrentProjectVM.TableTemperatureChanged -= OnAverageWinterTemperatureChanged;

			VMLocator.GlobalStatic.Options.App.AppSettingsChangedChanged -= AppSettingsChangedChanged;
		}

		private void AppSettingsChangedChanged()
		{
			foreach (var ige in ViewModelCollection)
			{
				ige.RaiseClassificationChanged();
			}
		}


		public void RaiseClassificationChanged(IgeVM igeVm)
		{
			_onClassificationChanged.Invoke(igeVm);
		}

        public void RaiseSpClassificationChanged(IgeVM igeVm)
        {
        }


        public event Action<IgeVM> OnClassificationChanged
		{
			add { _onClassificationChanged.AddSubscriber(value); }
			remove { _onClassificationChanged.RemoveSubscriber(value); }
		}

		#region

		protected override string GetTabCaption() => "ИГЭ";

		protected override IgeVM CreateViewModel(Ige ige)
		{
			return new IgeVM(ige, this);
		}

		protected override void OnItemDeleted(IgeVM itemVM, bool cycleDelete)
		{
			// Classification subscribers are told first, then the IgeRemovedMessage with the
			// deleted Guid is broadcast, then IgeDeleted fires.
			_onClassificationChanged.Invoke(itemVM);
            
			var message = new IgeRemovedMessage(itemVM.Guid);
			Messenger.Default.Send(message);

			_igeDeleted.Invoke();
		}

		public event Action IgeDeleted
		{
			add { _igeDeleted.AddSubscriber(value); }
			remove { _igeDeleted.RemoveSubscriber(value); }
		}

        #endregion
        
        public RelayCommand ReplaceIgeCommand { get; set; }
        public RelayCommand LegendIdMinusCommand { get; set; }
        public RelayCommand LegendIdPlusCommand { get; set; }

        /// <summary>
        /// Exactly two selected IGEs are needed; Execute treats the first as the one to replace and
        /// the last as its replacement.
        /// </summary>
        private bool ReplaceIge_CanExecute() => (SelectionData.Selected.Count() == 2);

        private void ReplaceIge_Execute()
        {
			var message = new ModalDialogMessage<ChangeGeoLayersIgeDialogVM>(
                new ChangeGeoLayersIgeDialogVM() { OldIge = SelectionData.Selected.First(), NewIge = SelectionData.Selected.Last() },
                ChangeGeoLayersIgeCommandHolder.ChangeGeoLayersIgeDialogCallback);

			Messenger.Default.Send(message);
		}


        /// <summary>
        /// With one IGE at the next number the two swap, e.g. 3 and 4 become 4 and 3; with none,
        /// the selected IGE becomes 4. A legend number of 0 is never shifted.
        /// </summary>
        private void LegendId_Plus()
        {
            var selectedIge = SelectionData.Selected.First();
            if (selectedIge.LegendId == 0) return;

            var igesWithThisId = ViewModelCollection.Where(ige => ige.LegendId == selectedIge.LegendId + 1).ToArray();
            var igesCount = igesWithThisId.Count();

            foreach (var nextIge in igesWithThisId)
            {
                var temp = nextIge.LegendId;
                nextIge.LegendId = selectedIge.LegendId;
                selectedIge.LegendId = temp;
            }

            //если грунтов со следующим номером не было, просто увеличим номер на 1
            if (igesCount == 0)
            {
                selectedIge.LegendId+= 1;
            }


        }

        private bool LegendId_CanExecute() => (SelectionData.Selected.Count() == 1);

        private void LegendId_Minus()
        {
            var selectedIge = SelectionData.Selected.First();
            if (selectedIge.LegendId == 0) return;

            // Ids of 0 are excluded, so an IGE numbered 1 never swaps with an unnumbered one.
            var igesWithThisId = ViewModelCollection.Where(ige => ige.LegendId == selectedIge.LegendId - 1 && ige.LegendId > 0).ToArray();
            var igesCount = igesWithThisId.Count();

            foreach (var nextIge in igesWithThisId)
            {
                var temp = nextIge.LegendId;
                nextIge.LegendId = selectedIge.LegendId;
                selectedIge.LegendId = temp;
            }

            //если грунтов с предыдущим номером не было, просто уменьшим номер на 1
            if (igesCount == 0 && selectedIge.LegendId > 1)
            {
                selectedIge.LegendId -= 1;
            }
        }


		protected override void OnPreviewAddNew(IgeVM item)
		{
            //при создании нового грунта, задаем ему номер ИГЭ (LegandID), на 1 больше максимального
            base.OnPreviewAddNew(item);
            // New numbers are one above the current maximum, e.g. ids 1, 2 and 5 give 6; an empty
            // collection gives 1.
            var newLegendId = ViewModelCollection.Any() ? ViewModelCollection.Max(row => row.LegendId) : 0;
            newLegendId++;
            item.LegendId = newLegendId;
        }
    }
}
