/*
 * View model for one water probe. It exposes the probe's depth and finds, through the parent hole,
 * the water horizon whose layer contains that depth. It also holds the chemistry experiment view
 * model and reads or toggles the probe's exclusion from that horizon's normative processing.
 * Changes to depth or parent hole notify the hole's geological and water layers and refilter both
 * this probe's collection and the all-probes collection. WaterHorizonVm is recomputed on every
 * read, so invalidating it only raises PropertyChanged. Experiment edits record an undo entry
 * inside a GeoApi transaction and then raise ProbeModified.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Helpers.Rules;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Experiments;
using Geolog.ViewModels.Experiments.Chemistry;
using Geolog.ViewModels.Helpers;
using Geolog.ViewModels.Holes;
using Geolog.ViewModels.Holes.Layers;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.WaterHorizons;

using GeologVersion4Convertor;

using Sybedor.Experiments;
using Sybedor.Experiments.Chemistry;
using Sybedor.Probes;

using Options.Other;

using JetBrains.Annotations;

using Microsoft.WindowsAPICodePack.Dialogs;

using GalaSoft.MvvmLight.Messaging;

using Common.Data;
using Common.Utils;


namespace Geolog.ViewModels.Probes
{
    public sealed class WaterProbeVM : BaseProbeVM<WaterProbe>
    {

        /// <summary>
        /// Вложенный класс <see cref="PropertyNames"/> предоставляет имена свойств,
        /// к которым можно привязать элементы пользовательского интерфейса из XAML.
        /// </summary>
        internal static class PropertyNames
        {
            /// <summary>
            /// Property names come from lambdas instead of literals, so a renamed property keeps
            /// the strings used for notifications and sorting correct.
            /// </summary>
            static PropertyNames()
            {
                WaterHorizonVM = CommonHelpers.GetTypePropertyName<WaterProbeVM>(i => i.WaterHorizonVm);
                Name = CommonHelpers.GetTypePropertyName<WaterProbeVM>(i => i.Name);
                Depth = CommonHelpers.GetTypePropertyName<WaterProbeVM>(i => i.Depth);
                IsWholeProbeExcluded = CommonHelpers.GetTypePropertyName<WaterProbeVM>(i => i.IsWholeProbeExcluded);
                ExcludedParamsInfo = CommonHelpers.GetTypePropertyName<WaterProbeVM>(i => i.ExcludedParamsInfo);
            }

            public static string WaterHorizonVM { get; private set; }
            public static string Depth { get; private set; }
            public static string Name { get; private set; }
            public static string IsWholeProbeExcluded { get; private set; }
            public static string ExcludedParamsInfo { get; private set; }
        }

        private ExcludedWaterParamsUIAdapter _excludedParamsInfo;
        /// <summary>
        /// Backs the ProbeModified event and is invoked from ModifyViewModelOnly after the base
        /// update.
        /// </summary>
        private readonly WeakEventImplAction _probeModified;

        public WaterProbeVM(WaterProbe probe, ICollectionViewModel collectionVm)
            : base(probe, collectionVm)
        {
            _probeModified = new WeakEventImplAction();

            // The experiment view model reads and writes Probe.ChemistryWaterExperiment through
            // these delegates. Restores go to RestoreExperiment, and edits go to
            // ModifyProbeVMOnly.
            ChemWaterExpProps = new ChemWaterExpVm(
                () => Probe.ChemistryWaterExperiment,
                exp => Probe.ChemistryWaterExperiment = exp,
                RestoreExperiment,
                ModifyProbeVMOnly);

            // Registers this instance with the default messenger so it hears about every removed
            // water horizon.
            Messenger.Default.Register<WaterHorizonRemovedMessage>(this, Wh_OnRemoved);
        }

        private void ModifyProbeVMOnly(IExpUndoProps expInfo)
        {
            // The using declaration keeps the transaction open until the method ends, so the undo
            // entry and the view-model update both happen inside it.
            using var transact = GeoApiTransactManager.Instance.BeginTransaction();

            VMLocator.ModelStatic.ProjectData.WaterExpGeoApiEvents.CreateExpUndo(expInfo);

            ModifyViewModelOnly();
        }

        private void Wh_OnRemoved(WaterHorizonRemovedMessage msg)
        {
            // The handler reacts when the probe has no horizon or when the removed Guid equals its
            // horizon's Guid. For example, a probe in horizon G1 ignores a message for G2, while a
            // probe with no horizon refreshes on any removal.
            if (WaterHorizonVm is not null && msg.ItemGuid != WaterHorizonVm.Guid)
                return;

            InvalidateCachedWaterHorizonVM(true);
        }

        #region ICommandGenerator Members

        public override string InterfaceDepth
        {
            // InvariantCulture keeps the decimal point fixed, so 2.5 becomes "2.5" on every
            // locale.
            get { return Depth.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Глубина окончания отбора пробы в метрах. Для пробы воды совпадает с <see cref="Depth"/>.
        /// </summary>
        public override double DepthTo => Depth;

        #endregion

        #region IProbe Members

        public override ProbeTypes ProbeType
        {
            get { return ProbeTypes.Water; }
        }

        /// <summary>
        /// Глубина в метрах.
        /// </summary>
        public double Depth
        {
            get { return Probe.Depth; }
            set
            {
                // Values that MathUtils.Equals treats as equal within 1e-7 count as no change. In
                // that case there is no undo entry and no notification.
                if (MathUtils.Equals(Probe.Depth, value, 1e-7))
                    return;

                // The old value is kept for the undo record passed to Modify.
                var oldVal = Probe.Depth;

                Probe.Depth = value;

                // A new depth can put the probe in a different water layer, so the horizon is
                // re-read and the collection filters are refreshed.
                InvalidateCachedWaterHorizonVM(true);
                OnWarningPropertyChanged(true);

                Modify(PropertyNames.Depth, oldVal, value);

                // The hole is null when the probe is not attached to one, and then only the probe
                // itself is updated.
                if (GeoHoleVM is not null)
                {
                    GeoHoleVM.GeoLayers.NotifyChildWaterProbesPropertyChange();
                    GeoHoleVM.WaterLayers.NotifyProbeListChange();
                }
            }
        }

        /// <summary>
        /// Гидрогеологический горизонт, в слой которого попадает глубина отбора пробы.
        /// </summary>
        public WaterHorizonVM WaterHorizonVm
        {
            get
            {
                if (GeoHoleVM is null)
                    return null;

                // The result is null when there is no hole, no water layer at that depth, or a
                // layer without a horizon.
                var waterLayer = GeoHoleVM.WaterLayers.GetLayerOnDepth(Probe.Depth);

                return waterLayer?.WaterHorizon;
            }
        }

        public ChemWaterExpVm ChemWaterExpProps { get; private set; }

        #endregion

        protected override List<BaseRule> CreateRules()
        {
            var ret = base.CreateRules();

            // Depth must be greater than zero to pass validation.
            ret.Add(new DoubleGreaterThanZero(PropertyNames.Depth, "Глубина отбора пробы", () => Depth));

            return ret;
        }

        public override ChemistryResult.Units ChemUnits
        {
            // Set-only: the units are passed straight to the chemistry experiment view model.
            set => ChemWaterExpProps.UsedUnits = value;
        }
        
        protected override void OnParentHoleChanged(HoleVM oldVM, HoleVM newVM, bool notifyCollectionAboutChange)
        {
            // The old and new holes are both notified so each one refreshes its probe lists.
            if (oldVM is not null)
            {
                oldVM.GeoLayers.NotifyChildWaterProbesPropertyChange();
                oldVM.WaterLayers.NotifyProbeListChange();
            }

            if (newVM is not null)
            {
                newVM.GeoLayers.NotifyChildWaterProbesPropertyChange();
                newVM.WaterLayers.NotifyProbeListChange();
            }

            InvalidateCachedWaterHorizonVM(notifyCollectionAboutChange);
        }

        /// <summary>
        /// A horizon named A1 gives "ВГ: A1". The result is null when there is no horizon or its
        /// name is empty.
        /// </summary>
        protected override string HorizontName =>
            WaterHorizonVm is null || String.IsNullOrEmpty(WaterHorizonVm.Name)
                ? null
                : $"ВГ: {WaterHorizonVm.Name}";

        #region Перечень проб, участвующих в нормативной обработке

        /// <summary>
        /// Переключает флаг условия, при котором текущий объект отбора пробы
        /// будет считаться исключённым
        /// </summary>
        public void ToggleExcludeValue(WaterProbeParams param)
        {
            // Exclusion state is stored on the horizon, so a probe without one has nowhere to keep
            // it.
            if (WaterHorizonVm is null) return;

            // The horizon keys the flag by this probe's Guid. After a depth change moves the
            // probe, reads consult the new horizon's data.
            WaterHorizonVm.ToggleExcludeParam(Guid, param);
            
            RaisePropertyChanged(()=>ExcludedParamsInfo);
        }

        public void ToggleExcludeProbe()
        {
            if (WaterHorizonVm is null) return;

            WaterHorizonVm.ToggleExcludeProbe(Guid);
            

            // Only IsWholeProbeExcluded is raised here. The per-parameter adapter is refreshed by
            // RaiseExcludeInfoChanged.
            RaisePropertyChanged(() => IsWholeProbeExcluded);
        }
        
        public bool GetParamExcludeState(WaterProbeParams param) =>
            WaterHorizonVm is not null && WaterHorizonVm.DataObject.ExcludedProbeParamsColl.GetParamState(Guid, param);

        #endregion


        [UsedImplicitly]
        public ExcludedWaterParamsUIAdapter ExcludedParamsInfo  
        {
            // The adapter is created on first read and then reused.
            get { return _excludedParamsInfo ?? (_excludedParamsInfo = new ExcludedWaterParamsUIAdapter(this)); }
        }

        [UsedImplicitly]
        public override bool IsWholeProbeExcluded
        {
            get
            {
                return WaterHorizonVm is not null && WaterHorizonVm.DataObject.ExcludedProbeParamsColl.GetProbeState(Guid);
            }
        }

        public override void RaiseExcludeInfoChanged()
        {
            base.RaiseExcludeInfoChanged();

            // Adds a refresh of the per-parameter adapter to whatever the base raises.
            RaisePropertyChanged(() => ExcludedParamsInfo);
        }

        internal event Action ProbeModified
        {
            add { _probeModified.AddSubscriber(value); }
            remove { _probeModified.RemoveSubscriber(value); }
        }

        protected override void ModifyViewModelOnly()
        {
            base.ModifyViewModelOnly();

            _probeModified.Invoke();
        }

        /// <summary>
        /// Assumes the owning collection is a WaterProbeCollectionVM; any other type makes the cast
        /// throw InvalidCastException.
        /// </summary>
        public void RefreshCollectionFilters()
        {
            ((WaterProbeCollectionVM)CollectionViewModel).RefreshFilters(this);
        }

        public void UpdateYearlyAverageTemperatureDependencies()
        {
            // Probes with no chemistry experiment have nothing that depends on the temperature.
            if (ChemWaterExpProps.IsNotExist)
                return;

            ChemWaterExpProps.UpdateYearlyAverageTemperatureDependencies();
        }

        private void InvalidateCachedWaterHorizonVM(bool notifyCollectionAboutChange = true)
        {
            // No horizon value is cached. Raising the notification makes bindings read the getter
            // again.
            RaisePropertyChanged(PropertyNames.WaterHorizonVM);

            if (notifyCollectionAboutChange)
                ((WaterProbeCollectionVM) CollectionViewModel).RefreshFilters(this);
        }

        /// <summary>
        /// Entry point for water-layer changes, which always refreshes the collection filters.
        /// </summary>
        public void WaterLayers_OnChanged()
        {
            InvalidateCachedWaterHorizonVM(true);
        }

        public IExpUndoRedoFuncs FindExistingExpProperty(ExpUndoProps undoInfo)
        {
            // Matches by both Type and Guid, the same way the collection's DeleteExp and EditExp
            // expect.
            return ExpProperties.FirstOrDefault(item => ((IExpUndoProps)item).Type == undoInfo.Type && ((IExpUndoProps)item).Guid == undoInfo.Guid);
        }

        public IExpUndoRedoFuncs FindDeletedExpProperty(ExpUndoProps undoInfo)
        {
            // Matches by Type only, because a deleted experiment is looked up for restore.
            return ExpProperties.FirstOrDefault(item => ((IExpUndoProps)item).Type == undoInfo.Type);
        }

        private IEnumerable<IExpUndoRedoFuncs> ExpProperties
        {
            get
            {
                // Yields the single chemistry property, so both lookups search a sequence of one
                // item.
                yield return ChemWaterExpProps;
            }
        }
    }
}
