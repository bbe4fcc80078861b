/*
 * Manages the view models of a project's water probes on top of the shared probe-collection base.
 * It creates WaterProbeVM wrappers and keeps the project-wide all-probes collection in step when
 * probes are deleted or restored. It replays experiment undo and redo by finding the probe by Guid
 * and then the experiment property on it. Construction subscribes to the current project's
 * yearly-average-temperature change and passes it to every probe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Geolog.AdditionalControls.Probes;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Experiments;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.WaterHorizons;
using Sybedor.Experiments.Chemistry;
using Sybedor.Probes;


namespace Geolog.ViewModels.Probes
{
    /// <summary>
    /// Класс <see cref="WaterProbeCollectionVM"/> предоставляет интерфейс для работы с коллекцией проб воды.
    /// </summary>
    public sealed class WaterProbeCollectionVM : BaseProbeCollectionVM<WaterProbe, WaterProbeVM>
    {
        // Событие, которое вызывается при удалении пробы из коллекции.
        private readonly WeakEventImplAction<WaterProbeVM> _probeDeletedAction;

        // Обработчик события, срабатывающего после того, как мы поменяли среднегодовую температуру среды и может понадобиться
        // обновить данные в пробе воды.
        private void OnYearlyAverageTemperatureChanged()
        {
            // Обновляем зависимости в каждой пробе воды.
            foreach (var waterProbeVm in ViewModelCollection)
            {
                // Probes without a chemistry experiment return early inside this call, so only
                // probes that have one do any work.
                waterProbeVm.UpdateYearlyAverageTemperatureDependencies();
            }
        }

        protected override string GetTabCaption() => "Пробы воды";

        protected override WaterProbeVM CreateViewModel(WaterProbe dataItem) => new WaterProbeVM(dataItem, this);

        protected override void OnItemDeleted(WaterProbeVM itemVM, bool cycleDelete)
        {
            // The order is base handling, then removal from the all-probes collection, then the
            // event. Subscribers therefore see the probe already gone from the project-wide list.
            base.OnItemDeleted(itemVM, cycleDelete);

            VMLocator.ModelStatic.ProjectData.AllProbesCollectionVM.DeleteProbe(itemVM);

            //// Уведомляем об удалении пробы.
            _probeDeletedAction.Invoke(itemVM);
        }

        protected override void OnItemsRestored(IEnumerable<WaterProbeVM> items)
        {
            // Only restored probes whose depth falls in a layer with a horizon are kept. Each such
            // horizon recalculates its normatives once per probe, so two restored probes in one
            // horizon recalculate it twice.
            foreach (var whVm in items.Select(p => new { p, waterHorVM = p.WaterHorizonVm }).Where(b => b.waterHorVM != null).Select(b => b.waterHorVM))
                whVm.StatisticsVM.RecalcNormatives();

            // Restored probes are added back to the project-wide collection, which matches the
            // DeleteProbe call in OnItemDeleted.
            var allProbesVm = VMLocator.ModelStatic.ProjectData.AllProbesCollectionVM.ViewModelCollection;
            foreach (var itemVm in items)
                allProbesVm.Add(itemVm);
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="coll">Данные, содержащиеся внутри коллекции.</param>
        public WaterProbeCollectionVM(BaseProbeCollection<WaterProbe> coll)
            : base(coll)
        {
            _probeDeletedAction = new WeakEventImplAction<WaterProbeVM>();

            // The sorter works on the collection view and is given the Name and Depth property
            // names taken from WaterProbeVM.PropertyNames.
            SpecGridSorter = new WaterProbeGridSorter(
                CollectionViewer,
                WaterProbeVM.PropertyNames.Name,
                WaterProbeVM.PropertyNames.Depth);

            ChemUnits = new WaterProbeChemUnitsHolder(OnChemUnitsChanged);

            // Ties this collection to whichever project is current when it is constructed.
            VMLocator.ModelStatic.CurrentProjectVM.YearlyAverageTemperatureChanged += OnYearlyAverageTemperatureChanged;
        }

        /// <summary>
        /// Событие, которое возникает при удалении пробы из коллекции.
        /// </summary>
        public event Action<WaterProbeVM> ProbeDeletedAction
        {
            add { _probeDeletedAction.AddSubscriber(value); }
            remove { _probeDeletedAction.RemoveSubscriber(value); }
        }

        public void RefreshFilters(WaterProbeVM waterProbeViewModel)
        {
            // Both the collection's own view and the all-probes view are refiltered, so a changed
            // probe shows up or drops out correctly in each.
            ViewModelCollection.RefreshFilter(waterProbeViewModel);
            VMLocator.ModelStatic.ProjectData.AllProbesCollectionVM.ViewModelCollection.RefreshFilter(waterProbeViewModel);
        }

        public void DeleteExp(ExpUndoProps undoInfo)
        {
            // An unknown probe Guid makes the call a no-op. A missing experiment property is also
            // skipped through ?. below.
            var probeVm = FindViewModel(undoInfo.ProbeGuid);
            if (probeVm is null)
                return;

            // Matches an experiment by both Type and Guid.
            var prop = probeVm.FindExistingExpProperty(undoInfo);

            prop?.DeleteExp();
        }

        public void EditExp(ExpUndoProps undoInfo)
        {
            var probeVm = FindViewModel(undoInfo.ProbeGuid);
            if (probeVm is null)
                return;

            var prop = probeVm.FindExistingExpProperty(undoInfo);

            prop?.EditExp(undoInfo);
        }

        public void RestoreExp(ExpUndoProps undoInfo)
        {
            var probeVm = FindViewModel(undoInfo.ProbeGuid);
            if (probeVm is null)
                return;

            // Unlike DeleteExp and EditExp, this matches by experiment Type only. A water probe
            // exposes a single chemistry property, so that property is the one found.
            var prop = probeVm.FindDeletedExpProperty(undoInfo);

            prop?.RestoreExp(undoInfo);
        }
    }
}
