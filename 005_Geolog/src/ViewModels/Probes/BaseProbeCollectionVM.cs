using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using Geolog.AdditionalControls.Probes;
using Geolog.Helpers;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Helpers.WarningsChecking;
using Geolog.ViewModels.Holes;
using Geolog.ViewModels.Locator;
using Geolog.Helpers.WeakEvents;
using Sybedor.Common;
using Sybedor.Experiments.Chemistry;
using Sybedor.Probes;
using CommonModel;

namespace Geolog.ViewModels.Probes
{
    public abstract class BaseProbeCollectionVM<TItem, TItemViewModel>
        : BaseCollectionVM<TItem, TItemViewModel, BaseProbeCollection<TItem>>
        where TItem : SyncObject, IGeoSyncObject, IBaseProbeProperties, IBaseProbeWork, new()
        where TItemViewModel : BaseProbeVM<TItem>
    {
        #region Свойства и переменные

        /// <summary>
        /// Текущий выбранный во вьювере объект. Для каждого типа зондирования фильтрация проводится по разным типам зависимостей,
        /// соответственно, CollectionViewSource там типизирован разными типами. Данное обстоятельство приводит к невозможности
        /// создания единого класса, поэтому данный код не может быть перенесен в родительский класс, 
        /// и каждое зондирование само должно с помощью CollectionViewSource фильтровать свои данные.
        /// </summary>
        protected INamedObject SelectedFilterObject;

        #endregion
        
        #region Обновление сортировки

        private readonly WeakEventImplAction _updateSortingAction = new WeakEventImplAction();

        public event Action UpdateSorting
        {
            add { _updateSortingAction.AddSubscriber(value); }
            remove { _updateSortingAction.RemoveSubscriber(value); }
        }

        #endregion
        
        #region Конструкторы

        protected BaseProbeCollectionVM(BaseProbeCollection<TItem> coll)
            : base(coll)
        {
            // AutoFilter is switched on in the constructor so that items added or changed later go
            // through the filter as well.
            CollectionViewer.AutoFilter = true;
        }

        #endregion

        #region Фильтрация зондирований по родительской скважине, используется при удалении родительской скважины с целью удаления её дочерних объектов

        /// <summary>
        /// Удаляет объекты с указанным родителем
        /// </summary>
        /// <param name="parentHoleGuid">Родитель объекта</param>
        public void RemoveProbesWithParentHole(Guid parentHoleGuid)
        {
            // DeleteItems gets a deferred query over ViewModelCollection, and that query is
            // evaluated while the items are being deleted.
            DeleteItems(from viewModel in ViewModelCollection where viewModel.ParentHoleGuid == parentHoleGuid select viewModel);
        }

        #endregion

        #region Операции с объектами

        protected override void OnPreviewAddNew(TItemViewModel item)
        {
            // A new item takes the filter borehole as its parent only when the filter object is a
            // HoleVM; otherwise its parent is left as it was.
            var parentHole = SelectedFilterObject as HoleVM;
            if (parentHole != null)
                item.DataObject.ParentGuid = parentHole.Guid;

            // The name is generated from the model collection so that it does not clash with
            // existing sample names.
            item.Name = NewObjectsNumberGenerator.GenerateNewName(ModelCollection);
        }

        protected override void OnAddNew(TItemViewModel item)
        {
            // Defaults for new records: today's date and the chemistry units currently chosen for
            // the collection.
            item.ExtractDate = DateTime.Today;
            item.ChemUnits = ChemUnits.SelectedUsedUnits;

            // Newly added items are added to the combined list by hand, since that list is
            // otherwise filled only by RebuildCollection.
            VMLocator.ModelStatic.ProjectData.AllProbesCollectionVM.ViewModelCollection.Add(item);
        }

        /// <summary>
        /// Обрабатывает обновление коллекции. 
        /// </summary>
        protected override void CollectionRefreshed()
        {
            // After a refresh the view models are new or reloaded, so units, sorting and exclusion
            // info are applied again to all of them.
            OnChemUnitsChanged(ChemUnits.SelectedUsedUnits);
            _updateSortingAction.Invoke();
            SpecGridSorter.UpdateSorting();

            foreach (var viewModel in ViewModelCollection)
            {
                viewModel.RaiseExcludeInfoChanged();
            }
        }

        #endregion

        #region Операции с изменениями (команды Undo/Redo)

        protected override bool IsModelCollectionModified()
        {
            // A change that is only to experiment data also marks the collection as modified, so
            // undo/save can see it.
            return base.IsModelCollectionModified() || ModelCollection.Any(item => item.IsExperimentsModified);
        }

        #endregion

        #region Проверка предупреждений

        internal override WarningCheckHelper<TItem, TItemViewModel> CreateWarningHelper(ExtObservableCollection<TItemViewModel> vmCollection)
        {
            return new ProbeWarningCheckHelper<TItem, TItemViewModel>(vmCollection);
        }

        #endregion
        
        #region Cover properties for SpecGridSorter

        public BaseProbeGridSorter SpecGridSorter { get; protected set; }

        #endregion

        #region Единицы измерения
        
        public BaseProbeChemUnitsHolder ChemUnits { get; protected set; }

        /// <summary>
        /// Обновляет единицы измерения для химанализа
        /// </summary>
        protected void OnChemUnitsChanged(ChemistryResult.Units unit)
        {
            foreach (TItemViewModel viewModel in ViewModelCollection)
                viewModel.ChemUnits = unit;
        }
        
        #endregion
        
        #region Работа с фильтром
        
        /// <summary>
        /// Свойство, указывающее на выделенный в выпадающем списке элемент. Может быть null, если сортировка отключена.
        /// </summary>
        public INamedObject FilterSelectedItem
        {
            get
            {
                return SelectedFilterObject;
            }
            set
            {
                // The busy state covers the filtering, which runs again over the whole view when
                // Filter is assigned.
                using (new BusyStateHelper(true))
                {
                    SelectedFilterObject = value;
                    
                    CollectionViewer.Filter = ProbesFilterPredicate;
                    RaisePropertyChanged(() => FilterSelectedItem);
                    OnFilterItemChanged();
                }
            }
        }

        /// <summary>
        /// Имя объекта, по которому установлен фильтр (возвращает null, если фильтр не установлен).
        /// Может быть использовано для формирования заголовка таблицы, наример "Группа моделей Name"
        /// </summary>
        public string FilterObjectName
        {
            get { return FilterSelectedItem != null ? FilterSelectedItem.Name : null; }
        }

        /// <summary>
        /// Предикат-фильтр. В текущей версии реализован так, чтобы видны были зависимости только для выбранной скважины.
        /// Доступен для переопределения для реализации других фильтров.
        /// </summary>
        protected virtual bool ProbesFilterPredicate(object o)
        {
            var probeVm = o as IBaseProbeVM;
            var parentHole = SelectedFilterObject as HoleVM;

            // With no borehole filter every item is visible; with one, only its own samples are
            // visible.
            return probeVm == null || parentHole == null || probeVm.ParentHoleGuid == parentHole.Guid;
        }

        /// <summary>
        /// Выполняет действия при изменении объекта фильтра
        /// </summary>
        protected virtual void OnFilterItemChanged() { }

        #endregion
    }
}
