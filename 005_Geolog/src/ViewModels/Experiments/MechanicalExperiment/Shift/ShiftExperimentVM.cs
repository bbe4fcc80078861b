using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using System.Collections;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Shift.ImportAsis;
using Common.Data;
using Common.Utils;
using Geolog.ViewModels.Locator;
using Geolog.Properties;
using Sybedor.Experiments.Mechanical.Shift;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight;
using Sybedor.Experiments;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Shift
{
    /// <summary>
    /// Класс для Экспериментов сдвига.
    /// </summary>
    public sealed class ShiftExperimentVM<T> : BaseExperimentProps<T>, IShiftExperimentVM
        where T : ShiftExperiment, new()
    {
        #region -Fields, events-

        /// <summary>
        /// Параметры сдвигового прибора.
        /// </summary>
        private ShiftParams _params;

        /// <summary>
        /// Функция, получающая стандартные нагрузки в зависимости от текущего режима.
        /// </summary>
        private readonly Func<IEnumerable<double>> _defaultLoadsGetter;

        readonly WeakEventImplAction<ShiftType, IShiftExperimentVM>
            _shiftResultsChanged = new WeakEventImplAction<ShiftType, IShiftExperimentVM>();

        #endregion

        private Double? GetTValue(ConstantPressForT pressForT, ShiftType type)
        {
            // Null when there is no experiment, so the tau values show nothing.
            var exp = GetFunc.Invoke();
            return exp?.GetTValue(pressForT, type);
        }

        /// <summary>
        /// Расставить нагрузки по умолчанию в зависимости от режима.
        /// </summary>
        private void SetDefaultLoads(T experiment)
        {
            // Standard loads turn manual input off; the measure list is replaced by one new
            // measure per load returned for the current mode.
            experiment.ManualInput = false;
            var mm = experiment.Measures;
            mm.Clear();
            // The getter is called each time, so the loads follow the current mode rather than the
            // mode at construction.
            mm.AddRange(_defaultLoadsGetter().Select(item => new ShearMeasure() { P = item }));
        }
        /// <summary>
        /// Команда поставить стандартные нагрузки.
        /// </summary>
        private void StandardLoads_Execute()
        {
            if (!MsgSender.Question(Resources.ShiftExperimentVM_SetStandardLoads))
            {
                return;
            }

            // The undo snapshot is taken after the user confirms, so a declined prompt leaves no
            // undo entry.
            CopyObjStateBeforeEdit();

            //Подбираем стандартные нагрузки для этого режима;
            T exp = GetFunc.Invoke();
            if (exp != null)
            {
                SetDefaultLoads(exp);
                Modify();
                UpdateBindings();
            }

            // Called outside the null check, so only surface 1 results and listeners are refreshed
            // here, even when no experiment is present.
            RaiseC1Phi1Changed();
        }
        /// <summary>
        /// Можно ли добавитьь новое измерение.
        /// </summary>
        /// <returns></returns>
        private bool CanAddItem() { return CollectionVM.Count < 4; }
        /// <summary>
        /// Команда добавления измерения.
        /// </summary>
        private void AddItem()
        {
            //В модели
            T exp = GetFunc.Invoke();
            // The model is changed first and the view model then wraps the same measure instance,
            // so both collections refer to one object.
            if (exp == null) return;
            CopyObjStateBeforeEdit();
            ShearMeasure newMeasureModel = new ShearMeasure();
            exp.Measures.Add(newMeasureModel);

            //Во вьюмодели
            CollectionVM.Add(new ShearMeasureVM(newMeasureModel, this));
            ModifyC_Phi();
        }
        /// <summary>
        /// Можно ли удалить этот объект.
        /// </summary>
        /// <returns></returns>
        private bool CanDeleteItem() { return SelectedItem != null; }
        /// <summary>
        /// Команда удаления измерения.
        /// </summary>
        private void DeleteItem()
        {
            if (SelectedItem == null || !MsgSender.Question(Resources.DeleteSelectedMeasurement_Question)) return;

            var exp = GetFunc.Invoke();
            if (exp == null) return;

            CopyObjStateBeforeEdit();

            //Удаяем из модели
            var measureModelToDelete = SelectedItem.Model;

            //Удаляем из ВМ
            if (CollectionVM.Remove(SelectedItem))
            {
                exp.Measures.Remove(measureModelToDelete);
            }

            // Recomputes results for all three surfaces even if nothing was removed.
            ModifyC_Phi();
        }
        /// <summary>
        /// Можно ли активировать команду редактирования объекта.
        /// </summary>
        /// <returns></returns>
        private bool CanEditItem(object invocator) { return SelectedItem != null; }
        /// <summary>
        /// Скопировать коллекцию
        /// </summary>
        /// <param name="sourceCollection"></param>
        /// <param name="destinationCollection"></param>
        private static void CopyShearTestsItems(ShearTestCollectionVM sourceCollection, List<ShearTest> destinationCollection)
        {
            // Replaces the destination contents with the model objects held by the dialog items,
            // rather than copying their values.
            destinationCollection.Clear();
            destinationCollection.AddRange(sourceCollection.Items.Select(item => item.Model));
        }
        /// <summary>
        /// Метод обратного вызова для окна редактирования.
        /// </summary>
        /// <param name="confirmed"></param>
        /// <param name="dialogVm"></param>
        private void EditItemWndCallback(bool confirmed, ShearMeasureEditVM dialogVm)
        {
            // A cancelled dialog or a cleared selection leaves the measure unchanged.
            if (!confirmed || dialogVm == null || SelectedItem == null) return;

            // P is set first, then each surface's shear test list is replaced before its T is
            // assigned.
            SelectedItem.P = dialogVm.P;

            var model = SelectedItem.Model;
            CopyShearTestsItems(dialogVm.ShearTests1, model.ShearTests1);
            SelectedItem.T1 = dialogVm.ShearTests1.T;
            CopyShearTestsItems(dialogVm.ShearTests2, model.ShearTests2);
            SelectedItem.T2 = dialogVm.ShearTests2.T;
            CopyShearTestsItems(dialogVm.ShearTests3, model.ShearTests3);
            SelectedItem.T3 = dialogVm.ShearTests3.T;
        }
        /// <summary>
        /// Команда редактирования объекта.
        /// </summary>
        private void EditItem(object invocator)
        {
            // No dialog is opened unless a measure with a model is selected.
            if (SelectedItem?.Model == null)
            {
                return;
            }
            //Получить созданную вью-модель
            ModalDialogMessage<ShearMeasureEditVM> dm = new ModalDialogMessage<ShearMeasureEditVM>(
                new ShearMeasureEditVM(SelectedItem.Model), EditItemWndCallback, invocator);

            //...и передать получателю сообщения.
            Messenger.Default.Send(dm);
        }
        /// <summary>
        /// Необходимо перерисовать результаты каждого из процессов.
        /// </summary>
        private void OnShiftRes1ExpChanged() => _shiftResultsChanged.Invoke(ShiftType.NormalSurface, this);
        /// <summary>
        /// Необходимо перерисовать результаты каждого из процессов.
        /// </summary>
        private void OnShiftRes2ExpChanged() => _shiftResultsChanged.Invoke(ShiftType.PreparedSurface, this);
        /// <summary>
        /// Необходимо перерисовать результаты каждого из процессов.
        /// </summary>
        private void OnShiftRes3ExpChanged() => _shiftResultsChanged.Invoke(ShiftType.PreparedAndWettedSurface, this);

        /// <summary>
        /// Сигнализирует об изменении значений C1Phi1.
        /// </summary>
        public void RaiseC1Phi1Changed()
        {
            var exp = GetFunc.Invoke();
            if (exp != null)
            {
                var lineObj = exp.NormalLine;
                // Forces the line to be refitted from the current measurements before C and Phi
                // are read, otherwise stale values would be shown after an edit.
                lineObj.NeedReCalculate();
                C1.Result = lineObj.C;
                Phi1.Result = lineObj.Phi;
            }

            // Raised even when there is no experiment, so listeners still redraw.
            OnShiftRes1ExpChanged();
            TauNormalSurface.UpdateBindings();
        }
        /// <summary>
        /// Сигнализирует об изменении значений C2Phi2.
        /// </summary>
        public void RaiseC2Phi2Changed()
        {
            var exp = GetFunc.Invoke();
            if (exp != null)
            {
                ShiftExperimentLine lineObj = exp.PreparedSurfaceLine;
                lineObj.NeedReCalculate();
                C2.Result = lineObj.C;
                Phi2.Result = lineObj.Phi;
            }

            OnShiftRes2ExpChanged();
            TauPreparedSurface.UpdateBindings();
        }
        /// <summary>
        /// Сигнализирует об изменении значений C3Phi3.
        /// </summary>
        public void RaiseC3Phi3Changed()
        {
            var exp = GetFunc.Invoke();
            if (exp != null)
            {
                ShiftExperimentLine lineObj = exp.PreparedWettedSurfaceLine;
                lineObj.NeedReCalculate();
                C3.Result = lineObj.C;
                Phi3.Result = lineObj.Phi;
            }
            OnShiftRes3ExpChanged();
            TauPreparedAndWettedSurface.UpdateBindings();
        }
        public void Modify() { ModifyExperiment(); }
        /// <summary>
        /// Изменилось и С, и фи.
        /// </summary>
        private void ModifyC_Phi()
        {
            // Recomputes the results for all three surfaces and marks the experiment modified.
            RaiseC1Phi1Changed();
            RaiseC2Phi2Changed();
            RaiseC3Phi3Changed();
            Modify();
        }
        /// <summary>
        /// Очистить коллекцию измерений.
        /// </summary>
        protected override void OnDeleteExperiment()
        {
            // The view models are dropped before the base deletes the experiment so none keep
            // wrapping its measures.
            CollectionVM.Clear();
            base.OnDeleteExperiment();
        }
        /// <summary>
        /// Расставить нагрузки по умолчанию.
        /// </summary>
        protected override void InitializeExperiment(T experiment)
        {
            base.InitializeExperiment(experiment);
            // Every new experiment starts with the standard loads for the current mode and manual
            // input off.
            SetDefaultLoads(experiment);
        }
        /// <summary>
        /// Если переключен режим с упрощённого на подробное, нужно показать упрощённый вид.
        /// </summary>
        protected override void OnIsManualChanged()
        {
            base.OnIsManualChanged();
            // Sets the flag without raising a change; the next UpdateBindings raises it and then
            // resets it.
            IsActiveView = true;
        }

        #region -Constructor-

        public ShiftExperimentVM(Func<T> getFunc, Action<T> setFunc,
            Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc,
            ShiftParams shiftParams, Func<IEnumerable<double>> defaultLoadsGetter)
            : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc)
        {
            // The collection must exist before LoadData runs at the end of the constructor.
            CollectionVM = new ObservableCollection<ShearMeasureVM>();

            //Задать параметры сдвигового прибора.
            _params = shiftParams;

            _defaultLoadsGetter = defaultLoadsGetter;

            //Команды
            //Команда подбора стандартных нагрузок.
            StandardLoadsCmd = new RelayCommand(StandardLoads_Execute);
            //Команда добавить измерение.
            AddItemCmd = new RelayCommand(AddItem, CanAddItem);
            //Команда удалить измерение.
            DeleteItemCmd = new RelayCommand(DeleteItem, CanDeleteItem);
            //Команда редактировать измерение.
            EditItemCmd = new RelayCommand<object>(EditItem, CanEditItem);
            //Необходимые расчётные параметры.
            Phi1 = new ExpResVmProp<T>(getFunc, modifyExpVmFunc,
                getRes: () => GetFunc().Fi1, expChanged: this);
            // TanFi1 is read from the model, so it gets a change notice whenever Phi1's result
            // changes.
            Phi1.ResultChanged += () => RaisePropertyChanged(() => TanFi1);
            C1 = new ExpResVmProp<T>(getFunc, modifyExpVmFunc,
                getRes: () => GetFunc().C1, expChanged: this);
            Phi2 = new ExpResVmProp<T>(getFunc, modifyExpVmFunc,
                getRes: () => GetFunc().Fi2, expChanged: this);
            Phi2.ResultChanged += () => RaisePropertyChanged(() => TanFi2);
            C2 = new ExpResVmProp<T>(getFunc, modifyExpVmFunc,
                getRes: () => GetFunc().C2, expChanged: this);
            Phi3 = new ExpResVmProp<T>(getFunc, modifyExpVmFunc,
                getRes: () => GetFunc().Fi3, expChanged: this);
            Phi3.ResultChanged += () => RaisePropertyChanged(() => TanFi3);
            C3 = new ExpResVmProp<T>(getFunc, modifyExpVmFunc,
                getRes: () => GetFunc().C3, expChanged: this);

            TauNormalSurface = new ShiftExperimentTauValues(GetTValue, ShiftType.NormalSurface);
            TauPreparedSurface = new ShiftExperimentTauValues(GetTValue, ShiftType.PreparedSurface);
            TauPreparedAndWettedSurface = new ShiftExperimentTauValues(GetTValue, ShiftType.PreparedAndWettedSurface);

            ImportAsis = new ImportAsisShiftVM(this);

            // Called last because it relies on the collection and on the C and Phi properties
            // created above.
            LoadData();
        }

        #endregion

        public ExpResults GetNotNullResult()
        {
            var model = GetFunc.Invoke();
            if (model == null)
                return null;

            ExpResults r;
            // Goes through the surface types in declaration order from NormalSurface to
            // PreparedAndWettedSurface and returns the first set of C, Fi and TanFi that is not
            // null, so the normal surface wins whenever it has results.
            for (var type = ShiftType.NormalSurface; type <= ShiftType.PreparedAndWettedSurface; type++)
            {
                r = new ExpResults
                {
                    C = model.GetCValue(type),
                    Fi = model.GetFiValue(type),
                    TanFi = model.GetTanFiValue(type)
                };
                if (!r.IsNull) return r;
            }

            // Reached when the experiment exists but no surface type has any C, Fi or TanFi
            // result.
            return null;
        }

        public IEnumerable<SoilProbeParams> GetParamsWithResults()
        {
            T exp = GetFunc.Invoke();

            if (exp == null)
                yield break;

            // Yields a parameter only when the model holds a value for it; with no experiment the
            // sequence is empty.
            for (var type = ShiftType.NormalSurface; type <= ShiftType.PreparedAndWettedSurface; type++)
            {
                if (exp.GetCValue(type) != null)
                    yield return _params.GetC(type);

                if (exp.GetFiValue(type) != null)
                    yield return _params.GetFi(type);

                if (exp.GetTanFiValue(type) != null)
               yield return _params.GetTanFi(type);

                // Walks every ConstantPressForT value from T0025 through T05 by incrementing the
                // enum, so any value declared between them is visited and any value outside that
                // range is never reported.
                for (var i = ConstantPressForT.T0025; i <= ConstantPressForT.T05; i++)
                {
                    if (exp.GetTValue(i, type) != null)
                        yield return (SoilProbeParams)((int)_params.GetT0025(type) + (int)i);
                }
            }
        }

        #region -Properties-

        #region Название прибора
        public String DeviceName
        {
            get { return GetFunc.Invoke()?.DeviceName; }
            set
            {
                T exp = GetFunc.Invoke();
                // A null value is ignored, so the device name cannot be cleared through this
                // setter.
                if (exp == null || value == null) return;

                CopyObjStateBeforeEdit();
                // The stored name is the one returned by the device list of the global options,
                // given the old and new names.
                exp.DeviceName =
                    VMLocator.GlobalStatic.Options.Other.ShiftDevices.SetValue(exp.DeviceName, value);

                this.RaisePropertyChanged(() => DeviceName);
                Modify();
            }
        }
        #endregion

        #region Активный вид
        /// <summary>
        /// При переключении из простого режима в сложный можно активировать тот вид, который должен быть открыт в данном окне.
        /// </summary>
        public bool IsActiveView { get; private set; }
        public void ActivateView()
        {
            // Raises the change with IsActiveView true and then resets it at once, so a bound view
            // sees a single pulse rather than a lasting state.
            IsActiveView = true;
            RaisePropertyChanged(() => IsActiveView);
            IsActiveView = false;
        }
        #endregion

        #region -Commands-
        /// <summary>
        /// Команда подбора стандартных нагрузок.
        /// </summary>
        public ICommand StandardLoadsCmd { get; private set; }
        /// <summary>
        /// Команда добавления измерений.
        /// </summary>
        public ICommand AddItemCmd { get; private set; }
        /// <summary>
        /// Команда удаления измерений.
        /// </summary>
        public ICommand DeleteItemCmd { get; private set; }
        /// <summary>
        /// Команда редактирования измерений.
        /// </summary>
        public ICommand EditItemCmd { get; private set; }
        #endregion

        #region -Events-

        /// <summary>
        /// Событие вызывается при необходимости обновить все выборки.
        /// </summary>
        public event Action<ShiftType, IShiftExperimentVM> ShiftResultsChanged
        {
            add => _shiftResultsChanged.AddSubscriber(value);
            remove => _shiftResultsChanged.RemoveSubscriber(value);
        }
        #endregion

        #region -Values-
        /// <summary>
        /// Метод, обновляющий все свойства.
        /// </summary>
        public override void UpdateBindings()
        {
            // Rebuilds the measurement view models before the base refresh, so any bindings
            // refreshed by the base already see the new collection and results.
            LoadData();
            base.UpdateBindings();
            // A pending activation requested by OnIsManualChanged is delivered here after the
            // bindings are refreshed, and the flag is then cleared.
            if (IsActiveView) RaisePropertyChanged(() => IsActiveView);
            IsActiveView = false;
        }

        public void ImportData(IEnumerable<ShearMeasure> measures, DateTime? date)
        {
            T exp = GetFunc.Invoke();
            if (exp == null)
                return;

            // The import replaces all measures, sets the execution date even if it is null, and
            // turns manual input off.
            CopyObjStateBeforeEdit();

            exp.ManualInput = false;
            exp.ExecutionDate = date;

            List<ShearMeasure> measureList = exp.Measures;
            measureList.Clear();
            measureList.AddRange(measures);

            Modify();
            UpdateBindings();
        }
        #endregion

        #region -Other Values-

        /// <summary>
        /// Загрузка данных в память.
        /// </summary>
        private void LoadData()
        {
            T exp = GetFunc.Invoke();
            if (exp == null) return;

            CollectionVM.Clear();
            foreach (var measureModel in exp.Measures.Select(item => new ShearMeasureVM(item, this)))
                CollectionVM.Add(measureModel);

            // In manual mode C and Phi are taken as they are entered, so only their bindings are
            // refreshed; otherwise they are recomputed from the fitted lines, which also fires the
            // results-changed event for each surface.
            if (IsManual)
            {
                C1.UpdateBindings();
                Phi1.UpdateBindings();
                C2.UpdateBindings();
                Phi2.UpdateBindings();
                C3.UpdateBindings();
                Phi3.UpdateBindings();
            }
            else
            {
                RaiseC1Phi1Changed();
                RaiseC2Phi2Changed();
                RaiseC3Phi3Changed();
            }
        }
        #endregion

        #region -Collections-
        /// <summary>
        /// Коллекция ВМ измерений.
        /// </summary>
        public ObservableCollection<ShearMeasureVM> CollectionVM { get; private set; }

        /// <summary>
        /// The getter is private; the view only sets the selection.
        /// </summary>
        public ShearMeasureVM SelectedItem { private get; set; }

        public ImportAsisShiftVM ImportAsis { get; private set; }
        #endregion

        #region -Lines-
        /// <summary>
        /// Прямая для обычной поверхности.
        /// </summary>
        public global::Common.Utils.Trend NormalLine
        {
            get
            {
                T e = GetFunc.Invoke();
                return e?.NormalLine.Trend;
            }
        }
        /// <summary>
        /// Прямая для подготовленной поверхности.
        /// </summary>
        public global::Common.Utils.Trend PreparedSurfaceLine
        {
            get
            {
                T e = GetFunc.Invoke();
                return e?.PreparedSurfaceLine.Trend;
            }
        }
        /// <summary>
        /// Прямая для подготовленной и смоченной поверхности.
        /// </summary>
        public global::Common.Utils.Trend PreparedWettedSurfaceLine
        {
            get
            {
                T e = GetFunc.Invoke();
                return e?.PreparedWettedSurfaceLine.Trend;
            }
        }
        #endregion

        #region -ExpValues-
        /// <summary>
        /// Результаты зависимости сопротивления сдвигу от точек давления (обычная поверхность).
        /// </summary>
        public ShiftExperimentTauValues TauNormalSurface { get; private set; }

        /// <summary>
        /// Результаты зависимости сопротивления сдвигу от точек давления (подготовленная поверхность).
        /// </summary>
        public ShiftExperimentTauValues TauPreparedSurface { get; private set; }

        /// <summary>
        /// Результаты зависимости сопротивления сдвигу от точек давления (подготовленная и смоченная поверхность).
        /// </summary>
        public ShiftExperimentTauValues TauPreparedAndWettedSurface { get; private set; }

        #endregion

        #region -Exp Props-

        #region -Exp1-
        public IExpBaseResVmProps C1 { get; private set; }
        public IExpBaseResVmProps Phi1 { get; private set; }

        /// <summary>
        /// Тангенс Фи 1.
        /// </summary>
        public double? TanFi1
        {
            get
            {
                T e = GetFunc.Invoke();
                return e?.TanFi1;
            }
        }
        #endregion

        #region -Exp2-
        public IExpBaseResVmProps C2 { get; private set; }
        public IExpBaseResVmProps Phi2 { get; private set; }

        /// <summary>
        /// Тангенс Фи 2.
        /// </summary>
        public double? TanFi2
        {
            get
            {
                T e = GetFunc.Invoke();
                return e?.TanFi2;
            }
        }
        #endregion

        #region -Exp3-
        public IExpBaseResVmProps C3 { get; private set; }
        public IExpBaseResVmProps Phi3 { get; private set; }

        /// <summary>
        /// Тангенс Фи 3.
        /// </summary>
        public double? TanFi3
        {
            get
            {
                T e = GetFunc.Invoke();
                return e?.TanFi3;
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
