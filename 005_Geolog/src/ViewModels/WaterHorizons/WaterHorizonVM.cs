using Geolog.Helpers;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Experiments.Chemistry;
using Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Water;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Probes;
using Sybedor.WaterHorizons;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Geolog.ViewModels.WaterHorizons
{
    /// <summary>
    /// View model for one groundwater horizon; it exposes the horizon's statistics, chemical
    /// formula, classification and water aggressiveness calculations, and filters the shared water
    /// probe list down to this horizon's probes.
    /// </summary>
    public sealed class WaterHorizonVM : BaseItemVM<WaterHorizon>,
        IWaterAggrCalcHolderVm
    {
        /// <summary>
        /// Subscribers are held through a weak event, so a view listening for name changes does not
        /// keep this view model alive.
        /// </summary>
        private readonly WeakEventImplAction _nameModified =
            new WeakEventImplAction();

        private readonly WeakEventImplAction _probeOrValueWasExcludedHandler =
            new WeakEventImplAction();

        private ExtendedListCollectionView<WaterProbeVM> _waterProbesView;

        public WaterHorizonVM(WaterHorizon horizon, WaterHorizonCollectionVM collectionVm)
            : base(horizon, collectionVm)
        {
            StatisticsVM = new WaterHorizonStatisticsVM(this);

            // Each aggressiveness view model gets a getter instead of the model itself, so it
            // always reads the current DataObject even after the data object is replaced.
            AggrByGost =
                new WaterAggrByGostVm(() => DataObject);

            AggrBySpTabB3 =
                new WaterAggrBySpTabB3Vm(() => DataObject);

            AggrBySpTabB4 =
                new WaterAggrBySpTabB4Vm(() => DataObject);

            AggrBySpTabB5 =
                new WaterAggrBySpTabB5Vm(() => DataObject);

            AggrBySpTabG2 =
                new WaterAggrBySpTabG2Vm(() => DataObject);

            AggrBySpTabX3 =
                new WaterAggrBySpTabX3Vm(() => DataObject);

            AggrBySpTabX5 =
                new WaterAggrBySpTabX5Vm(() => DataObject);

            // Normative changes in statistics invalidate every aggressiveness table and the
            // formula, so all of them are re-raised in OnNormativesChanged.
            StatisticsVM.NormativesChanged += OnNormativesChanged;

            // Must run after StatisticsVM is created, because the handler writes to
            // StatisticsVM.ParentWh.
            DataObjectChangedHandler();
        }

        /// <summary>
        /// Событие возникает при изменении имени объекта
        /// </summary>
        public event Action NameModified
        {
            add { _nameModified.AddSubscriber(value); }
            remove { _nameModified.RemoveSubscriber(value); }
        }

        #region Свойства модели представления

        /// <summary>
        /// Описание (Содержимое Таблицы В горизонталей)
        /// </summary>
        public string HorizonDescription
        {
            get { return DataObject.Description; }
            set
            {
                // Equal values are ignored, so no undo entry or modification mark is recorded for
                // a no-op edit.
                if (DataObject.Description == value) return;

                string oldVal = DataObject.Description;
                DataObject.Description = value;

                // The old value is passed along with the new one so the change can be recorded and
                // reverted.
                Modify(
                    () => HorizonDescription,
                    oldVal,
                    value
                    );
            }
        }

        /// <summary>
        /// Модель представления вкладки 'Статистика'
        /// </summary>
        public WaterHorizonStatisticsVM StatisticsVM { get; private set; }

        #endregion

        /// <summary>
        /// Представляет заголовок соответствующего поля Имя
        /// </summary>
        protected override string NameFieldTitle
        {
            get { return "Номер водоносного горизонта"; }
        }

        /// <summary>
        /// Обработчик изменения имени объекта
        /// </summary>
        protected override void OnNameChanged()
        {
            base.OnNameChanged();

            // Raised after the base handling, so subscribers see the name already updated.
            _nameModified.Invoke();
        }

        /// <summary>
        /// Toggles exclusion of one parameter of the probe with this guid, then drops stale entries
        /// before notifying, so listeners recalculate from a cleaned collection.
        /// </summary>
        public void ToggleExcludeParam(Guid guid, global::Common.Data.WaterProbeParams param)
        {
            DataObject.ExcludedProbeParamsColl.ToggleExcludeParam(param, guid);

            GarbageCollectExcludedProbeParamsColl();

            _probeOrValueWasExcludedHandler.Invoke();

            Modify();
        }

        /// <summary>
        /// Toggles exclusion of a whole probe; the order of steps matches ToggleExcludeParam.
        /// </summary>
        public void ToggleExcludeProbe(Guid guid)
        {
            DataObject.ExcludedProbeParamsColl.ToggleExcludeProbe(guid);

            GarbageCollectExcludedProbeParamsColl();

            _probeOrValueWasExcludedHandler.Invoke();

            Modify();
        }

        private static WaterProbeCollectionVM WaterProbeCollectionViewModel
        {
            get { return VMLocator.ModelStatic.ProjectData.WaterProbeCollectionVM; }
        }

        /// <summary>
        /// Removes exclusion entries for probes that no longer exist or no longer belong to this
        /// horizon, so the collection holds only this horizon's probes.
        /// </summary>
        private void GarbageCollectExcludedProbeParamsColl()
        {
            // ToArray takes a snapshot of the guids before GarbageCollect changes the collection
            // that the query reads from.
            IEnumerable<Guid> allProbesGuids = from guid in DataObject.ExcludedProbeParamsColl.GetProbesGuids().ToArray()
                    let probeVM = WaterProbeCollectionViewModel.FindViewModel(guid)
                    where probeVM == null ||
                          probeVM.WaterHorizonVm == null ||
                          probeVM.WaterHorizonVm.Guid != DataObject.Guid
                    select guid;

            DataObject.ExcludedProbeParamsColl.GarbageCollect(allProbesGuids);
        }

        /// <summary>
        /// Фильтрованный список проб воды данного горизонта в виде View для UI
        /// </summary>
        public IEnumerable<WaterProbeVM> WaterProbesView
        {
            get
            {
                // The filter is reassigned on each access, which makes the view apply it again and
                // pick up probes moved between horizons since the last read.
                if (_waterProbesView != null)
                {
                    _waterProbesView.Filter = FilterWaterProbes;
                    return _waterProbesView;
                }

                // The view is built lazily over the shared probe collection of the project, which
                // covers all horizons; only the filter limits it to this one.
                _waterProbesView = new ExtendedListCollectionView<WaterProbeVM>(
                    WaterProbeCollectionViewModel.ViewModelCollection)
                {
                    Filter = FilterWaterProbes
                };

                return _waterProbesView;
            }
        }

        private bool FilterWaterProbes(object o)
        {
            var probeVM = o as WaterProbeVM;
            // Items that are not WaterProbeVM, and probes with no horizon, are never shown.
            if (probeVM == null) return false;

            var def = probeVM.WaterHorizonVm;
            return def != null && def.Guid == Guid;
        }

        /// <summary>
        /// Событие возникает при измении значения признака "Исключить" для какой-либо
        /// пробы или её показателя, идущих в расчет для данного водоносного горизонта.
        /// </summary>
        public event Action ProbeOrValueWasExcluded
        {
            add { _probeOrValueWasExcludedHandler.AddSubscriber(value); }
            remove { _probeOrValueWasExcludedHandler.RemoveSubscriber(value); }
        }

        protected override void OnDataObjectChanged()
        {
            DataObjectChangedHandler();
        }

        private void DataObjectChangedHandler()
        {
            // Statistics must point at the current model object; this runs both at construction
            // and whenever DataObject is replaced.
            StatisticsVM.ParentWh = DataObject;
        }

        #region Аггресивность воды

        /// <summary>
        /// Расчет агрессивности воды по ГОСТ 9.602-2005.
        /// </summary>
        public WaterAggrByGostVm AggrByGost { get; private set; }

        /// <summary>
        /// Простенаков примыкающих к их торцам. <br />
        /// Таб. Б4 Методики Сп 11-103-99.
        /// </summary>
        public WaterAggrBySpTabB4Vm AggrBySpTabB4 { get; private set; }

        /// <summary>
        /// Подземные конструкции при наличии гидроизоляции во всех случаях,
        /// подземные конструкции при отсутствии гидроизоляции и при наличии
        /// не менее трех плит перекрытия над ними при закрытом способе работ или при
        /// открытом способе работ при условии применения защитных обмазочных
        /// гидроизолирующих покрытий на основе битумов. <br />
        /// Таб. Б5 Методики Сп 11-103-99.
        /// </summary>
        public WaterAggrBySpTabB5Vm AggrBySpTabB5 { get; private set; }

        /// <summary>
        /// Фундаменты зданий, подземные части трубопроводов при наличии
        /// над ними менее трех плит перекрытия. <br />
        /// Таб. Б3 Методики Сп 11-103-99.
        /// </summary>
        public WaterAggrBySpTabB3Vm AggrBySpTabB3 { get; private set; }

        /// <summary>
        /// Свайных фундаментов, ж/б оболочки свай и условиях попеременного
        /// смачивания и высыхания (зона переменного уровня). <br />
        /// Таб. Г2 Методики Сп 11-103-99.
        /// </summary>
        public WaterAggrBySpTabG2Vm AggrBySpTabG2 { get; private set; }

        /// <summary>
        /// Железобетонных фундаментов и их элементов. <br />
        /// Таб. Х3 Методики Сп 11-103-99.
        /// </summary>
        public WaterAggrBySpTabX3Vm AggrBySpTabX3 { get; private set; }

        /// <summary>
        /// При СПГИ менее минус 2 °C. <br />
        /// Таб. Х5 Методики Сп 11-103-99.
        /// </summary>
        public WaterAggrBySpTabX5Vm AggrBySpTabX5 { get; private set; }

        /// <summary>
        /// Свойство доступно для записи
        /// </summary>
        public bool IsKfLess01
        {
            get { return DataObject.IsKfLess01; }
            set
            {
                // Only a true value on a currently false flag has an effect; false is ignored,
                // because IsNotKfLess01 is the paired setter that clears the flag, as for two
                // radio buttons.
                if (value == false || DataObject.IsKfLess01)
                    return;

                // Tables B3, B4 and B5 depend on this flag, so their properties are re-raised
                // below for bindings to reload.
                DataObject.IsKfLess01 = true;

                // модели представления и наборы классов агрессивности воды глухо
                // привязаны к свойству IsKfLess01; следовательно, при его изменении
                // необходимо уведомить об изменении все перечисленные здесь модели
                RaisePropertyChanged(PropertyNames.IsKfLess01);
                RaisePropertyChanged(PropertyNames.IsNotKfLess01);
                RaisePropertyChanged(PropertyNames.AggrBySpTabB4);
                RaisePropertyChanged(PropertyNames.AggrBySpTabB5);
                RaisePropertyChanged(PropertyNames.AggrBySpTabB3);

                Modify();
            }
        }

        /// <summary>
        /// Свойство доступно для записи
        /// </summary>
        public bool IsNotKfLess01
        {
            get { return !DataObject.IsKfLess01; }
            set
            {
                // Mirror of IsKfLess01: only a true value on a currently set flag clears it.
                if (value == false || !DataObject.IsKfLess01)
                    return;

                DataObject.IsKfLess01 = false;

                // модели представления и наборы классов агрессивности воды глухо
                // привязаны к свойству IsKfLess01; следовательно, при его изменении
                // необходимо уведомить об изменении все перечисленные здесь модели
                RaisePropertyChanged(PropertyNames.IsKfLess01);
                RaisePropertyChanged(PropertyNames.IsNotKfLess01);
                RaisePropertyChanged(PropertyNames.AggrBySpTabB4);
                RaisePropertyChanged(PropertyNames.AggrBySpTabB5);
                RaisePropertyChanged(PropertyNames.AggrBySpTabB3);

                Modify();
            }
        }

        /// <summary>
        /// Only table X5 depends on the yearly average temperature, so only that property is
        /// re-raised.
        /// </summary>
        public void UpdateYearlyAverageTemperatureDependencies()
        {
            RaisePropertyChanged(PropertyNames.AggrBySpTabX5);
        }

        private void OnNormativesChanged()
        {
            RaisePropertyChanged(PropertyNames.AggrByGost);
            RaisePropertyChanged(PropertyNames.AggrBySpTabB3);
            RaisePropertyChanged(PropertyNames.AggrBySpTabB4);
            RaisePropertyChanged(PropertyNames.AggrBySpTabB5);
            RaisePropertyChanged(PropertyNames.AggrBySpTabG2);
            RaisePropertyChanged(PropertyNames.AggrBySpTabX3);
            RaisePropertyChanged(PropertyNames.AggrBySpTabX5);

            RaiseFormulaPropertyChanged();
        }

        /// <summary>
        /// Formula parts are read straight from the model, so they have to be re-raised whenever
        /// the input data for the calculation changes.
        /// </summary>
        private void RaiseFormulaPropertyChanged()
        {
            RaisePropertyChanged(PropertyNames.FormulaBegin);
            RaisePropertyChanged(PropertyNames.FormulaNumerator);
            RaisePropertyChanged(PropertyNames.FormulaDenominator);
            RaisePropertyChanged(PropertyNames.FormulaEnd);
        }

        public string FormulaNumerator
        {
            get { return DataObject.Formula.Numerator; }
        }

        public string FormulaDenominator
        {
            get { return DataObject.Formula.Denominator; }
        }

        public string FormulaBegin
        {
            get { return DataObject.Formula.Begin; }
        }

        public string FormulaEnd
        {
            get { return DataObject.Formula.End; }
        }

        public string WaterClassification
        {
            get { return DataObject.Classification; }
        }

        #endregion

        /// <summary>
        /// Property names are taken from expressions, so a renamed property changes its
        /// notification name with it instead of leaving a stale string.
        /// </summary>
        internal static class PropertyNames
        {
            public static readonly string Name =
                CommonHelpers.GetTypePropertyName<WaterHorizonVM>(i => i.Name);

            public static readonly string HorizonDescription =
                CommonHelpers.GetTypePropertyName<WaterHorizonVM>(i => i.HorizonDescription);

            #region Агрессивность воды 

            public static readonly string AggrByGost =
                CommonHelpers.GetTypePropertyName<WaterHorizonVM>(i => i.AggrByGost);

            public static readonly string AggrBySpTabB4 =
                CommonHelpers.GetTypePropertyName<WaterHorizonVM>(i => i.AggrBySpTabB4);

            public static readonly string AggrBySpTabB5 =
                CommonHelpers.GetTypePropertyName<WaterHorizonVM>(i => i.AggrBySpTabB5);

            public static readonly string AggrBySpTabB3 =
                CommonHelpers.GetTypePropertyName<WaterHorizonVM>(i => i.AggrBySpTabB3);

            public static readonly string AggrBySpTabG2 =
                CommonHelpers.GetTypePropertyName<WaterHorizonVM>(i => i.AggrBySpTabG2);

            public static readonly string AggrBySpTabX3 =
                CommonHelpers.GetTypePropertyName<WaterHorizonVM>(i => i.AggrBySpTabX3);

            public static readonly string AggrBySpTabX5 =
                CommonHelpers.GetTypePropertyName<WaterHorizonVM>(i => i.AggrBySpTabX5);

            public static readonly string IsKfLess01 =
                CommonHelpers.GetTypePropertyName<WaterHorizonVM>(i => i.IsKfLess01);

            public static readonly string IsNotKfLess01 =
                CommonHelpers.GetTypePropertyName<WaterHorizonVM>(i => i.IsNotKfLess01);

            public static readonly string FormulaBegin =
                CommonHelpers.GetTypePropertyName<WaterHorizonVM>(i => i.FormulaBegin);

            public static readonly string FormulaEnd =
                CommonHelpers.GetTypePropertyName<WaterHorizonVM>(i => i.FormulaEnd);

            public static readonly string FormulaNumerator =
                CommonHelpers.GetTypePropertyName<WaterHorizonVM>(i => i.FormulaNumerator);

            public static readonly string FormulaDenominator =
                CommonHelpers.GetTypePropertyName<WaterHorizonVM>(i => i.FormulaDenominator);

            #endregion
        }
    }
}
