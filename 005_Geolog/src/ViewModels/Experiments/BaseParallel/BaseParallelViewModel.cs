/*
 * Wraps one parallel-test model as a bindable row whose Result reads the model's CalcResult.
 * UpdateGeneralResult writes the parent experiment's Result from ParallelsHelper.Average over the
 * collection's models, then asks the collection to refresh every row. Update is the hook the
 * collection calls on each row, and CheckValue is the shared guard used by input setters in
 * subclasses.
 */
namespace Geolog.ViewModels.Experiments.BaseParallel
{
    using System.Linq.Expressions;
    using global::Common.Utils;
    using GalaSoft.MvvmLight;
    using Sybedor.Experiments;

    public abstract class BaseParallelViewModel<TParallel, TParallelCollectionVm> : ViewModelBase, 
        IBaseParallelViewModel<TParallel>
        where TParallel : IParallel, new()
        where TParallelCollectionVm : class, IBaseParallelCollectionViewModel<TParallel>
    {
        /// <summary>
        /// Модель.
        /// </summary>
        public TParallel ItemParallel { get; private set; }

        /// <summary>
        /// Ссылка на контейнер с данными.
        /// </summary>
        protected TParallelCollectionVm ParentCollectionVm { get; private set; }

        /// <summary>
        /// Пустой конструктор для создания данной вьюмодели внутри DataGrid.
        /// </summary>
        protected BaseParallelViewModel()
        {
            // Rows built this way have no parent collection, so UpdateGeneralResult does nothing
            // for them.
            ItemParallel = new TParallel();
        }

        protected BaseParallelViewModel(TParallel item, TParallelCollectionVm parentCollectionVm)
        {
            ItemParallel = item;
            ParentCollectionVm = parentCollectionVm;
        }

        public virtual void UpdateGeneralResult()
        {
            if (ParentCollectionVm == null)
            {
                return;
            }
            // RaiseItemsChanged calls Update on every row, this one included, so each row's Result
            // binding is notified only after the new total has been written.
            ParentCollectionVm.ParentViewModel.Result = ParallelsHelper.Average(ParentCollectionVm.CollectionModel);
            ParentCollectionVm.RaiseItemsChanged();
        }

        public void Update()
        {
            RaisePropertyChangedResult();
        }

        /// <summary>
        /// Вызвать изменение результата.
        /// </summary>
        protected void RaisePropertyChangedResult()
        {
            RaisePropertyChanged(() => Result);
        }

        /// <summary>
        /// Результат.
        /// </summary>
        public double? Result
        {
            get { return ItemParallel.CalcResult; }
        }

        /// <summary>
        /// Проверка данных на предмет пустоты и допустимости данных.
        /// </summary>
        /// <param name="value">Проверяемое значение.</param>
        protected bool CheckValue(double? value)
        {
            // Accepts null, meaning an empty cell, and any value for which LessZero returns false.
            return value == null || !value.Value.LessZero();
        }
    }
}
