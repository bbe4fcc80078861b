using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Controls;
using Common.Utils;
using Geolog.Helpers;
using Geolog.Helpers.WeakEvents;
using Geolog.Properties;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Probes;
using GalaSoft.MvvmLight;
using Sybedor.Holes.Layers;


namespace Geolog.ViewModels.Holes.Layers
{
    /// <summary>
    /// Коллекция слоев, связанная с ViewModel. 
    /// </summary>
    public sealed class GeoLayerCollectionVM:ViewModelBase
    {
        /// <summary>
        /// Коллекция слоев, связанная с ViewModel. 
        /// </summary>
        public ObservableCollection<GeoLayerVm> LayersCollection { get; private set; }

        /// <summary>
        /// Коллекция сущностей слоёв геологии 
        /// </summary>
        public GeoLayerCollection LayersCollectionModel { get; private set; }

        private readonly WeakEventImplAction
            <IEnumerable<GeoLayer>, IEnumerable<GeoLayer>> _layersChanged =
            new WeakEventImplAction<IEnumerable<GeoLayer>, IEnumerable<GeoLayer>>();

        /// <summary>
        /// Индикатор того, было ли выполнено отложенное подписание.
        /// </summary>
        private bool _wasDelayedSubscriptionExecuted;

        /// <summary>
        /// Делегат, вызывается при любых изменениях в коллекции слоев.
        /// Параметры - до изменений, после.
        /// </summary>
        public event Action<IEnumerable<GeoLayer>, IEnumerable<GeoLayer>> LayersChanged
        {
            add => _layersChanged.AddSubscriber(value);
            remove => _layersChanged.RemoveSubscriber(value);
        }

        /// <summary>
        /// Performs  sync of LayersCollectionModel and LayersCollection.
        /// If you just replace  LayersCollectionModel with new model , you have to call this method. 
        /// </summary>
        public void RebuildLayersVm(IEnumerable<GeoLayer> oldLayers)
        {
            RebuildLayersVmWithoutNotify();
            // The new state is a deep copy so listeners cannot change the model through it.
            _layersChanged.Invoke(oldLayers, MakeLayersCopy());
        }

        /// <summary>
        /// Performs  sync of LayersCollectionModel and LayersCollection without calling corresponding event.
        /// </summary>
        private void RebuildLayersVmWithoutNotify()
        {
            // Clearing raises a Reset on LayersCollection, not Remove, so OnLayersChanged does not
            // adjust depths during a rebuild.
            LayersCollection.Clear();
            FillTheLayersVm();
        }

        /// <summary>
        /// Полностью заменяет данные модели новыми и делает все обновления. 
        /// </summary>
        /// <param name="newCollection"></param>
        public void RefreshLayers(GeoLayerCollection newCollection)
        {
            // No LayersChanged event is raised here, unlike ReplaceLayersAndNotify.
            LayersCollectionModel = newCollection;
            RebuildLayersVmWithoutNotify();
        }

        /// <summary>
        /// По переданным данным вносит полную смену слоёв, генерирует уведомления.
        /// Используется для отката.
        /// </summary>
        public void ReplaceLayersAndNotify(IEnumerable<InternalLayer> newLayers)
        {
            var oldLayers = MakeLayersCopy();

            //Собираем информацию об уже удаляемых ИГЭ 
            var allUnitsBefore = GetAllIges().ToArray();

            LayersCollectionModel.Clear();
            foreach (var l in newLayers)
            {
                LayersCollectionModel.AddLayer(l);
            }
            RebuildLayersVmWithoutNotify();
            // As in RebuildLayersVm, the new state is passed as a deep copy so a listener that
            // keeps it does not see later edits.
            _layersChanged.Invoke(oldLayers, MakeLayersCopy());

            //Собираем информацию об новыхх ИГЭ 
            var allUnitsAfter = GetAllIges();

            //Контроль, чтобы ИГЭ не терялись.
            NotifyModifiedIges(allUnitsBefore, allUnitsAfter);
        }

        /// <summary>
        /// Обновляет все ИГЭ, встречающиеся в слоях до и после замены.
        /// </summary>
        /// <param name="before"></param>
        /// <param name="after"></param>
        public void NotifyModifiedIges(IEnumerable<Tuple<Guid, double, double>> before,
            IEnumerable<Tuple<Guid, double, double>> after)
        {
            // A unit that appears in several layers, or both before and after, is collected once;
            // order is first appearance, before-list first.
            var notified = new List<Guid>();
            foreach (Tuple<Guid, double, double> le in before)
            {
                // Если не добавляли этот ИГЭ на обработку.
                if (!notified.Contains(le.Item1))
                {
                    notified.Add(le.Item1);
                }
            }

            foreach (Tuple<Guid, double, double> le in after)
            {
                // Если не добавляли этот ИГЭ на обработку.
                if (!notified.Contains(le.Item1))
                {
                    notified.Add(le.Item1);
                }
            }
            // Nothing to refresh when both lists are empty, for example when replacing an empty
            // borehole with an empty set.
            if (notified.Count == 0)
            {
                return;
            }
            // Обновляем затронутые ИГЭ. 
            DataUpdateManager.Instance.IgePropsManager.UpdateIgeProbeList(notified);
            DataUpdateManager.Instance.IgePropsManager.UpdateIgeStatistics(notified);
           
        }


        /// <summary>
        /// Скважина, для которой созданы слои. 
        /// </summary>
        public HoleVM Hole { get; set; }

        /// <summary>
        /// Copy of Layers collection.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<GeoLayer> MakeLayersCopy()
        {
            var ret = new GeoLayerCollection();
            ret.DeepInsideCopy(LayersCollectionModel);
            return ret;
        }


        /// <summary>
        /// Вызывается при изменении слоя.
        /// </summary>
        /// <param name="changedLayer"></param>
        /// <param name="oldLayers">Закэшированное состояние до изменений</param>
        public void LayerChanged(GeoLayerVm changedLayer, IEnumerable<GeoLayer> oldLayers)
        {
            if (LayersCollection == null)
            {
                return;
            }

            // Listeners are told even when the layer is not found in the table.
            _layersChanged.Invoke(oldLayers, MakeLayersCopy());

            // Neighbours exist only with two or more layers; the event above is still raised for a
            // single layer.
            if (LayersCollection.Count < 2)
            {
                return;
            }

            int layerIndex = LayersCollection.IndexOf(changedLayer);

            if (layerIndex == -1)
            {
                return;
            }

            // Only adjacent layers share a boundary with the changed one, so only they need to
            // redraw their geometry.
            if (layerIndex == 0)
            {
                LayersCollection[layerIndex + 1].RaiseGeometryChange();
            }
            else if (layerIndex == LayersCollection.Count - 1)
            {
                LayersCollection[layerIndex - 1].RaiseGeometryChange();
            }
            else
            {
                LayersCollection[layerIndex + 1].RaiseGeometryChange();
                LayersCollection[layerIndex - 1].RaiseGeometryChange();
            }

            RaisePropertyChanged(() => CanExpandLayersTable);
        }

        /// <summary>
        /// Данные о выделенных слоях. 
        /// </summary>
        public SelectionTrackData<GeoLayerVm> SelectionData { get; private set; }


        /// <summary>
        /// Конструктор коллекции.
        /// </summary>
        public GeoLayerCollectionVM(GeoLayerCollection modelCollection)
        {
            SelectionData = new SelectionTrackData<GeoLayerVm>(null);

            LayersCollectionModel = modelCollection;
            LayersCollection = new ObservableCollection<GeoLayerVm>();
            // Subscribed before filling so CanExpandLayersTable is raised for the initial rows
            // too.
            LayersCollection.CollectionChanged += OnLayersChanged;

            // A null model leaves an empty table; later calls that read LayersCollectionModel
            // require RefreshLayers to supply one first.
            if (modelCollection == null)
            {
                return;
            }
            FillTheLayersVm();
        }

        /// <summary>
        /// Обработчик события добавления/удаления слоя
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnLayersChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            RaisePropertyChanged(() => CanExpandLayersTable);
            if (args.Action == NotifyCollectionChangedAction.Remove)
            {
                // After a row is removed the last layer's depth is reset from its own Top so the
                // model stays consistent. This assumes the model is not empty when a Remove fires.
                LayersCollectionModel.ChangeLayerDepth(LayersCollectionModel.Last(), LayersCollectionModel.Last().Top);
            }
        }

        /// <summary>
        /// Добавление слоя выше выбранного
        /// </summary>
        public void OnAddBeforeCommand()
        {
            if (!CanExecuteAddBefore())
            {
                return;
            }

            // CanExecuteAddBefore has already excluded the first layer and a missing selection, so
            // index - 1 is at least 0 here.
            GeoLayerVm newLayerVmTop = LayersCollection[LayersCollection.IndexOf(SelectionData.SingleSelected) - 1];
            // The 0.01 step is the smallest layer thickness used here; if the layer above cannot
            // give up 0.01 m there is no room for a new layer.
            if (MathUtils.Equals(newLayerVmTop.Top, SelectionData.SingleSelected.Top - 0.01))
            {
                return;
            }

            // The snapshot must be taken before ChangeLayerDepth, otherwise listeners would
            // receive an "old" state that already has the shortened upper layer.
            IEnumerable<GeoLayer> layersCopy = MakeLayersCopy();
            // The layer above is shortened by 0.01 first so the new layer inserted at Top + 0.01
            // has space; if AddLayer then fails, this depth change stays in the model without a
            // rebuild or notification.
            LayersCollectionModel.ChangeLayerDepth(newLayerVmTop.Layer, newLayerVmTop.Depth - 0.01);
            if (LayersCollectionModel.AddLayer(SelectionData.SingleSelected.Top + 0.01))
            {
                RebuildLayersVm(layersCopy);
            }
        }

        /// <summary>
        /// Можно ли выполнить добавление слоя выше выбранного
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteAddBefore()
        {
            if (!SelectionData.HasSingleSelection)
            {
                return false;
            }
            if (LayersCollection == null)
            {
                return false;
            }
            if (!LayersCollection.Any())
            {
                return false;
            }
            if (SelectionData.SingleSelected == LayersCollection.First())
            {
                return false;
            }

            int index = LayersCollection.IndexOf(SelectionData.SingleSelected);
            if (index == -1)
            {
                return false;
            }

            if (MathUtils.Equals(LayersCollection[index - 1].Top, SelectionData.SingleSelected.Top - 0.01))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Добавление слоя ниже выбранного
        /// </summary>
        public void OnAddAfterCommand()
        {
            if (!CanExecuteAddAfter())
            {
                return;
            }

            // CanExecuteAddAfter excludes the last layer, so index + 1 is valid; the check repeats
            // the guard in case the data changed in between.
            if (MathUtils.Equals(LayersCollection[LayersCollection.IndexOf(SelectionData.SingleSelected) + 1].Depth,
                SelectionData.SingleSelected.Depth + 0.01))
            {
                return;
            }

            IEnumerable<GeoLayer> layersCopy = MakeLayersCopy();

            // Adds a layer starting 0.01 below the selected layer's bottom. With Depth 2.50 the
            // new boundary is at 2.51.
            if (LayersCollectionModel.AddLayer(SelectionData.SingleSelected.Depth + 0.01))
            {
                RebuildLayersVm(layersCopy);
            }

            // Raised even when AddLayer fails; the property is cheap to re-read.
            RaisePropertyChanged(() => CanExpandLayersTable);
        }

        private bool CanExecuteAddAfter()
        {
            if (!SelectionData.HasSingleSelection)
            {
                return false;
            }
            if (LayersCollection == null)
            {
                return false;
            }
            if (!LayersCollection.Any())
            {
                return false;
            }

            // Если слой уже последний в списке
            if (SelectionData.SingleSelected == LayersCollection.Last())
            {
                return false;
            }
            // не добавлять слой с глубиной меньше, чем глубина
            // слоя, который следует за текущим. 
            if (
                MathUtils.Equals(LayersCollection[LayersCollection.IndexOf(SelectionData.SingleSelected) + 1].Depth,
                    SelectionData.SingleSelected.Depth + 0.01))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Создаёт строку таблицы слоёв. 
        /// </summary>
        /// <param name="e"></param>
        public void OnAddNewLayerRow(InitializingNewItemEventArgs e)
        {
            var newLayerVm = e.NewItem as GeoLayerVm;

            if (newLayerVm == null)
            {
                throw new ArgumentException("Отсутствует аргумент при добавлении слоя");
            }

            IEnumerable<GeoLayer> layersCopy = MakeLayersCopy();
            // The table has already created the row object; it is bound here to the new bottom
            // layer of the model rather than added to the model itself.
            if (LayersCollectionModel.AddLayerAtTheBottom())
            {
                newLayerVm.Layer = LayersCollectionModel.Last();
                newLayerVm.ParentCollectionVm = this;
                
                _layersChanged.Invoke(layersCopy, MakeLayersCopy());

                RaisePropertyChanged(() => LayersCollection);
                RaisePropertyChanged(() => CanExpandLayersTable);

            }
            else
            {
                // Throwing keeps the table from showing a row that has no model layer behind it.
                throw new ApplicationException("Невозможно создать слой");
            }
        }

        /// <summary>
        /// Вызывается при выборе команды скопировать описание ИГЭ. 
        /// </summary>
        public void OnCopyIgeDescription()
        {
            if (!CanExecuteIgeDescription())
            {
                return;
            }

            // The user is asked only when a description would be overwritten; an empty description
            // is replaced silently.
            if (!string.IsNullOrEmpty(SelectionData.SingleSelected.Description))
            {
                if (!MsgSender.Question(Resources.Layers_DescriptionLayerWillBeOverwritten_Question))
                {
                    return;
                }
            }
            var igeVm = VMLocator.ModelStatic.ProjectData.IgeCollectionVM.FindViewModel(SelectionData.SingleSelected.Type);
            SelectionData.SingleSelected.Description = igeVm.IgeDescription;
        }

        private bool CanExecuteIgeDescription()
        {
            // HasSelection rather than HasSingleSelection, so SingleSelected is assumed set
            // whenever anything is selected.
            return SelectionData.HasSelection && SelectionData.SingleSelected.Type != Guid.Empty; 
        }

        #region Logic

        /// <summary>
        /// Разрешение раскрыть таблицу для редактирования
        /// </summary>
        public bool CanExpandLayersTable { get { return LayersCollection.Any(); } }


        /// <summary>
        /// Добавляет View Models для каждого слоя из модели. Не использует никаких команд. 
        /// </summary>
        private void FillTheLayersVm()
        {
            foreach (GeoLayer l in LayersCollectionModel)
            {
                LayersCollection.Add(new GeoLayerVm(this, l));
            }
        }

        #region Utils

        public void DelayedSubscription()
        {
            // Guard so repeated calls do not subscribe the same handlers twice to the project
            // probe collections.
            if (_wasDelayedSubscriptionExecuted)
            {
                return;
            }
            _wasDelayedSubscriptionExecuted = true;
            ProjectDataVMContainer projectData = VMLocator.ModelStatic.ProjectData;

            // Subscribed lazily because the project data may not yet exist when the collection is
            // built.
            projectData.SoilProbeCollectionVM.ProbeDeletedAction += this.OnSoilProbeDeleted;
            projectData.WaterProbeCollectionVM.ProbeDeletedAction += this.OnWaterProbeDeleted;
        }

        private void OnSoilProbeDeleted()
        {
            NotifyChildSoilProbesPropertiesChange();
        }

        private void OnWaterProbeDeleted(WaterProbeVM probeVm)
        {
            NotifyChildWaterProbesPropertyChange();
        }

        #endregion

        #region Сообщения подчинённым элементам

        /// <summary>
        /// Вызывается, когда произошли изменения в скважинах и всё может измениться по данным уровня грунтовых вод.
        /// </summary>
        public void WaterLayers_OnChanged()
        {
            foreach (GeoLayerVm l in LayersCollection)
            {
                l.RaiseUupvAndUppvPropertiesChanged();
            }
        }

        /// <summary>
        /// Оповестить слои скважины, что атрибуты пересечения со скважинами 
        /// должны быть пересчитаны. 
        /// </summary>
        public void NotifyChildSoilProbesPropertiesChange()
        {
            foreach (GeoLayerVm l in LayersCollection)
            {
                l.RaiseProbesPropertiesChanged();
            }
        }

        /// <summary>
        /// Пересчитать информацию по уровням грунтовых вод слоёв текущей скважины
        /// </summary>
        public void NotifyChildWaterProbesPropertyChange()
        {
            foreach (GeoLayerVm l in LayersCollection)
            {
                l.RaiseWaterProbesPropertiesChanged();
            }
        }

        /// <summary>
        /// Список, веден из ИГЭ и глубин. 
        /// Item1 - ИГЭ, Item2 - Доверх, Item3 - Довниз.
        /// </summary>
        public IEnumerable<Tuple<Guid,double, double>> GetAllIges()
        {
            // Deferred query; each enumeration reflects the table at that moment.
            return LayersCollection.Select(l => Tuple.Create(l.Type, l.Top, l.Depth));
        }
        #endregion
        #endregion
    }
}
