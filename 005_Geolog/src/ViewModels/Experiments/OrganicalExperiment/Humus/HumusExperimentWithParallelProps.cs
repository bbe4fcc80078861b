namespace Geolog.ViewModels.Experiments.OrganicalExperiment.Humus
{
    using System;
    using global::Common.Data;
    using Sybedor.Experiments;
    using Sybedor.Experiments.Organical.Humus;

    /// <summary>
    /// Представляет ViewModel для эксперимента
    /// по определению содержания органического вещества методом обугливания.
    /// </summary>
    public sealed class HumusExperimentWithParallelProps :
        SimpleSoilExperimentWithParallelProps<HumusParallel, HumusParallelViewModel, HumusExperiment>
    {
        /// <summary>
        /// Создает новый объект типа <see cref="HumusExperimentWithParallelProps"/>
        /// </summary>
        /// <param name="getFunc">
        /// Метод, вызов которого возвращает модель для которой создается вью-модель.
        /// </param>
        /// <param name="setFunc">Метод, который устанавливает модель для вью-модели.</param>
        /// <param name="restoreExpFunc">
        /// Метод, который позволяет восстановить модель из резервной копии в
        /// указанном объекте. Параметры:
        /// - <see cref="Guid"/> id эксперимента, чьи данные извлекаются из резервной копии
        /// - <see cref="Type"/> тип эксперимента, данные которого извлекаются из резервной копии.
        /// </param>
        /// <param name="modifyExpVmFunc">
        /// Метод, который позволяет внести изменения в объект типа <see cref="IAPSPropsViewModel"/> или его
        /// производные.
        /// </param>
        /// <param name="param">Параметры пробы к которой относится эксперимент.</param>
        /// <param name="resultChanged">Метод, для уведомления об изменениях результатов эксперимента.</param>
        public HumusExperimentWithParallelProps(
            Func<HumusExperiment> getFunc,
            Action<HumusExperiment> setFunc,
            Action<Guid, Type> restoreExpFunc,
            Action<IExpUndoProps> modifyExpVmFunc,
            SoilProbeParams param,
            Action<SoilProbeParams> resultChanged)
            : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc, param, resultChanged)
        {
            // The collection is created and subscribed before the model is read, so rows added
            // later raise ParallelChanged even if no model exists now.
            ParallelCollection = new HumusParallelCollectionViewModel(this);
            ParallelCollection.ParallelChanged += OnParallelChanged;

            var exp = GetFunc();
            // With no model the collection stays empty and Result keeps its default.
            if (exp == null)
            {
                return;
            }

            ParallelCollection.RefreshParallel(exp.ParallelCollection);
            // In manual mode the entered result is kept instead of the average of the parallels.
            if (!IsManual)
            {
                Result = exp.ParallelCollection.Average();
            }
        }
    }
}
