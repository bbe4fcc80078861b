namespace Geolog.ViewModels.Experiments.OrganicalExperiment.Humus
{
    using System.Linq.Expressions;
    using Geolog.ViewModels.Experiments.BaseParallel;
    using Sybedor.Experiments.Organical.Humus;
    using JetBrains.Annotations;

    /// <summary>
    /// Вью-модель коллекции параллельных испытаний подзоны
    /// по определению содержания органического вещества методом обугливания.
    /// </summary>
    public sealed class HumusParallelCollectionViewModel :
        BaseParallelCollectionViewModel<HumusParallel, HumusParallelViewModel>
    {
        /// <summary>
        /// Создает новый объект типа <see cref="HumusParallelCollectionViewModel"/>.
        /// </summary>
        /// <param name="parent">
        /// ViewModel эксперимента в котором создано это испытание.
        /// </param>
        public HumusParallelCollectionViewModel(IExpBaseResVmProps parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Создает и возвращает дочернюю ViewModel для указанного объекта
        /// подзоны определения содержания органического вещества методом обугливания.
        /// </summary>
        /// <param name="item">
        /// Элемент модели для которого необходимо создать вью-модель.
        /// </param>
        /// <returns>Новый объект вью-модели, связанный с указанной моделью.</returns>
        protected override HumusParallelViewModel CreateViewModel(HumusParallel item)
        {
            // The row view model gets this collection as its parent, which it uses to reach the
            // experiment for undo copies.
            return new HumusParallelViewModel(item, this);
        }
    }

    /// <summary>
    /// Вью-модель параллельного испытания подзоны определения содержания
    /// органического вещества методом обугливания.
    /// </summary>
    public sealed class HumusParallelViewModel
        : BaseParallelViewModel<HumusParallel, HumusParallelCollectionViewModel>
    {
        /// <summary>
        /// This constructor is used for the data grid new-row placeholder and sets up nothing; the
        /// item and parent stay unset.
        /// </summary>
        [UsedByDataGridNewRow]
        public HumusParallelViewModel()
        {
        }

        /// <summary>
        /// Создает новый объект типа <see cref="HumusParallelViewModel"/>.
        /// </summary>
        /// <param name="item">Параметры параллельного испытания модели.</param>
        /// <param name="parentCollectionVm">Вью-модель коллекции которой принадлежит данная вью-модель.</param>
        public HumusParallelViewModel(
            HumusParallel item,
            HumusParallelCollectionViewModel parentCollectionVm)
            : base(item, parentCollectionVm)
        {
        }

        /// <summary>
        /// Получает и задает массу просушенной пробы.
        /// </summary>
        public double? A
        {
            get { return ItemParallel.A; }
            set
            {
                // A value rejected by CheckValue is dropped with no undo copy and no
                // recalculation.
                if (!CheckValue(value))
                {
                    return;
                }

                // The undo copy is taken on the whole experiment before the model changes, so one
                // undo restores this field.
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.A = value;
                // The parallel result is recalculated from all of its inputs, so Result is
                // re-announced after each one changes.
                UpdateGeneralResult();
                this.RaisePropertyChanged(() => this.A);
                this.RaisePropertyChanged(() => this.Result);
            }
        }

        /// <summary>
        /// Получает и задает массу прокаленной пробы.
        /// </summary>
        public double? B
        {
            get { return ItemParallel.B; }
            set
            {
                if (!CheckValue(value))
                {
                    return;
                }

                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.B = value;
                UpdateGeneralResult();
                this.RaisePropertyChanged(() => this.B);
                this.RaisePropertyChanged(() => this.Result);
            }
        }

        /// <summary>
        /// Получает и задает содержание азота в аналитическом остатке..
        /// </summary>
        public double? N
        {
            get { return ItemParallel.N; }
            set
            {
                // The nitrogen content passes the same CheckValue gate as the masses.
                if (!CheckValue(value))
                {
                    return;
                }

                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.N = value;
                UpdateGeneralResult();
                this.RaisePropertyChanged(() => this.N);
                this.RaisePropertyChanged(() => this.Result);
            }
        }

        /// <summary>
        /// Получает и задает масса навески.
        /// </summary>
        public double? Weight
        {
            get { return ItemParallel.Weight; }
            set
            {
                if (!CheckValue(value))
                {
                    return;
                }

                // The sample mass follows the same order: undo copy, write, recalculate, then
                // notify.
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.Weight = value;
                UpdateGeneralResult();
                this.RaisePropertyChanged(() => this.Weight);
                this.RaisePropertyChanged(() => this.Result);
            }
        }
    }
}
