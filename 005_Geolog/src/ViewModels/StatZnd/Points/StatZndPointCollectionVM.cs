/*
 * Presents the static sounding points as a collection view model over their model collection. It
 * owns the import service and a command that copies coordinates from each selected point's linked
 * hole. It relays IGE classification changes and IGE removal messages to every point. It raises
 * CalcsDependсiesChanged when points are added or deleted, and filters the shown points by a
 * selected IGE or linked hole.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers.Messages;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Holes;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Locator;
using Sybedor.StatZnd.Points;
using CommonModel;
using CommonModel.SyncCollection;

namespace Geolog.ViewModels.StatZnd.Points
{
    /// <summary>
    /// Класс для представления коллекции точек статического зондирования в нужном окружении.
    /// </summary>
    public sealed class StatZndPointCollectionVM : BaseCollectionVM<StatZndPoint, StatZndPointVM, StatZndPointCollection>
    {
        private INamedObject _filterSelectedItem;
        /// <summary>
        /// Read through the locator on each access, so the subscription in the constructor and its
        /// removal in CleanUp use the project's current IGE collection.
        /// </summary>
        private static IgeCollectionVM IgeCollectionVM => VMLocator.ModelStatic.ProjectData.IgeCollectionVM;

        /// <summary>
        /// Представление коллекции точек статического зондирования.
        /// </summary>
        /// <param name="coll">Модель для точек статического зондирвоания.</param>
        public StatZndPointCollectionVM(StatZndPointCollection coll)
            : base(coll)
        {
            Importers = new StatZndImportersHolder(this);
            CopyCoordinatesFromLinkHoleCmd = new RelayCommand(CopyCoordinatesFromLinkHole);

            Messenger.Default.Register<IgeRemovedMessage>(this, Ige_OnRemoved);
            IgeCollectionVM.OnClassificationChanged += OnIgeClassificationChanged;
        }

        private void OnIgeClassificationChanged(IgeVM obj)
        {
            foreach (var item in ViewModelCollection)
            {
                item.OnIgeClassificationChanged(obj);
            }
        }

        /// <summary>
        /// Detaches from the classification event subscribed in the constructor.
        /// </summary>
        public override void CleanUp()
        {
            IgeCollectionVM.OnClassificationChanged -= OnIgeClassificationChanged;
        }

        /// <summary>
        /// Every point is asked to refresh its plot and column, whatever IGE was removed.
        /// </summary>
        private void Ige_OnRemoved(IgeRemovedMessage obj)
        {
            foreach (var item in ViewModelCollection)
            {
                item.RaiseRefreshPlotAndColumn();
            }
        }

        /// <summary>
        /// Сервис для импорта испытаний статического зондирования.
        /// </summary>
        public StatZndImportersHolder Importers { get; private set; }

        /// <inheritdoc />
        protected override string GetTabCaption() => "Статическое зондирование";

        /// <inheritdoc />
        protected override StatZndPointVM CreateViewModel(StatZndPoint dataItem)
        {
            return new StatZndPointVM(dataItem, this);
        }


        /// <inheritdoc />
        protected override void OnAddNew(StatZndPointVM item)
        {
            RaiseCalcsDependenciesChanged();
        }

        /// <summary>
        /// Backs CalcsDependсiesChanged; RaiseCalcsDependenciesChanged invokes it with no
        /// arguments.
        /// </summary>
        private readonly WeakEventImplAction _calcsDependenciesChanged = new WeakEventImplAction();

        /// <summary>
        /// Событие изменения зависимости расчетов от скважин. Например, добавление новой.
        /// </summary>
        public event Action CalcsDependсiesChanged
        {
            add => _calcsDependenciesChanged.AddSubscriber(value);
            remove => _calcsDependenciesChanged.RemoveSubscriber(value);
        }

        /// <inheritdoc />
        protected override void OnItemDeleted(StatZndPointVM itemVM, bool cycleDelete)
        {
            if (!cycleDelete)
            {
                RaiseCalcsDependenciesChanged();
            }
        }

        public override void OnObjectsAdded(IReadOnlyCollection<IItemViewModel> addedVMs)
        {
            base.OnObjectsAdded(addedVMs);
            RaiseCalcsDependenciesChanged();
        }

        protected override void OnItemsDeleted(StatZndPointVM[] items)
        {
            base.OnItemsDeleted(items);
            RaiseCalcsDependenciesChanged();
        }

        /// <summary>
        /// Вызывает событие изменения зависимости расчетов от скважин.
        /// </summary>
        public void RaiseCalcsDependenciesChanged()
        {
            _calcsDependenciesChanged.Invoke();
        }

        /// <summary>
        /// Команда копирования координат скважины, привязанной к выделенным точкам.
        /// </summary>
        public ICommand CopyCoordinatesFromLinkHoleCmd { get; private set; }

        /// <summary>
        /// Points without a linked hole are skipped and keep their coordinates. Points that have
        /// one get all three coordinates copied.
        /// </summary>
        private void CopyCoordinatesFromLinkHole()
        {
            foreach (var item in SelectionData.Selected)
            {
                var hole = item.GeoHoleVM;
                if (hole == null)
                    continue;
                item.CoordinateX = hole.CoordinateX;
                item.CoordinateY = hole.CoordinateY;
                item.CoordinateZ = hole.CoordinateZ;
            }
        }

        public INamedObject FilterSelectedItem
        {
            get => _filterSelectedItem;
            // There is no equality check, so every assignment sets the predicate again and raises
            // the change.
            set
            {
                _filterSelectedItem = value;
                CollectionViewer.Filter = HoleIgeFilterPredicate;
                RaisePropertyChanged(() => FilterSelectedItem);
            }
        }

        /// <summary>
        /// With an IGE selected, keeps points that have a layer bound to an IGE with the same Guid.
        /// With a hole selected, keeps points linked to a hole with the same Guid. Any other
        /// selection, including null, and any object that is not a point passes.
        /// </summary>
        private bool HoleIgeFilterPredicate(object o)
        {
            if (o is StatZndPointVM item)
            {
                if (_filterSelectedItem is IgeVM selectedIgeVm)
                {
                    return item.GeoLayers.LayersCollection.Any(layer => layer.BoundIge != null
                                                                        && layer.BoundIge.Guid == selectedIgeVm.Guid);
                }

                if (_filterSelectedItem is HoleVM linkHoleVm)
                {
                    return item.GeoHoleVM != null && item.GeoHoleVM.Guid == linkHoleVm.Guid;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the Guids of points whose linked hole has the given Guid. The query is deferred,
        /// so it reads the collection only when enumerated.
        /// </summary>
        public IEnumerable<Guid> HoleLinkObjects(Guid holeGuid)
        {
            return from item in from item in ViewModelCollection select item
                    where item.GeoHoleVM != null && item.GeoHoleVM.Guid == holeGuid
                    select item.Guid;

        }
    }
}
