using System.Linq.Expressions;
using Geolog.ViewModels.Experiments.BaseParallel;
using Geolog.ViewModels.LabDevices.Tigel;
using Sybedor.Experiments.Organical.Ir;
using Sybedor.LabDevices.Tigel;
using JetBrains.Annotations;

namespace Geolog.ViewModels.Experiments.OrganicalExperiment.Ir
{
    /// <summary>
    /// Вью-модель коллекции параллельных испытаний подзоны
    /// по определению содержания органического вещества.
    /// </summary>
    public sealed class IrParallelCollectionViewModel :
        BaseParallelCollectionViewModel<IrParallel, IrParallelViewModel>
    {
        /// <summary>
        /// Создает новый объект типа <see cref="IrParallelCollectionViewModel"/>.
        /// </summary>
        /// <param name="parent">
        /// ViewModel эксперимента в котором создано это испытание.
        /// </param>
        public IrParallelCollectionViewModel(IExpBaseResVmProps parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Создает и возвращает дочернюю ViewModel для указанного объекта
        /// подзоны определения содержания органического вещества.
        /// </summary>
        /// <param name="item">
        /// Элемент модели для которого необходимо создать вью-модель.
        /// </param>
        /// <returns>Новый объект вью-модели, связанный с указанной моделью.</returns>
        protected override IrParallelViewModel CreateViewModel(IrParallel item)
        {
            // Each row view model is tied to this collection, which gives it access to the parent
            // experiment for undo copies.
            return new IrParallelViewModel(item, this);
        }
    }

    /// <summary>
    /// Вью-модель параллельного испытания подзоны определения
    /// содержания органического вещества.
    /// </summary>
    public sealed class IrParallelViewModel
        : BaseParallelViewModel<IrParallel, IrParallelCollectionViewModel>
    {
        [UsedByDataGridNewRow]
        public IrParallelViewModel()
        {
            // This constructor is the one the data grid uses for its new-row placeholder;
            // ParentCollectionVm is read here while building TareData.
            TareData = new TareDataVm<TigelViewModel, TigelTare, TigelTare.TigelData, IrParallel>(() => ItemParallel, UpdateGeneralResult, ParentCollectionVm?.ParentViewModel);
        }

        /// <summary>
        /// Создает новый объект типа <see cref="IrParallelViewModel"/>.
        /// </summary>
        /// <param name="item">Параметры параллельного испытания модели.</param>
        /// <param name="parentCollectionVm">Вью-модель коллекции которой принадлежит данная вью-модель.</param>
        public IrParallelViewModel(
            IrParallel item,
            IrParallelCollectionViewModel parentCollectionVm)
            : base(item, parentCollectionVm)
        {
            // TareData reads the model lazily through the lambda and recalculates the result
            // through UpdateGeneralResult when tare data changes.
            TareData = new TareDataVm<TigelViewModel, TigelTare, TigelTare.TigelData, IrParallel>(() => ItemParallel, UpdateGeneralResult, ParentCollectionVm.ParentViewModel);
        }

        /// <summary>
        /// Данные о таре с образцом в тигле
        /// </summary>
        public TareDataVm<TigelViewModel, TigelTare, TigelTare.TigelData, IrParallel> TareData { get; private set; }        

        /// <summary>
        /// Масса навески.
        /// </summary>
        public double? Weight1
        {
            get { return ItemParallel.Weight1; }
            set
            {
                // Values rejected by CheckValue leave the model, the undo copy and the result
                // unchanged.
                if (!CheckValue(value))
                {
                    return;
                }

                // The undo copy is taken before the model changes, so undo restores the previous
                // weight.
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.Weight1 = value;
                // The result is recalculated before notifications, so the Result binding shows the
                // new value.
                UpdateGeneralResult();
                this.RaisePropertyChanged(() => this.Weight1);
                this.RaisePropertyChanged(() => this.Result);
            }
        }

        /// <summary>
        /// Масса образца после сушки.
        /// </summary>
        public double? Weight2
        {
            get { return ItemParallel.Weight2; }
            set
            {
                if (!CheckValue(value))
                {
                    return;
                }

                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.Weight2 = value;
                UpdateGeneralResult();
                this.RaisePropertyChanged(() => this.Weight2);
                this.RaisePropertyChanged(() => this.Result);
            }
        }
    }
}
