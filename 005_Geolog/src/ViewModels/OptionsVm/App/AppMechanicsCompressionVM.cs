// ReSharper disable once CheckNamespace
namespace Geolog.ViewModels.OptionsVm.App
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using GalaSoft.MvvmLight;
    using GalaSoft.MvvmLight.CommandWpf;

    using JetBrains.Annotations;

    using global::Common.Utils;

    using Geolog.Helpers;

    using Options.App.CompressionExperiment;

    using Geolog.Properties;

    /// <summary>
    /// Класс "Описывать" набор передаваемого в некоторый метод испыташния на сжатии массива нагрузок
    /// </summary>
    public sealed class CompressionLoadsVM : ObservableObject
    {
        #region Поля

        /// <summary>
        /// Модель переназаначенная модель
        /// </summary>
        private CompressionLoads _model;
        #endregion

        /// <summary>
        /// Проверка возможности сделать активной выбранную в таблице нагрузку
        /// </summary>
        /// <returns></returns>
        private bool SetIsLoad_CanExecute()
        {
            // Activation is only decided for a single selected row. With none or several selected,
            // the command is disabled.
            if (SelectionData.HasSingleSelection)
            {
                var item = SelectionData.SingleSelected;
                // This allows at most two active loads. A row that is already active always
                // passes, so it can be switched off even when two are active. For example, with
                // two active, an inactive row is refused and an active row is allowed.
                if (_model.Count(item1 => item1.IsLoad) < 2 || item.IsLoad)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Свойство "Описывает" команду на смену признака "Активный" для нагрузки
        /// </summary>
        public RelayCommand SetIsLoad { get; private set; }

        /// <summary>
        /// Inverts IsLoad flag of selected item
        /// </summary>
        private void SetIsLoad_Execute()
        {
            // This relies on CanExecute having been true, so SingleSelected is not null. The
            // IsLoad setter repeats the two-load limit anyway.
            var item = SelectionData.SingleSelected;
            item.IsLoad = !item.IsLoad;
        }


        #region Propertes

        /// <summary>
        /// Свойство "Описывает" изменяемую колекцию нагрузок
        /// </summary>
        public ObservableCollection<CompressionLoadVM> ViewModelCollection { get; private set; }

        /// <summary>
        /// Описывает свойства для выбирания (выделения) элементов изменяемой колекции нагрузок через таблицу
        /// </summary>
        public SelectionTrackData<CompressionLoadVM> SelectionData { get; set; }
        
        /// <summary>
        /// Команда "Описывает" инициализацию новой записи в таблице нагрузок значениями по умолчанию
        /// </summary>
        public RelayCommand InitNewItemCmd { get; private set; }

        /// <summary>
        /// Команда "Описывает" обновление ссылки на изменяемую колекцию нагрузок
        /// </summary>
        private void InitializeNewItem()
        {
            // Initialization
            var newItem = ViewModelCollection.Last();
            // The DataGrid builds new rows with the parameterless constructor, so the parent is
            // missing until now. The IsLoad setter needs the parent to count active rows.
            newItem.SetParentCollection(this);
            // The new row's model is added here so the model list stays in step with
            // ViewModelCollection. Rows created by the grid are not in the model until this runs.
            // Last() throws if the collection is empty, so this runs only after the grid has
            // appended the row.
            _model.Add(newItem.Model);
        }

        /// <summary>
        /// Показывает перечень массивов данных
        /// </summary>
        public IEnumerable<double> Loads
        {
            // This reads through to the model, so it reflects adds and removes at once. No change
            // notification is raised for it.
            get { return _model.Loads; }
        }

        /// <summary>
        /// Свойство "Описывает" команду для удаления выбранных элементов измеяемой колеекции
        /// из перечня нагрузок на испыттаниии
        /// </summary>
        public RelayCommand DeleteItemsCmd { get; private set; }

        /// <summary>
        /// Ссылка на измененяемую модель
        /// </summary>
        public CompressionLoads Model
        {
            get { return _model; }
        }

        #endregion

        #region Service Methods

        /// <summary>
        /// Задает исходную модель
        /// </summary>
        /// <param name="compressionLoads"></param>
        public void Refresh(CompressionLoads compressionLoads)
        {
            // Очищаем ВМ
            ViewModelCollection.Clear();

            // Передаем модель
            _model = compressionLoads;

            // Clearing before the swap and rebuilding afterwards keeps one view-model per model
            // item, in model order. Each view-model gets this object as its parent.
            foreach (var item in compressionLoads)
            {
                ViewModelCollection.Add(new CompressionLoadVM(this, item));
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Класс, Описывает инициализацию и перечень доступных методов класса CompressionLoadsVM
        /// </summary>
        /// <param name="model">передаваемый список</param>
        public CompressionLoadsVM(CompressionLoads model)
        {
            _model = model;
            // Устанавливаем слежение за выделением записей в таблице
            SelectionData = new SelectionTrackData<CompressionLoadVM>();

            // Создаем команды доступные из представления
            InitNewItemCmd = new RelayCommand(InitializeNewItem);

            // Команда удаление выбранных элементов таблицы
            DeleteItemsCmd = new RelayCommand(DeleteItems_Execute, DeleteItems_CanExecute);

            // Команда сдедать выбранный элемент активным
            SetIsLoad = new RelayCommand(SetIsLoad_Execute, SetIsLoad_CanExecute);

            // The collection is filled last, after the commands and the selection tracker exist,
            // so each row is created with this object as its parent.
            ViewModelCollection = new ObservableCollection<CompressionLoadVM>(from item in model select new CompressionLoadVM(this, item));
        }

        /// <summary>
        /// Выполняет проверку допустимости удаления из таблице нагрузок
        /// </summary>
        /// <returns>Удаление допустимо</returns>
        private bool DeleteItems_CanExecute()
        {
            // Any selection, one row or many, enables deletion.
            return SelectionData.HasSelection;
        }

        /// <summary>
        /// Удaляет выделенные элементы в таблице нагрузок
        /// </summary>
        private void DeleteItems_Execute()
        {
            // Nothing is removed unless the user confirms. Cancelling leaves both collections
            // unchanged.
            if (!MsgSender.Question(Resources.DeleteSelectedObjects_Question))
                return;

            // ToArray takes a snapshot, because removing rows from ViewModelCollection changes the
            // grid selection while the loop runs.
            foreach (var selected in SelectionData.Selected.ToArray())
            {
                // Each row is removed from the model and from the view collection together, so the
                // two lists never differ in count.
                _model.Remove(selected.Model);
                ViewModelCollection.Remove(selected);
            }
        }

        #endregion
    }

    /// <summary>
    /// Класс Описывает зависимости 
    /// </summary>
    public sealed class CompressionLoadVM : ObservableObject
    {
        #region Поля

        /// <summary>
        /// Описывает переменную типа "CompressionLoadsVM"
        /// </summary>
        private CompressionLoadsVM _parentCollectionVM;

        /// <summary>
        /// Описывает переменную типа "CompressionLoad"
        /// </summary>
        private readonly CompressionLoad _model;

        #endregion

        /// <summary>
        /// Инициализирует новый экземпляр класса
        /// </summary>
        [UsedByDataGridNewRow]
        public CompressionLoadVM()
        {
            // This constructor exists for the DataGrid new-row placeholder. It has no parent until
            // SetParentCollection is called, so IsLoad must not be set before then.
            _model = new CompressionLoad();
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса
        /// </summary>
        /// <param name="parentColl">Родительская коллекция</param>
        /// <param name="model">экземпляр класса модели</param>
        public CompressionLoadVM(CompressionLoadsVM parentColl, CompressionLoad model)
        {
            // The parent is checked and set before the model, so a null parent throws before
            // anything is stored.
            SetParentCollection(parentColl);
            _model = model;
        }

        /// <summary>
        /// Задает родительскую коллекцию
        /// </summary>
        /// <param name="parentCollectionVM">Родительская коллекция</param>
        public void SetParentCollection(CompressionLoadsVM parentCollectionVM)
        {
            if (parentCollectionVM == null)
                throw new ArgumentNullException("parentCollectionVM");

            _parentCollectionVM = parentCollectionVM;
        }

        #region Properties

        /// <summary>
        /// Обрабатывает входящее свойство
        /// </summary>
        public double Load
        {
            get { return _model.Load; }
            set
            {
                // Equal values return early, so the DataGrid's write-back after editing does not
                // raise a notification again.
                if (MathUtils.Equals(_model.Load, value))
                    return;

                _model.Load = value;

                RaisePropertyChanged(() => Load);
            }
        }

        /// <summary>
        /// Обрабатывает входящее свойство
        /// </summary>
        public bool IsLoad
        {
            get { return _model.IsLoad; }
            set
            {
                // This applies the same rule as SetIsLoad_CanExecute, but counts the view
                // collection, not the model. Any value is accepted while fewer than two rows are
                // active, or when this row is already active. Otherwise the assignment is ignored
                // silently and no notification is raised.
                if (_parentCollectionVM.ViewModelCollection.Count(item => item.IsLoad) < 2 || _model.IsLoad)
                {
                    _model.IsLoad = value;
                    RaisePropertyChanged(() => IsLoad);
                }
            }
        }

        /// <summary>
        /// Показывает исходную модель
        /// </summary>
        public CompressionLoad Model
        {
            get { return _model; }
        }

        #endregion
    }
}
