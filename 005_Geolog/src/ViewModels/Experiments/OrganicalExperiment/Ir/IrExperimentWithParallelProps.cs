namespace Geolog.ViewModels.Experiments.OrganicalExperiment.Ir
{
    using System;
    using System.Collections.Generic;
    using global::Common.Data;
    using Geolog.ViewModels.Experiments.BaseParallel;
    using Geolog.ViewModels.Probes;    
    using Sybedor.Experiments;
    using Sybedor.Experiments.Organical.Ir;
    using JetBrains.Annotations;

    /// <summary>
    /// Представляет ViewModel для эксперимента
    /// по определению содержания органического вещества.
    /// </summary>
    public sealed class IrExperimentWithParallelProps :
        SimpleSoilExperimentWithParallelProps<IrParallel, IrParallelViewModel, IrExperiment>
    {
        /// <summary>
        /// Вью-модель зонда который является родителем этого эксперимента.
        /// </summary>
        private readonly SoilProbeVM _parentProbeVm;

        /// <summary>
        /// Метод, который будет вызван для изменения результатов эксперимента моего родителя! 
        /// </summary>
        private readonly Action<SoilProbeParams> _resultChanged;

        /// <summary>
        /// Собственно параметры моего родительского зонда.
        /// </summary>
        private readonly SoilProbeParams _param;

        /// <summary>
        /// Создает новый объект типа IrExperimentWithParallelProps
        /// </summary>
        /// <param name="getFunc">
        /// Метод, вызов которого возвращает модель для которой создается ViewModel.
        /// </param>
        /// <param name="setFunc">Метод, который устанавливает модель для ViewModel.</param>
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
        /// <param name="parentProbeVm">Вью-модель зонда который является родителем этого эксперимента.</param>
        public IrExperimentWithParallelProps(
            Func<IrExperiment> getFunc,
            Action<IrExperiment> setFunc,
            Action<Guid, Type> restoreExpFunc,
            Action<IExpUndoProps> modifyExpVmFunc,
            SoilProbeParams param,
            Action<SoilProbeParams> resultChanged,
            SoilProbeVM parentProbeVm)
            : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc, param, resultChanged)
        {
            // The parent probe, its parameters and the result callback are kept so that the
            // classification setters and ModifyExpResults can reach them later.
            this._param = param;
            this._resultChanged = resultChanged;
            this._parentProbeVm = parentProbeVm;
            // The collection is built before the model is read, so the event subscription exists
            // even when no experiment model is present yet.
            this.ParallelCollection = new IrParallelCollectionViewModel(this);
            this.ParallelCollection.ParallelChanged += this.OnParallelChanged;

            var exp = this.GetFunc();
            // With no model there is nothing to load; the collection stays empty and Result keeps
            // its default.
            if (exp == null)
            {
                return;
            }

            this.ParallelCollection.RefreshParallel(exp.ParallelCollection);

            // In manual mode the user enters the result directly, so the average of the parallels
            // must not overwrite it.
            if (!this.IsManual)
            {
                this.Result = exp.ParallelCollection.Average();
            }
        }

        /// <summary>
        /// Возникает, когда изменяется экспериент
        /// </summary>
        public Action IrExperimentChanged
        { get; set; }

        /// <summary>
        /// Вид органического вещества
        /// </summary>
        public Tuple<string, IrOrganicSubstance>[] OrganicSubstances
        {
            get
            {
                // The list is built once and cached, so bindings get the same array instance on
                // every read.
                return this._materialList
                       ?? (this._materialList = new[]
                       {
                           Tuple.Create(GetTypeName(IrOrganicSubstance.Peat), IrOrganicSubstance.Peat),
                           Tuple.Create(GetTypeName(IrOrganicSubstance.SludgeAndSapropel), IrOrganicSubstance.SludgeAndSapropel),
                           Tuple.Create(GetTypeName(IrOrganicSubstance.OrganicMaterial), IrOrganicSubstance.OrganicMaterial)
                       });
            }
        }

        /// <summary>
        /// Получить описание вида органического вещества
        /// </summary>
        [NotNull]
        public static string GetTypeName(IrOrganicSubstance type)
        {
            // Unknown values map to an empty string rather than null, which keeps the NotNull
            // contract.
            switch (type)
            {
                case IrOrganicSubstance.Peat:
                    return "Торф";
                case IrOrganicSubstance.SludgeAndSapropel:
                    return "Ил, Сапропель";
                case IrOrganicSubstance.OrganicMaterial:
                    return "Орг. вещество";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Значение, показывающее, выбран ли в качестве объекта испытаний торф
        /// </summary>
        public bool IsPeat
        {
            get { return OrganicSubstance == IrOrganicSubstance.Peat; }
        }

        /// <summary>
        /// Вид органического вещества
        /// </summary>
        public IrOrganicSubstance OrganicSubstance
        {
            get
            {
                // Without a model the getter reports the enum default instead of failing, so
                // bindings can read it before an experiment exists.
                var experiment = GetFunc();
                if (experiment != null)
                {
                    return experiment.OrganicSubstance;
                }
                return default(IrOrganicSubstance);
            }
            set
            {
                var experiment = GetFunc();
                if (experiment == null)
                {
                    return;
                }

                // Setting the same value returns early, so no undo copy, probe notification or
                // result recalculation happens for a no-op.
                if (OrganicSubstance == value)
                {
                    return;
                }

                /* Обновляем свойство только если оно действительно начинает отличаться,
                 * в противном случае, если при проверке установленного значения на отличие было
                 * просто возвращено значение, то никаких нотификаций не отсылалось - привязки
                 * обновлялись от начального значения, отсылаемого при формировании биндингов.
                 * Это приводило к тому, что обновления обратно в модель не происходило.
                 */

                this.CopyObjStateBeforeEdit();
                experiment.OrganicSubstance = value;
                // The probe is told first, so its own views of the substance refresh before the
                // experiment is recorded as modified.
                this._parentProbeVm.RaiseIrOrganicSubstanceChanged();

                if (IrExperimentChanged != null)
                {
                    IrExperimentChanged();
                }

                // In group edit mode the experiment is not marked modified and the probe result is
                // not recalculated per change.
                if (!this._parentProbeVm.GroupEditMode)
                {
                    this.ModifyExperiment();
                    this.ModifyExpResults();
                }                

                this.RaisePropertyChanged(() => this.OrganicSubstance);
                this.RaisePropertyChanged(() => this.IsPeat);

                // Type and subtype are re-announced only on a switch to peat, because their combo
                // boxes become relevant only then.
                if (value == IrOrganicSubstance.Peat)
                {
                    this.RaisePropertyChanged(() => this.PeatType);
                    this._parentProbeVm.RaiseIrPeatTypeChanged();

                    this.RaisePropertyChanged(() => this.PeatSubtype);
                    this._parentProbeVm.RaiseIrPeatSubtypeChanged();
                }
            }
        }

        /// <summary>
        /// Вид торфа
        /// </summary>
        public IEnumerable<Tuple<string, IrPeatType>> PeatTypes
        {
            get
            {
                // Order here is the order shown in the combo box.
                return this._peatTypeList
                       ?? (this._peatTypeList = new[]
                       {
                           Tuple.Create(GetTypeName(IrPeatType.UplandPeat), IrPeatType.UplandPeat),
                           Tuple.Create(GetTypeName(IrPeatType.TransitionalPeat), IrPeatType.TransitionalPeat),
                           Tuple.Create(GetTypeName(IrPeatType.LowlandPeat), IrPeatType.LowlandPeat)
                       });
            }
        }

        /// <summary>
        /// Подтипы торфа
        /// </summary>
        public Tuple<string, IrPeatSubtype>[] PeatSubtypes
        {
            get
            {
                var experiment = GetFunc();
                if (experiment == null)
                {
                    return null;
                }

                // The subtype list depends on the current peat type; an unknown type yields null,
                // which leaves the combo box empty.
                switch (experiment.PeatType)
                {
                    case IrPeatType.UplandPeat:
                        return this.PeatSubtypesUpland;
                    case IrPeatType.TransitionalPeat:
                        return this.PeatSubtypesTraditional;
                    case IrPeatType.LowlandPeat:
                        return this.PeatSubtypesLowland;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Подтипы верхового торфа
        /// </summary>
        public Tuple<string, IrPeatSubtype>[] PeatSubtypesUpland
        {
            get
            {
                return this._peatSubtypeUplandList
                       ?? (this._peatSubtypeUplandList = new[]
                       {
                           Tuple.Create(GetTypeName(IrPeatSubtype.PineCottonUpland), IrPeatSubtype.PineCottonUpland),
                           Tuple.Create(GetTypeName(IrPeatSubtype.CottonUpland), IrPeatSubtype.CottonUpland),
                           Tuple.Create(GetTypeName(IrPeatSubtype.CottonSphagnumUpland),
                               IrPeatSubtype.CottonSphagnumUpland),
                           Tuple.Create(GetTypeName(IrPeatSubtype.OtherTypeUpland), IrPeatSubtype.OtherTypeUpland)
                       });
            }
        }

        /// <summary>
        /// Подтипы переходного торфа
        /// </summary>
        public Tuple<string, IrPeatSubtype>[] PeatSubtypesTraditional
        {
            get
            {
                return this._peatSubtypeTraditionalList
                       ?? (this._peatSubtypeTraditionalList = new[]
                       {
                           Tuple.Create(GetTypeName(IrPeatSubtype.AllTypesTransitional), IrPeatSubtype.AllTypesTransitional)
                       });
            }
        }

        /// <summary>
        /// Подтипы низинного торфа
        /// </summary>
        public Tuple<string, IrPeatSubtype>[] PeatSubtypesLowland
        {
            get
            {
                return this._peatSubtypeLowlandList
                       ?? (this._peatSubtypeLowlandList = new[]
                       {
                           Tuple.Create(GetTypeName(IrPeatSubtype.WoodLowland), IrPeatSubtype.WoodLowland),
                           Tuple.Create(GetTypeName(IrPeatSubtype.OtherTypeLowland), IrPeatSubtype.OtherTypeLowland)
                       });
            }
        }

        /// <summary>
        /// Получить описание типа торфа
        /// </summary>
        [NotNull]
        public static string GetTypeName(IrPeatType type)
        {
            switch (type)
            {
                case IrPeatType.LowlandPeat:
                    return "Низинный";
                case IrPeatType.TransitionalPeat:
                    return "Переходный";
                case IrPeatType.UplandPeat:
                    return "Верховой";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Получить описание подтипа торфа
        /// </summary>
        [NotNull]
        public static string GetTypeName(IrPeatSubtype type)
        {
            switch (type)
            {
                case IrPeatSubtype.PineCottonUpland:
                    return "Сосново-пушицевый";
                case IrPeatSubtype.CottonUpland:
                    return "Пушицевый";
                case IrPeatSubtype.CottonSphagnumUpland:
                    return "Пушицево-сфагновый";
                case IrPeatSubtype.OtherTypeUpland:
                    return "Торф остальных видов";
                case IrPeatSubtype.AllTypesTransitional:
                    return "Торф всех видов";
                case IrPeatSubtype.WoodLowland:
                    return "Торф древесной группы";
                case IrPeatSubtype.OtherTypeLowland:
                    return "Торф остальных видов";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Тип торфа
        /// </summary>
        public IrPeatType PeatType
        {
            get
            {
                var experiment = GetFunc();
                if (experiment != null)
                {
                    return experiment.PeatType;
                }
                return default(IrPeatType);
            }
            set
            {
                var experiment = GetFunc();
                // Type changes are ignored unless peat is selected, so a non-peat experiment keeps
                // its stored type untouched.
                if (experiment == null
                    || experiment.PeatType == value
                    || this.OrganicSubstance != IrOrganicSubstance.Peat)
                {
                    return;
                }

                /* Обновляем свойство только если оно действительно начинает отличаться,
                 * в противном случае, если при проверке установленного значения на отличие было
                 * просто возвращено значение, то никаких нотификаций не отсылалось - привязки
                 * обновлялись от начального значения, отсылаемого при формировании биндингов.
                 * Это приводило к тому, что обновления обратно в модель не происходило.
                 */

                this.CopyObjStateBeforeEdit();
                experiment.PeatType = value;
                // The subtype notification is raised too, since the list of valid subtypes changes
                // with the type.
                this._parentProbeVm.RaiseIrPeatTypeChanged();
                this._parentProbeVm.RaiseIrPeatSubtypeChanged();

                if (IrExperimentChanged != null)
                {
                    IrExperimentChanged();
                }

                if (!this._parentProbeVm.GroupEditMode)
                {
                    ModifyExperiment();
                    ModifyExpResults();
                }                

                this.RaisePropertyChanged(() => this.PeatType);
                this.RaisePropertyChanged(() => this.PeatSubtypes);
                this.RaisePropertyChanged(() => this.PeatSubtype);
                // Result is re-announced because the peat classification takes part in the
                // displayed result.
                this.RaisePropertyChanged(() => this.Result);
            }
        }

        /// <summary>
        /// Подтип торфа
        /// </summary>
        public IrPeatSubtype PeatSubtype
        {
            get
            {
                var experiment = GetFunc();
                if (experiment != null)
                {
                    return experiment.PeatSubtype;
                }
                return default(IrPeatSubtype);
            }
            set
            {
                var experiment = GetFunc();
                // As with the type, the subtype can only change while peat is the selected
                // substance.
                if (experiment == null || experiment.PeatSubtype == value || this.OrganicSubstance != IrOrganicSubstance.Peat)
                {
                    return;
                }

                /* Обновляем свойство только если оно действительно начинает отличаться,
                 * в противном случае, если при проверке установленного значения на отличие было
                 * просто возвращено значение, то никаких нотификаций не отсылалось - привязки
                 * обновлялись от начального значения, отсылаемого при формировании биндингов.
                 * Это приводило к тому, что обновления обратно в модель не происходило.
                 */

                this.CopyObjStateBeforeEdit();
                experiment.PeatSubtype = value;
                this._parentProbeVm.RaiseIrPeatSubtypeChanged();

                if (IrExperimentChanged != null)
                {
                    IrExperimentChanged();
                }

                if (!this._parentProbeVm.GroupEditMode)
                {
                    ModifyExperiment();
                    ModifyExpResults();
                }                

                this.RaisePropertyChanged(() => this.PeatSubtype);
                this.RaisePropertyChanged(() => this.Result);
            }
        }

        /// <summary>
        /// Добавляет в коллекцию параллельных испытаний новый элемент.
        /// </summary>
        protected override void AddParallel_Execute()
        {
            // One undo copy covers the added row and the default classification below.
            this.CopyObjStateBeforeEdit();
            var parallel = this.ParallelCollection.AddParallel();
            // After a row is added the classification is reset to upland pine-cotton-grass; the
            // setters skip this when peat is not selected.
            this.PeatType = IrPeatType.UplandPeat;
            this.PeatSubtype = IrPeatSubtype.PineCottonUpland;
            parallel.UpdateGeneralResult();
            this.ModifyExperiment();
        }

        /// <summary>
        /// Предпринимает действия, необходимые после добавления
        /// эксперимента в модель
        /// </summary>
        protected override void OnAddExperiment()
        {
            base.OnAddExperiment();
            if (GetFunc() == null)
            {
                return;
            }

            // This sequence steps through every type and a subtype valid for it and ends on upland
            // pine-cotton-grass. Each setter returns early on an unchanged value, so these steps
            // raise notifications only when the model value actually differs. The type and subtype
            // setters return early unless peat is selected, and after line 470 the substance is
            // Other, so lines 471-476 are skipped.
            this.OrganicSubstance = IrOrganicSubstance.OrganicMaterial;
            this.PeatType = IrPeatType.TransitionalPeat;
            this.PeatSubtype = IrPeatSubtype.AllTypesTransitional;
            this.PeatType = IrPeatType.LowlandPeat;
            this.PeatSubtype = IrPeatSubtype.OtherTypeLowland;
            this.PeatType = IrPeatType.UplandPeat;
            this.PeatSubtype = IrPeatSubtype.PineCottonUpland;
        }

        /// <summary>
        /// Обновляет привязки и свойства элемента управления.
        /// </summary>
        public override void UpdateBindings()
        {
            base.UpdateBindings();
            var experiment = GetFunc();
            if (experiment == null)
            {
                return;
            }

            // The parallels are rebuilt from the model first, so the average below reads the
            // current rows.
            this.ParallelCollection.RefreshParallel(experiment.ParallelCollection);
            UpdateProperties();
            // Subtypes come before the selected subtype so the combo box already holds the
            // matching list when the selection is re-read.
            this.RaisePropertyChanged(() => this.PeatSubtypes); //Для Combobox-ов
            this.RaisePropertyChanged(() => this.PeatTypes); //Для Combobox-ов
            this.RaisePropertyChanged(() => this.PeatSubtype);
            this.RaisePropertyChanged(() => this.PeatType);
            this.RaisePropertyChanged(() => this.OrganicSubstance);

            // The result is recomputed only in automatic mode; a manually entered result stays.
            if (this.IsManual)
            {
                return;
            }

            this.ParallelCollection.ParentViewModel.Result =
                this.ParallelCollection.CollectionModel.Average();
        }

        private Tuple<string, IrOrganicSubstance>[] _materialList;

        private Tuple<string, IrPeatType>[] _peatTypeList;

        private Tuple<string, IrPeatSubtype>[] _peatSubtypeUplandList;

        private Tuple<string, IrPeatSubtype>[] _peatSubtypeTraditionalList;

        private Tuple<string, IrPeatSubtype>[] _peatSubtypeLowlandList;

        /// <summary>
        /// Сохраняет резервную копию данных и уведомляет о необходимости отследить изменения.
        /// (переписывается из-за особенности того, что для эксперимента данная копия сохраняется в группе)
        /// </summary>
        private void ModifyExpResults()
        {
            // The result notification goes to the probe parameters, not just to this experiment.
            this._resultChanged(this._param);
        }
    }
}
