/*
 * Builds one collection view model for the impeller experiments and one ImpellerVM per experiment,
 * passing itself to each item so items can raise the collection's events. It subscribes to IGE
 * classification changes on the locator's IGE collection and passes each change on to every item,
 * and CleanUp removes that subscription. FilterSelectedItem narrows the shown items either to
 * experiments with a layer bound to a chosen IGE or to experiments linked to a chosen hole. A
 * command copies hole coordinates into the selected experiments, and HoleLinkObjects reports which
 * experiments reference a given hole.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Geolog.ViewModels.BaseCode;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Holes;
using Geolog.ViewModels.Locator;
using Sybedor.Impeller;
using GalaSoft.MvvmLight.Command;
using CommonModel;
using Geolog.ViewModels.Holes.Layers;
using Geolog.ViewModels.Helpers;
namespace Geolog.ViewModels.Impeller
{
    /// <summary>ВьюМодель коллекции опытов крыльчаткой</summary>
    public sealed class ImpellerCollectionVM : BaseCollectionVM<ImpellerExperiment, ImpellerVM, ImpellerExperimentsCollection>
    {
        //*********************************************************************

        private readonly WeakEventImplAction _experimentChanged;
        private readonly WeakEventImplAction<Guid> _experimentMeasureChanged;

        #region Конструкторы

        public ImpellerCollectionVM(ImpellerExperimentsCollection coll)
            : base(coll)
        {
            _experimentChanged = new WeakEventImplAction();
            _experimentMeasureChanged = new WeakEventImplAction<Guid>();
            // The IGE collection is resolved through the static locator here, so it must already
            // exist when this collection is built; ProjectDataVMContainer.RegisterViewModels
            // registers it before this one.
            VMLocator.ModelStatic.ProjectData.IgeCollectionVM.OnClassificationChanged += OnIgeClassificationChanged;
            // Created without a CanExecute predicate, so the command is always enabled;
            // experiments with no linked hole are skipped when it runs.
            CopyCoordinatesFromLinkHoleCmd = new RelayCommand(CopyCoordinatesFromLinkHole, false);
        }

        public override void CleanUp()
        {
            // Detaches the handler added in the constructor, so the IGE collection no longer calls
            // into this instance once it is discarded. ProjectDataVMContainer.UnregisterAll calls
            // CleanUp on each registered view model.
            VMLocator.ModelStatic.ProjectData.IgeCollectionVM.OnClassificationChanged -= OnIgeClassificationChanged;
        }

        #endregion

        #region BaseCollectionVM implementation

        protected override string GetTabCaption()
        {
            return "Крыльчатка";
        }

        protected override ImpellerVM CreateViewModel(ImpellerExperiment dataItem)
        {
            // Each item receives this collection so that it can call RaiseExperimentChanged and
            // RaiseExperimentMeasureChanged.
            return new ImpellerVM(dataItem, this);
        }

        protected override void OnItemsDeleted(ImpellerVM[] items)
        {
            // A deletion is reported as a general experiment change, so listeners recompute from
            // the items that remain.
            RaiseExperimentChanged();
        }

        #endregion

        #region Events

        public void RaiseExperimentChanged()
        {
            _experimentChanged.Invoke();
        }

        public event Action ExperimentChanged
        {
            // Subscribers are held by the helper object rather than by a delegate field; add and
            // remove only forward to it.
            add { _experimentChanged.AddSubscriber(value); }
            remove { _experimentChanged.RemoveSubscriber(value); }
        }

        public void RaiseExperimentMeasureChanged(Guid igeGuid)
        {
            _experimentMeasureChanged.Invoke(igeGuid);
        }

        public event Action<Guid> ExperimentMeasureChanged
        {
            add { _experimentMeasureChanged.AddSubscriber(value); }
            remove { _experimentMeasureChanged.RemoveSubscriber(value); }
        }

        #endregion

        /// <summary>
        /// Событие - смена классификации ИГЭ
        /// </summary>
        /// <param name="igeVm">Измененный ИГЭ</param>
        private void OnIgeClassificationChanged(IgeVM igeVm)
        {
            foreach (var experiment in ViewModelCollection)
            {
                experiment.OnIgeClassificationChanged(igeVm);
            }
        }

        #region binding properties

        private INamedObject _filterSelectedItem;

        /// <summary>
        /// Выбранный элемент для фильтрации коллекции опытов крыльчаткой
        /// </summary>
        public INamedObject FilterSelectedItem
        {
            get { return _filterSelectedItem; }
            set
            {
                _filterSelectedItem = value;
                // The predicate reads _filterSelectedItem each time it runs, so the field is
                // assigned before the filter is set; a null selection lets every item through.
                CollectionViewer.Filter = HoleIgeFilterPredicate;
                RaisePropertyChanged(() => FilterSelectedItem);
            }
        }

        /// <summary>
        /// Фильтр для коллекции опытов
        /// </summary>
        /// <param name="o">Объект из коллекции опытов</param>
        private bool HoleIgeFilterPredicate(object o)
        {
            // Objects that are not ImpellerVM, and selections that are neither IgeVM nor HoleVM,
            // fall through to true and stay visible.
            var expeiremnt = o as ImpellerVM;
            if (expeiremnt != null)
            {
                //Фильтр по ига
                var selectedIgeVm = _filterSelectedItem as IgeVM;
                if (selectedIgeVm != null)
                {
                    // Matches by Guid across all layers. For example, an experiment with layers
                    // bound to IGEs A and B shows when either A or B is selected, and a layer with
                    // no bound IGE never matches.
                    return expeiremnt.GeoLayers.LayersCollection.Any(layer => layer.BoundIge != null && layer.BoundIge.Guid == selectedIgeVm.Guid);
                }

                //Фильтр по скважине
                var selectedHole = _filterSelectedItem as HoleVM;
                if (selectedHole != null)
                {
                    // When a hole is selected, experiments with no linked hole are hidden.
                    return expeiremnt.GeoHoleVM != null && expeiremnt.GeoHoleVM.Guid == selectedHole.Guid;
                }
            }

            return true;
        }

        #endregion

        public ICommand CopyCoordinatesFromLinkHoleCmd { get; private set; }

        /// <summary>
        /// Копирование координат из связанной скважины    
        /// </summary>
        private void CopyCoordinatesFromLinkHole()
        {
            foreach (var expeiriment in SelectionData.Selected)
            {
                var hole = expeiriment.GeoHoleVM;
                if (hole != null)
                {
                    // All three coordinates are overwritten together; experiments with no linked
                    // hole keep their own values.
                    expeiriment.CoordinateX = hole.CoordinateX;
                    expeiriment.CoordinateY = hole.CoordinateY;
                    expeiriment.CoordinateZ = hole.CoordinateZ;
                }
            }
        }


        /// <summary>
        /// Метод получения коллекции guid-ов связанных объектов со скважиной
        /// </summary>
        /// <param name="holeGuid">Guid скважины</param>
        /// <returns>Коллекция guid-ов связанных объектов со скважиной</returns>
        public IEnumerable<Guid> HoleLinkObjects(Guid holeGuid)
        {
            // The query runs lazily on each enumeration, so it reflects the collection at that
            // moment; it yields nothing when no experiment references the hole.
            return ViewModelCollection
                .Select(item => item)
                .Where(item => item.GeoHoleVM != null && item.GeoHoleVM.Guid.Equals(holeGuid))
                .Select(item => item.Guid);
        }
    }
}
