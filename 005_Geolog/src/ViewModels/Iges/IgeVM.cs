/*
 * Wraps one Ige data object for WPF binding. Each setter skips the write when the value is
 * unchanged, stores the new value, records it through Modify, usually with the old and new values,
 * and raises change notifications for the properties that depend on it. Classification and other
 * choices can also come from modal dialogs sent through the MvvmLight Messenger; their callbacks
 * write back through the same setters. The child calculation view models are built lazily on first
 * access, and the statistics one feeds its recalculation event back into RecalcClassification.
 * Probes of this element are shown through a filtered view over the project's probe collection,
 * and per-probe exclusions are toggled here and pruned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Media;
using Common.Data;
using Common.EnumExtensions;
using Common.Utils;
using CommonModel;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.Classificator;
using Geolog.ViewModels.Codificator;
using Geolog.ViewModels.Helpers;
using Geolog.ViewModels.Helpers.WarningsChecking;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.OptionsVm;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Geolog.ViewModels.StatZnd.Modules;
using Geolog.ViewModels.Stamp;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.Experiments.Chemistry;
using Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Soil;
using Geolog.ViewModels.Holes;
using Geolog.ViewModels.Holes.Layers;
using Geolog.ViewModels.Probes;
using Sybedor.Iges;
using static Sybedor.Iges.FrostyHeaving;
using Sybedor.Calculates.SoilClassification;
using Sybedor.Soils;
using Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness;
using EnumUtils = Common.EnumExtensions.EnumUtils;
using Geolog.ViewModels.DynZnd;
using Geolog.ViewModels.Impeller;
using Sybedor.Impeller;
using Convert = System.Convert;

namespace Geolog.ViewModels.Iges
{
    /// <summary>
    /// Exposes the Ige held in DataObject (from the base item view model) and acts as the
    /// soil-aggressiveness calculation holder through AggrByGost and AggrBySp.
    /// </summary>
    public sealed class IgeVM : Geolog.ViewModels.BaseCode.BaseItemVM<Ige>, ISoilAggrCalcHolderVm, INamedObject
    {
        #region Fields

        /// <summary>
        /// Backing field for IgeStatisticsVM. Always read it through that property, because the
        /// property also subscribes OnRecalculateQueued when it creates the object.
        /// </summary>
        private IgeStatisticsVM _igeStatisticsVM;
        private ModuleCalcVM _modulesVM;
        private ImpellerCalcVM _impellerCalcVM;
        private DynZndSandsCalcsVM _dynZndCalcsVM;
        private StampCalcsVM _stampCalcsVM;
        private FrostyHeavingVM _frostyHeavingVM;
        private SeasonalFreezingThawingVM _seasonalFreezingThawingVM;
        /// <summary>
        /// Filtered probe view, null until IgeProbes is first read. UpdateProbeList does nothing
        /// while it is null, and UnsubscribeEvents detaches it and sets it back to null.
        /// </summary>
        private ExtendedListCollectionView<SoilProbeVM> _igeProbes;
        private IgeStatisticalInfo _igeStatInfo;

        /// <summary>
        /// Read from the global options on every access. It is handed to the data object's
        /// normatives both in the constructor and in OnDataObjectChanged, so a replaced DataObject
        /// also gets the options.
        /// </summary>
        private static ISafetyRatioCalcOptions SafetyRatioParamsOptions
        {
            get { return VMLocator.GlobalStatic.Options.App.SafetyRatioOptionsVm; }
        }

        #endregion
        
        internal IgeVM(Ige ige, IgeCollectionVM collectionVm)
            : base(ige, collectionVm)
        {
            // The false argument is MvvmLight's keepTargetAlive flag, so these commands do not
            // keep this view model alive by themselves.
            SelectSoilClassificationCommand = new RelayCommand<object>(ShowClassificatorDialog, false);
            SelectSpSoilClassificationCommand = new RelayCommand<object>(ShowSpClassificatorDialog, false);
            SelectFromCodificatorCommand = new RelayCommand<object>(SelectFromCodificator, false);
            SelectGeoIndexCommand = new RelayCommand<object>(ShowGeoIndexDialog, false);
            SelectNumberGesnCommand = new RelayCommand<object>(ShowNumberGesnDialog, false); 
            ChangeGeoLayersDescriptionCommand = new RelayCommand(ChangeGeoLayersDescription, false);
            // Both aggressiveness view models get a lambda rather than the object. Each call
            // evaluates DataObject at that moment, so they follow a replaced data object.
            AggrByGost = new AggrByGostVm(() => DataObject);
            AggrBySp = new AggrBySpVm(() => DataObject);
            DataObject.Normatives.SafetyRatioParamsOptions = SafetyRatioParamsOptions;
            // When the helper reports a change, the has-warnings state is raised and the warning
            // property notification is sent with false.
            WarningHelper = new IgeWarningsHelper(
                () =>
                    {
                        RaiseHasWarningsChanged();
                        OnWarningPropertyChanged(false);
                    }, this);
        }


        /// <summary>
        /// Used by both LegendId setters after they store a new value.
        /// </summary>
        void CheckWarnings()
        {
            WarningHelper.CheckWarnings();
        }

        /// <summary>
        /// Handles ModuleCalcVM.ExcludeChanged. It is subscribed when ModulesVM or
        /// InitStatViewModelsForReport creates the modules view model and removed in
        /// UnsubscribeEvents. It only marks the item modified, with no property name.
        /// </summary>
        void ModulesVMOnExcludeChanged()
        {
            Modify();
        }

        #region CalcClassificationCommand

        public RelayCommand<object> SelectSoilClassificationCommand { get; private set; }
        public RelayCommand<object> SelectSpSoilClassificationCommand { get; private set; }
        public RelayCommand<object> SelectFromCodificatorCommand { get; private set; }

        /// <summary>
        /// Opens the classification dialog seeded with the current Classification. The overload of
        /// ClassificatorDialogCallback that runs is chosen by the dialog type in the message.
        /// </summary>
        private void ShowClassificatorDialog(object invocator)
        {
            var msg = new ModalDialogMessage<ClassificatorDialogViewModel>(
                new ClassificatorDialogViewModel(DataObject.Classification), ClassificatorDialogCallback,
                invocator);
            Messenger.Default.Send(msg);
        }

        /// <summary>
        /// Same as ShowClassificatorDialog, but for SpClassification and the Sp dialog.
        /// </summary>
        private void ShowSpClassificatorDialog(object invocator)
        {
            var msg = new ModalDialogMessage<SpClassificatorDlgVM>(
                new SpClassificatorDlgVM(DataObject.SpClassification), ClassificatorDialogCallback, invocator);
            Messenger.Default.Send(msg);
        }

        /// <summary>
        /// On confirm, the dialog result is serialized to XML and assigned to
        /// GeoApiSpClassification. Dialog edits therefore take the same path as direct XML edits:
        /// manual flag, modification record and recalculation. Cancelling changes nothing.
        /// </summary>
        private void ClassificatorDialogCallback(bool confirmed, SpClassificatorDlgVM dialogVm)
        {
            if (!confirmed) return;
            GeoApiSpClassification = SoilClassificationXmlSerializer.SerializeToXml(dialogVm.SoilClassificationObj);
        }

        /// <summary>
        /// Classification counterpart of the Sp callback above.
        /// </summary>
        private void ClassificatorDialogCallback(bool confirmed, ClassificatorDialogViewModel dialogVm)
        {
            if (!confirmed) return;
            GeoApiClassification = SoilClassificationXmlSerializer.SerializeToXml(dialogVm.SoilClassificationObj);
        }

        /// <summary>
        /// Classification exchanged as XML. The getter serializes anew on each read. The setter has
        /// no equality check, so assigning the same XML still records a modification and
        /// recalculates.
        /// </summary>
        public string GeoApiClassification
        {
            get
            {
                return SoilClassificationXmlSerializer.SerializeToXml(DataObject.Classification);
            }
            set
            {
                var oldValue = SoilClassificationXmlSerializer.SerializeToXml(DataObject.Classification);
                // The flag is written straight to the data object, not through
                // IsClassificationManual, so no separate modification is recorded and no extra
                // recalculation runs for it.
                DataObject.ManualClassification = true;
                DataObject.Classification = SoilClassificationXmlSerializer.DeSerializeFromXml(value);
                // The old and new values are recorded as XML strings, not as classification
                // objects.
                Modify(() => GeoApiClassification, oldValue, value);
                RecalcClassification();

            }
        }

        /// <summary>
        /// Sp counterpart of GeoApiClassification, with the same rules: no equality check, manual
        /// flag set directly, XML values recorded, then RecalcSpClassification.
        /// </summary>
        public string GeoApiSpClassification
        {
            get
            {
                return SoilClassificationXmlSerializer.SerializeToXml(DataObject.SpClassification);
            }
            set
            {
                var oldValue = SoilClassificationXmlSerializer.SerializeToXml(DataObject.SpClassification);
                DataObject.ManualSpClassification = true;
                DataObject.SpClassification = SoilClassificationXmlSerializer.DeSerializeSpFromXml(value);
                Modify(() => GeoApiSpClassification, oldValue, value);
                RecalcSpClassification();

            }
        }

        /// <summary>
        /// Every peat getter first runs InitStatViewModelsForReport, so reading it creates any
        /// missing modules, dynamic-sounding, impeller and stamp view models before the impeller
        /// normatives are read. All four use the average value.
        /// </summary>
        public string PeatTypeStr
        {
            get
            {
                InitStatViewModelsForReport();
                return DataObject.ImpellerNormatives.GetPeatType(NormParam.Average).Description();
            }
        }
        public Tuple<int, string, string> PeatType
        {
            // Same lookup as PeatTypeStr, returned as the tuple instead of its description.
            get { InitStatViewModelsForReport(); return DataObject.ImpellerNormatives.GetPeatType(NormParam.Average); }
        }

        public Tuple<int, string, string> PeatType1
        {
            // GetPeatType1 counterpart of PeatType, also at the average.
            get { InitStatViewModelsForReport();  return DataObject.ImpellerNormatives.GetPeatType1(NormParam.Average); }
        }

        public string PeatType1Str
        {
            get
            {
                InitStatViewModelsForReport();
                return DataObject.ImpellerNormatives.GetPeatType1(NormParam.Average).Description();
            }
        }

        /// <summary>
        /// Bound command that copies IgeDescription into every geological layer of this element.
        /// </summary>
        public RelayCommand ChangeGeoLayersDescriptionCommand { get; private set; }

        /// <summary>
        /// Asks a yes/no question built from Name. Only on yes, it walks every layer of every hole
        /// in the project and overwrites Description on those whose Layer.Ige equals this Guid.
        /// Layers of other elements are left alone.
        /// </summary>
        private void ChangeGeoLayersDescription()
        {
            if(MsgSender.Question(string.Format(Geolog.Properties.Resources.ChangeGeoLayersDescriptio, Name), null))
            {
                foreach (
                    var layerVm in
                        VMLocator
                            .ModelStatic
                            .ProjectData
                            .HoleCollectionVM.ViewModelCollection.SelectMany(hole => hole.GeoLayers.LayersCollection)
                            .Where(layer => layer.Layer.Ige == Guid)
                    )
                {
                    layerVm.Description = IgeDescription;

                }
            }
        }

        /// <summary>
        /// Asks the data object to recalculate the Sp classification, then notifies bindings, the
        /// owning collection (cast to IgeCollectionVM) and the GeoApi listeners, in that order.
        /// </summary>
        public void RecalcSpClassification()
        {
            DataObject.QueryRecalcSpClassification();
            RaisePropertyChanged(() => SpClassificationString);
            ((IgeCollectionVM)CollectionViewModel).RaiseSpClassificationChanged(this);
            NotifyPropChangedGeoApi(() => SpClassificationString);
        }
        /// <summary>
        /// After the data object recalculates, every value shown next to the classification is
        /// raised and the collection is told. Then the modules, frosty-heaving and
        /// seasonal-freezing view models are updated. Reaching them through their properties
        /// creates any that do not exist yet.
        /// </summary>
        public void RecalcClassification()
        {
            DataObject.QueryRecalcClassification();
            RaisePropertyChanged(() => ClassificationString);
            RaisePropertyChanged(()=>WetMk);
            RaisePropertyChanged(()=>DryMk);
            RaisePropertyChanged(()=>CalcR0);
            RaisePropertyChanged(()=>CalcPressureR);
            RaisePropertyChanged(() => ConditionalR0);
            ((IgeCollectionVM)CollectionViewModel).RaiseClassificationChanged(this);
            ModulesVM.RequestIgeResults();
            FrostyHeavingVM.UpdateParameters();
            SeasonalFreezingThawingVM.UpdateParameters();
            NotifyPropChangedGeoApi(() => ClassificationString);
        }

        /// <summary>
        /// Opens the codificator selection dialog for this element and handles the result in
        /// CodificatorSelectionCallback.
        /// </summary>
        private void SelectFromCodificator(object invocator)
        {
            var msg = new ModalDialogMessage<CodificatorIgeSelectionVM>(
                new CodificatorIgeSelectionVM(this), CodificatorSelectionCallback, invocator);
            Messenger.Default.Send(msg);
        }

        /// <summary>
        /// Returns early on cancel, a null dialog or no selection. Picking the same name as the
        /// current one also does nothing.
        /// </summary>
        private void CodificatorSelectionCallback(bool confirmed, CodificatorIgeSelectionVM dialogVM)
        {
            if (confirmed == false || dialogVM == null || dialogVM.SelectedItem == null)
                return;
            var name = dialogVM.SelectedItem.CodificatorIgeSource.Name;
            if (Name != name)
            {
                // Renaming changes the classification input, so classification is recalculated and
                // the geo age and genetic index texts are raised again.
                Name = name;
                RecalcClassification();
                RaisePropertyChanged(()=>GeoAgeString);
                RaisePropertyChanged(()=>GeneticIndexesString);
                RaisePropertyChanged(()=>GeoAgeRtf);
                RaisePropertyChanged(()=> GeneticIndexRtf);
            }
        }

        #endregion

        public RelayCommand<object> SelectGeoIndexCommand { get; private set; }

        /// <summary>
        /// The dialog starts from the current GeoAge and GeneticIndex objects.
        /// </summary>
        private void ShowGeoIndexDialog(object invocator)
        {
            var vm = new GeoIndexDialogViewModel(DataObject.GeoAge, DataObject.GeneticIndex);
            var msg = new ModalDialogMessage<GeoIndexDialogViewModel>(vm, GeoIndexDialogCallback, invocator);
            Messenger.Default.Send(msg);
        }

        private void GeoIndexDialogCallback(bool confirmed, GeoIndexDialogViewModel dialogVm)
        {
            // The transaction is opened even when the dialog is cancelled. In that case nothing
            // runs inside it. On confirm it groups both assignments and the recalculation.
            using (GeoApiTransactManager.Instance.BeginTransaction())
            {
                if (confirmed)
                {
                    GeoAge = dialogVm.GeoAge;
                    GeneticIndex = dialogVm.GeneticIndex;
                    RecalcClassification();
                }
            }
        }

        #region NumberGesnCommand

        public RelayCommand<object> SelectNumberGesnCommand { get; private set; }

        private void ShowNumberGesnDialog(object invocator)
        {
            // Average Coh is scaled by 1000 and rounded to an int. For example, 0.0234 gives 23.4
            // and becomes 23.
            var pf =
                Convert.ToInt32(DataObject.Normatives[SoilProbeParams.Coh][NormParam.Average]*1000);
            // A zero result, such as an average below 0.0005, is passed to the dialog as null
            // instead of "0".
            var pfs = (pf == 0) ? null : pf.ToString();
            var vm = new NumberGesnDialogViewModel(ClassificationString, pfs)
            {
                NumberGesn = NumberGesn
            };
            var msg = new ModalDialogMessage<NumberGesnDialogViewModel>(
                vm, NumberGesnDialogCallback, invocator);
            Messenger.Default.Send(msg);
        }

        /// <summary>
        /// Since &amp;&amp; binds tighter than ||, this reads (confirmed &amp;&amp; current is
        /// null) || (confirmed &amp;&amp; current differs). On cancel both halves are false, and
        /// Equals is never called on a null NumberGesn.
        /// </summary>
        private void NumberGesnDialogCallback(bool confirmed, NumberGesnDialogViewModel dialogVm)
        {
            if (confirmed && DataObject.NumberGesn == null ||
                confirmed && !DataObject.NumberGesn.Equals(dialogVm.NumberGesn))
            {
                NumberGesn = dialogVm.NumberGesn;
                // Called after the property is set, so the dialog refreshes its bindings against
                // the stored value.
                dialogVm.UpdateNumberGesnBindings();
            }
        }

        #endregion

        /// <summary>
        /// Looked up from the project data on every access, never cached.
        /// </summary>
        private static SoilProbeCollectionVM SoilProbeCollectionVM
        {
            get { return VMLocator.ModelStatic.ProjectData.SoilProbeCollectionVM; }
        }

        /// <summary>
        /// The filtered view is built on first read. It wraps the whole project probe collection,
        /// and IgeProbeFilter keeps only this element's probes.
        /// </summary>
        public IEnumerable<SoilProbeVM> IgeProbes
        {
            get
            {
                return _igeProbes ??
                       (_igeProbes = new ExtendedListCollectionView<SoilProbeVM>(SoilProbeCollectionVM.ViewModelCollection)
                       {
                           Filter = IgeProbeFilter
                       });
            }
        }

        /// <summary>
        /// Besides the base cleanup, this detaches the probe view and removes both event handlers
        /// before cleaning the child view models. Reaching them through their properties creates
        /// any that were never built, only to clean them up.
        /// </summary>
        public override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();
            if (_igeProbes != null)
            {
                _igeProbes.DetachFromSourceCollection();
                _igeProbes = null;
            }
            IgeStatisticsVM.RecalculateQueued -= OnRecalculateQueued;
            ModulesVM.ExcludeChanged -= ModulesVMOnExcludeChanged;
            IgeStatInfo.UnsubscribeEvents();
            IgeStatisticsVM.CleanUp();
            StampCalcsVM.CleanUp();
            ModulesVM.CleanUp();
            DynZndSandsCalcsVM.CleanUp();
            ImpellerCalcVM.CleanUp();
        }

        /// <summary>
        /// Items that are not SoilProbeVM, and probes with no element assigned, are rejected.
        /// Otherwise the match is by Guid, not by reference.
        /// </summary>
        private bool IgeProbeFilter(object item)
        {
            var p = item as SoilProbeVM;
            if (p == null)
                return false;
            if (p.IgeVM == null)
                return false;
            return p.IgeVM.Guid == Guid;
        }

        /// <summary>
        /// Created once on first access, and OnRecalculateQueued is subscribed at that moment only,
        /// so it is never attached twice.
        /// </summary>
        public IgeStatisticsVM IgeStatisticsVM
        {
            get
            {
                if (_igeStatisticsVM == null)
                {
                    _igeStatisticsVM = new IgeStatisticsVM(this);
                    _igeStatisticsVM.RecalculateQueued += OnRecalculateQueued;
                }
                return _igeStatisticsVM;
            }
        }

        /// <summary>
        /// Built lazily. Its events are removed in UnsubscribeEvents, and OnDataObjectChanged asks
        /// it to update.
        /// </summary>
        public IgeStatisticalInfo IgeStatInfo
        {
            get { return _igeStatInfo ?? (_igeStatInfo = new IgeStatisticalInfo(this)); }
        }

        /// <summary>
        /// Uses the same null check as InitStatViewModelsForReport, so whichever path creates the
        /// modules view model, ExcludeChanged is subscribed exactly once.
        /// </summary>
        public ModuleCalcVM ModulesVM
        {
            get
            {
                if (_modulesVM == null)
                {
                    _modulesVM = new ModuleCalcVM(this);
                    _modulesVM.ExcludeChanged += ModulesVMOnExcludeChanged;
                }
                return _modulesVM;
            }
        }
        
        /// <summary>
        /// Built lazily with this element as owner. It is asked for results in OnDataObjectChanged
        /// and cleaned in UnsubscribeEvents.
        /// </summary>
        public DynZndSandsCalcsVM DynZndSandsCalcsVM
        {
            get { return _dynZndCalcsVM ?? (_dynZndCalcsVM = new DynZndSandsCalcsVM(this)); }
        }

        /// <summary>
        /// Built lazily; also created up front by InitStatViewModelsForReport for the peat getters.
        /// </summary>
        public ImpellerCalcVM ImpellerCalcVM
        {
            get { return _impellerCalcVM ?? (_impellerCalcVM = new ImpellerCalcVM(this)); }
        }

        /// <summary>
        /// Built lazily; also created up front by InitStatViewModelsForReport.
        /// </summary>
        public StampCalcsVM StampCalcsVM
        {
            get { return _stampCalcsVM ?? (_stampCalcsVM = new StampCalcsVM(this)); }
        }

        /// <summary>
        /// Built lazily; RecalcClassification calls UpdateParameters on it.
        /// </summary>
        public FrostyHeavingVM FrostyHeavingVM
        {
            get { return _frostyHeavingVM ?? (_frostyHeavingVM = new FrostyHeavingVM(this)); }
        }

        /// <summary>
        /// Built lazily; RecalcClassification calls UpdateParameters on it.
        /// </summary>
        public SeasonalFreezingThawingVM SeasonalFreezingThawingVM
        {
            get
            {
                return _seasonalFreezingThawingVM ?? (_seasonalFreezingThawingVM = new SeasonalFreezingThawingVM(this));
            }
        }

        public string GeoAgeString
        {
            get { return DataObject.GeoAge.GeoAgeString; }
        }

        /// <summary>
        /// Replaces the whole geo age object. Its RTF and plain-text forms come from that object,
        /// so both are raised too.
        /// </summary>
        public GeoAge GeoAge
        {
            get { return DataObject.GeoAge; }
            set
            {
                if (DataObject.GeoAge.Equals(value))
                    return;
                GeoAge oldValue = DataObject.GeoAge;
                DataObject.GeoAge = value;
                Modify(() => GeoAge, oldValue, DataObject.GeoAge);
                RaisePropertyChanged(()=>GeoAgeRtf);
                RaisePropertyChanged(()=>GeoAgeString);
            }
        }

        /// <summary>
        /// Changes the RTF inside the existing GeoAge object instead of replacing it. So GeoAge and
        /// GeoAgeString are raised, and the recorded old and new values are strings.
        /// </summary>
        public string GeoAgeRtf
        {
            get { return DataObject.GeoAge.GeoAgeRtf; }
            set
            {
                if (DataObject.GeoAge.GeoAgeRtf == value)
                    return;
                string oldValue = DataObject.GeoAge.GeoAgeRtf;
                DataObject.GeoAge.GeoAgeRtf = value;
                Modify(() => GeoAgeRtf, oldValue, DataObject.GeoAge.GeoAgeRtf);
                RaisePropertyChanged(() => GeoAge);
                RaisePropertyChanged(()=>GeoAgeString);
            }
        }

        /// <summary>
        /// Plain text of the genetic index RTF, falling back to GeneticIndexesString when it is
        /// empty, then the same for geo age. The two are joined with no separator, genetic index
        /// first: "a" and "Q" give "aQ". Null parts are skipped, and two nulls give an empty
        /// string.
        /// </summary>
        public string RtfPlainTextIndexGeoAge
        {
            get
            {
                var str1 = ConvertString2Rtf.RtfToPlainText(GeneticIndexRtf);
                if (string.IsNullOrEmpty(str1))
                    str1 = GeneticIndexesString;
                var str2 = ConvertString2Rtf.RtfToPlainText(GeoAgeRtf);
                if (string.IsNullOrEmpty(str2))
                    str2 = GeoAgeString;
                
                var str = string.Empty;
                if (str1 != null)
                    str += str1 ;
                if (str2 != null)
                    str += str2;
                return str;
            }
        }

        public string GeneticIndexesString
        {
            get { return DataObject.GeneticIndex.GeneticIndexesString; }
        }

        /// <summary>
        /// Replaces the whole genetic index object and raises its two derived texts.
        /// </summary>
        public GeneticIndex GeneticIndex
        {
            get { return DataObject.GeneticIndex; }
            set
            {
                if (DataObject.GeneticIndex.Equals(value))
                    return;
                GeneticIndex oldValue = DataObject.GeneticIndex;
                DataObject.GeneticIndex = value;
                Modify(() => GeneticIndex, oldValue, DataObject.GeneticIndex);
                RaisePropertyChanged(()=>GeneticIndexRtf);
                RaisePropertyChanged(()=>GeneticIndexesString);
            }
        }

        /// <summary>
        /// Changes the RTF inside the existing GeneticIndex object. GeneticIndex and its string
        /// form are raised, and the values are recorded as strings.
        /// </summary>
        public string GeneticIndexRtf
        {
            get { return DataObject.GeneticIndex.GeneticIndexRtf; }
            set
            {
                if (DataObject.GeneticIndex.GeneticIndexRtf == value)
                    return;
                string oldValue = DataObject.GeneticIndex.GeneticIndexRtf;
                DataObject.GeneticIndex.GeneticIndexRtf = value;
                Modify(() => GeneticIndexRtf, oldValue, DataObject.GeneticIndex.GeneticIndexRtf);
                RaisePropertyChanged(() => GeneticIndex);
                RaisePropertyChanged(()=>GeneticIndexesString);
            }
        }

        /// <summary>
        /// Plain string property; the old and new values are recorded.
        /// </summary>
        public string SubsoilingCategory
        {
            get { return DataObject.SubsoilingCategory; }
            set
            {
                if (DataObject.SubsoilingCategory == value)
                    return;
                string oldValue = DataObject.SubsoilingCategory;
                DataObject.SubsoilingCategory = value;
                Modify(() => SubsoilingCategory, oldValue, DataObject.SubsoilingCategory);
            }
        }

        /// <summary>
        /// Unlike most setters here, Modify gets only the property, not the old and new values.
        /// </summary>
        public string StartShifr
        {
            get { return DataObject.StartShifr; }
            set
            {
                if (DataObject.StartShifr == value)
                    return;
                DataObject.StartShifr = value;
                Modify(() => StartShifr);
            }
        }

        /// <summary>
        /// Water or ice elements show only the soil type description, or an empty string, and
        /// ignore Classification. Other elements show the classification string, prefixed by the
        /// description and " – " when a description exists. Description "X" with classification "Y"
        /// gives "X – Y".
        /// </summary>
        public string ClassificationString
        {
            get
            {
                if (IsWaterOrIceSoilType)
                {
                    if (string.IsNullOrWhiteSpace(IgeSoilTypeDescription)) return string.Empty;
                    return IgeSoilTypeDescription;
                }
                if (string.IsNullOrWhiteSpace(IgeSoilTypeDescription))
                    return DataObject.Classification == null ? string.Empty : DataObject.Classification.ClassificationString;
                return IgeSoilTypeDescription + ((DataObject.Classification == null) ? string.Empty : " – " + DataObject.Classification.ClassificationString);
            }
        }

        /// <summary>
        /// An empty string, not null, when there is no Sp classification.
        /// </summary>
        public string SpClassificationString
        {
            get { return DataObject.SpClassification == null ? string.Empty : DataObject.SpClassification.ClassificationString; }
        }

        public string IgeDescription
        {
            get { return DataObject.Description; }
            set
            {
                if (DataObject.Description == value)
                    return;
                string oldValue = DataObject.Description;
                DataObject.Description = value;
                Modify(() => IgeDescription, oldValue, DataObject.Description);
            }
        }

        /// <summary>
        /// After recording the change, a null IgeColorChangedMessage is broadcast so listeners
        /// reload colours. OnNameChanged sends the same message.
        /// </summary>
        public Color Color
        {
            get { return DataObject.Color; }
            set
            {
                if (DataObject.Color == value)
                    return;
                Color oldValue = DataObject.Color;
                DataObject.Color = value;
                Modify(() => Color, oldValue, DataObject.Color);
                Messenger.Default.Send<IgeColorChangedMessage>(null);
            }
        }

        /// <summary>
        /// Normatives are recalculated before Modify here but after it in WetMk. Both setters raise
        /// the other Mk value and IsMkManual.
        /// </summary>
        public double? DryMk
        {
            get { return DataObject.Mk; }
            set
            {
                if (MathUtils.Equals(DataObject.Mk, value))
                    return;
                double? oldValue = DataObject.Mk;
                DataObject.Mk = value;
                IgeStatisticsVM.RecalcNormatives();
                Modify(() => DryMk, oldValue, DataObject.Mk);
                RaisePropertyChanged(() => WetMk);
                RaisePropertyChanged(()=>IsMkManual);
            }
        }

        /// <summary>
        /// Mirror of DryMk for MkW, with the normatives recalculated last.
        /// </summary>
        public double? WetMk
        {
            get { return DataObject.MkW; }
            set
            {
                if (MathUtils.Equals(DataObject.MkW, value))
                    return;
                double? oldValue = DataObject.MkW;
                DataObject.MkW = value;
                Modify(() => WetMk, oldValue, DataObject.MkW);
                RaisePropertyChanged(() => DryMk);
                RaisePropertyChanged(()=>IsMkManual);
                IgeStatisticsVM.RecalcNormatives();
            }
        }

        /// <summary>
        /// Toggling the flag raises both Mk values and recalculates the normatives.
        /// </summary>
        public bool IsMkManual
        {
            get { return DataObject.IsMkManual; }
            set
            {
                if (DataObject.IsMkManual == value)
                    return;
                bool oldValue = DataObject.IsMkManual;
                DataObject.IsMkManual = value;
                Modify(() => IsMkManual, oldValue, DataObject.IsMkManual);
                RaisePropertyChanged(() => DryMk);
                RaisePropertyChanged(() => WetMk);
                IgeStatisticsVM.RecalcNormatives();
            }
        }

        /// <summary>
        /// Normatives are recalculated first. The value and its manual flag are then raised in
        /// addition to the notification from Modify.
        /// </summary>
        public double? CalcR0
        {
            get { return DataObject.CalcR0; }
            set
            {
                if (MathUtils.Equals(DataObject.CalcR0, value))
                    return;
                double? oldValue = DataObject.CalcR0;
                DataObject.CalcR0 = value;
                IgeStatisticsVM.RecalcNormatives();
                Modify(() => CalcR0, oldValue, DataObject.CalcR0);
                RaisePropertyChanged(()=>CalcR0);
                RaisePropertyChanged(()=>IsCalcR0Manual);
            }
        }


        /// <summary>
        /// Only the flag is stored; CalcR0 is raised so bindings read it again.
        /// </summary>
        public bool IsCalcR0Manual
        {
            get { return DataObject.IsCalcR0Manual; }
            set
            {
                if (DataObject.IsCalcR0Manual == value)
                    return;
                bool oldValue = DataObject.IsCalcR0Manual;
                DataObject.IsCalcR0Manual = value;
                Modify(() => IsCalcR0Manual, oldValue, DataObject.IsCalcR0Manual);
                RaisePropertyChanged(() => CalcR0);
            }
        }

        /// <summary>
        /// Same pattern as CalcR0: recalculate normatives, record the change, then raise the value
        /// and its manual flag.
        /// </summary>
        public double? CalcPressureR
        {
            get { return DataObject.CalcPressureR; }
            set
            {
                if (MathUtils.Equals(DataObject.CalcPressureR, value))
                    return;
                double? oldValue = DataObject.CalcPressureR;
                DataObject.CalcPressureR = value;
                IgeStatisticsVM.RecalcNormatives();
                Modify(() => CalcPressureR, oldValue, DataObject.CalcPressureR);

                RaisePropertyChanged(()=>CalcPressureR);
                RaisePropertyChanged(()=>IsCalcPressureRManual);
            }
        }

        /// <summary>
        /// Stores the flag and raises CalcPressureR.
        /// </summary>
        public bool IsCalcPressureRManual
        {
            get { return DataObject.IsCalcPressureRManual; }
            set
            {
                if (DataObject.IsCalcPressureRManual == value)
                    return;
                bool oldValue = DataObject.IsCalcPressureRManual;
                DataObject.IsCalcPressureRManual = value;
                Modify(() => IsCalcPressureRManual, oldValue, DataObject.IsCalcPressureRManual);
                RaisePropertyChanged(() => CalcPressureR);
            }
        }

        

        /// <summary>
        /// A fresh list of enum values and their descriptions on every read, for a picker.
        /// </summary>
        public IEnumerable<KeyValuePair<FoundationType, string>> FoundationTypes
        {
            get { return EnumUtils.GetEnumValuesAndDescriptions<FoundationType>(); }
        }

        /// <summary>
        /// CalcPressureR is raised so bindings read it again after a foundation change. This setter
        /// does not recalculate the normatives.
        /// </summary>
        public FoundationType FoundationType
        {
            get { return DataObject.FoundationType; }
            set
            {
                if (DataObject.FoundationType == value)
                    return;
                FoundationType oldValue = DataObject.FoundationType;
                DataObject.FoundationType = value;
                Modify(() => FoundationType, oldValue, DataObject.FoundationType);
                RaisePropertyChanged(() => FoundationType);
                RaisePropertyChanged(() => IsPileFoundationType);
                RaisePropertyChanged(() => CalcPressureR);
            }
        }

        /// <summary>
        /// Like FoundationType, it only raises CalcPressureR and does not recalculate.
        /// </summary>
        public double? PileDepth
        {
            get { return DataObject.PileDepth; }
            set
            {
                if (MathUtils.Equals(DataObject.PileDepth, value))
                    return;
                double? oldValue = DataObject.PileDepth;
                DataObject.PileDepth = value;
                Modify(() => PileDepth, oldValue, DataObject.PileDepth);
                RaisePropertyChanged(() => PileDepth);
                RaisePropertyChanged(() => CalcPressureR);
            }
        }

        /// <summary>
        /// True only for FoundationType.Pile; raised by the FoundationType setter.
        /// </summary>
        public bool IsPileFoundationType
        {
            get { return FoundationType == FoundationType.Pile; }
        }


        /// <summary>
        /// Same pattern as CalcR0 for ConditionalR0 and its manual flag.
        /// </summary>
        public double? ConditionalR0
        {
            get { return DataObject.ConditionalR0; }
            set
            {
                if (MathUtils.Equals(DataObject.ConditionalR0, value))
                    return;
                double? oldValue = DataObject.ConditionalR0;
                DataObject.ConditionalR0 = value;
                IgeStatisticsVM.RecalcNormatives();
                Modify(() => ConditionalR0, oldValue, DataObject.ConditionalR0);
                RaisePropertyChanged(()=>ConditionalR0);
                RaisePropertyChanged(()=>IsConditionalR0Manual);
            }
        }

        /// <summary>
        /// Stores the flag and raises ConditionalR0.
        /// </summary>
        public bool IsConditionalR0Manual
        {
            get { return DataObject.IsConditionalR0Manual; }
            set
            {
                if (DataObject.IsConditionalR0Manual == value)
                    return;
                bool oldValue = DataObject.IsConditionalR0Manual;
                DataObject.IsConditionalR0Manual = value;
                Modify(() => IsConditionalR0Manual, oldValue, DataObject.IsConditionalR0Manual);
                RaisePropertyChanged(() => ConditionalR0);
            }
        }


        /// <summary>
        /// The equality check goes through the getter, which reads the same data object field. On
        /// change the normatives are recalculated after Modify.
        /// </summary>
        public bool IsEmkCalculatedByNormatives
        {
            get { return DataObject.IsEmkCalculatedByNormatives; }
            set
            {
                if (IsEmkCalculatedByNormatives == value)
                    return;
                bool oldValue = DataObject.IsEmkCalculatedByNormatives;
                DataObject.IsEmkCalculatedByNormatives = value;
                Modify(() => IsEmkCalculatedByNormatives, oldValue, DataObject.IsEmkCalculatedByNormatives);
                IgeStatisticsVM.RecalcNormatives();
            }
        }


        /// <summary>
        /// Same pattern as IsEmkCalculatedByNormatives.
        /// </summary>
        public bool IsDalniisCalcByNormatives
        {
            get { return DataObject.IsDalniisCalcByNormatives; }
            set
            {
                if (IsDalniisCalcByNormatives == value)
                    return;
                bool oldValue = DataObject.IsDalniisCalcByNormatives;
                DataObject.IsDalniisCalcByNormatives = value;
                Modify(() => IsDalniisCalcByNormatives, oldValue, DataObject.IsDalniisCalcByNormatives);
                IgeStatisticsVM.RecalcNormatives();
            }
        }

        /// <summary>
        /// Created once in the constructor and raised again by OnRecalculateQueued.
        /// </summary>
        public AggrByGostVm AggrByGost { get; private set; }

        public AggrBySpVm AggrBySp { get; private set; }

        /// <summary>
        /// Пользовательский ввод классификации
        /// </summary>
        public bool IsClassificationManual
        {
            // Unlike GeoApiClassification, this setter does skip unchanged values. It recalculates
            // after recording.
            get { return DataObject.ManualClassification; }
            set
            {
                var old = DataObject.ManualClassification;
                if (old == value) return;
                DataObject.ManualClassification = value;
                Modify(() => IsClassificationManual, old, DataObject.ManualClassification);
                RecalcClassification();
            }
        }

        public bool IsSpClassificationManual
        {
            // Sp counterpart of IsClassificationManual.
            get { return DataObject.ManualSpClassification; }
            set
            {
                var old = DataObject.ManualSpClassification;
                if (old == value) return;
                DataObject.ManualSpClassification = value;
                Modify(() => IsSpClassificationManual, old, DataObject.ManualSpClassification);
                RecalcSpClassification();
            }
        }

        /// <summary>
        /// Modify gets the cached name from PropertyNames instead of an expression.
        /// </summary>
        public bool TriaxCalcCFiBySigma
        {
            get { return DataObject.TriaxCalcCFiBySigma; }
            set
            {
                if (DataObject.TriaxCalcCFiBySigma == value)
                    return;
                bool oldValue = DataObject.TriaxCalcCFiBySigma;
                DataObject.TriaxCalcCFiBySigma = value;
                Modify(PropertyNames.TriaxCalcCFiBySigma, oldValue, DataObject.TriaxCalcCFiBySigma);
                IgeStatisticsVM.RecalcNormatives();
            }
        }

        /// <summary>
        /// Same pattern as TriaxCalcCFiBySigma.
        /// </summary>
        public bool CalcCFiTanFiByTau
        {
            get { return DataObject.CalcCFiTanFiByTau; }
            set
            {
                if (DataObject.CalcCFiTanFiByTau == value)
                    return;
                bool oldValue = DataObject.CalcCFiTanFiByTau;
                DataObject.CalcCFiTanFiByTau = value;
                Modify(PropertyNames.CalcCFiTanFiByTau, oldValue, DataObject.CalcCFiTanFiByTau);
                IgeStatisticsVM.RecalcNormatives();
            }
        }

        /// <summary>
        /// Read-only; change it through GeoApiClassification or the dialog.
        /// </summary>
        public SoilClassificationObj Classification
        {
            get { return DataObject.Classification; }
        }

        public SpSoilClassificationObj SpClassification
        {
            get { return DataObject.SpClassification; }
        }
        #region events

        /// <summary>
        /// The base view model reads this as the title for the name field.
        /// </summary>
        protected override string NameFieldTitle
        {
            get { return "Номер ИГЭ"; }
        }

        /// <summary>
        /// Runs when DataObject is replaced. The options are set on the new object first, then its
        /// statistics update is requested by Guid, and each child view model is asked for fresh
        /// results, which creates any that were missing.
        /// </summary>
        protected override void OnDataObjectChanged()
        {
            DataObject.Normatives.SafetyRatioParamsOptions = SafetyRatioParamsOptions;
            DataUpdateManager.Instance.IgePropsManager.UpdateIgeStatistics(Guid);
            ModulesVM.RequestIgeResults();
            DynZndSandsCalcsVM.RequestIgeResults();
            ImpellerCalcVM.RequestIgeResults();
            StampCalcsVM.RequestIgeResults();
            IgeStatInfo.UpdateInfo();
        }

        #endregion

        #region Excluded parameters handling

        /// <summary>
        /// Flips the exclusion of one parameter of one probe, prunes stale entries, recalculates
        /// the normatives and marks the item modified.
        /// </summary>
        public void ToggleExcludeParam(Guid probeGuid, SoilProbeParams value)
        {
            DataObject.ExcludedProbeParamsColl.ToggleExcludeParam(value, probeGuid);
            GarbageCollectExcludedProbeParamsColl();
            IgeStatisticsVM.RecalcNormatives();
            Modify();
        }

        /// <summary>
        /// Same as ToggleExcludeParam, for a whole probe.
        /// </summary>
        public void ToggleExcludeProbe(Guid probeGuid)
        {
            DataObject.ExcludedProbeParamsColl.ToggleExcludeProbe(probeGuid);
            GarbageCollectExcludedProbeParamsColl();
            IgeStatisticsVM.RecalcNormatives();
            Modify();
        }

        /// <summary>
        /// Drops exclusions for probes that no longer exist, have no element, or now belong to
        /// another element. For example, with exclusions for A (here), B (deleted) and C (moved), B
        /// and C are removed. The guids are copied with ToArray and removed in one call, so the
        /// collection is not changed while it is being read.
        /// </summary>
        private void GarbageCollectExcludedProbeParamsColl()
        {
            var probeCollVm = SoilProbeCollectionVM;
            var probesGuids = DataObject.ExcludedProbeParamsColl.GetProbesGuids().ToArray();
            var guidsToRemove = new List<Guid>();
            foreach (var probeGuid in probesGuids)
            {
                var probeVm = probeCollVm.FindViewModel(probeGuid);
                if (probeVm == null)
                {
                    guidsToRemove.Add(probeGuid);
                    continue;
                }
                var igeVm = probeVm.IgeVM;
                if (igeVm == null)
                {
                    guidsToRemove.Add(probeGuid);
                    continue;
                }
                if (igeVm.Guid != DataObject.Guid)
                {
                    guidsToRemove.Add(probeGuid);
                }
            }
            DataObject.ExcludedProbeParamsColl.GarbageCollect(guidsToRemove);
        }
        #endregion

        /// <summary>
        /// Subscribed to IgeStatisticsVM.RecalculateQueued. It recalculates both classifications
        /// and raises every value the statistics feed.
        /// </summary>
        private void OnRecalculateQueued()
        {
            RecalcClassification();
            RecalcSpClassification();
            RaisePropertyChanged(()=>AggrByGost);
            RaisePropertyChanged(()=>AggrBySp);
            RaisePropertyChanged(()=>DryMk);
            RaisePropertyChanged(()=>WetMk);
            RaisePropertyChanged(()=>CalcR0);
            RaisePropertyChanged(()=>CalcPressureR);
            RaisePropertyChanged(() => ConditionalR0);
        }

        /// <summary>
        /// Any pending add or edit is committed first, because collection views reject Refresh
        /// during an open add or edit transaction. Refresh then runs the filter again, so probes
        /// moved between elements show up.
        /// </summary>
        public void UpdateProbeList()
        {
            if(_igeProbes == null)
                return;
            if(_igeProbes.IsAddingNew)
                _igeProbes.CommitNew();
            if (_igeProbes.IsEditingItem)
                _igeProbes.CommitEdit();
            _igeProbes.Refresh();
        }

        #region dwg and not table params

        #region KrapSize
        /// <summary>
        /// Records only the property name, not the old and new values.
        /// </summary>
        public double? KrapSize
        {
            get { return DataObject.KrapSize; }
            set
            {
                if (MathUtils.Equals(DataObject.KrapSize, value))
                    return;
                DataObject.KrapSize = value;
                Modify(() => KrapSize);
            }
        }
        #endregion

        #region Layer
        /// <summary>
        /// Records only the property name.
        /// </summary>
        public string Layer
        {
            get { return DataObject.Layer; }
            set
            {
                if (DataObject.Layer == value)
                    return;
                DataObject.Layer = value;
                Modify(() => Layer);
            }
        }
        #endregion

        #region style

        /// <summary>
        /// Global options, read on every access.
        /// </summary>
        private static OtherOptionsVM OtherOptionsVM
        {
            get
            {
                return VMLocator.GlobalStatic.Options.Other;
            }
        }

        /// <summary>
        /// The stored value is whatever DwgStyles.SetValue returns for the old and new style, not
        /// necessarily the value given, and Modify records that stored result.
        /// </summary>
        public string DwgStyle
        {
            get { return DataObject.DwgStyle; }
            set
            {
                if (DataObject.DwgStyle == value)
                    return;
                var old = DataObject.DwgStyle;
                DataObject.DwgStyle = OtherOptionsVM.DwgStyles.SetValue(DataObject.DwgStyle, value);
                Modify(() => DwgStyle, old, DataObject.DwgStyle);
            }
        }
        #endregion

        #region HatchData

        /// <summary>
        /// Equals is called on the current value, and the change is recorded by name only.
        /// </summary>
        public HatchOpt HatchData
        {
            get { return DataObject.HatchData; }
            set
            {
                if (DataObject.HatchData.Equals(value))
                    return;
                DataObject.HatchData = value;
                Modify(() => HatchData);
            }
        }
        #endregion

        #region KrapData
        /// <summary>
        /// Same pattern as HatchData.
        /// </summary>
        public HatchOpt KrapData
        {
            get { return DataObject.KrapData; }
            set
            {
                if (DataObject.KrapData.Equals(value))
                    return;
                DataObject.KrapData = value;
                Modify(() => KrapData);
            }
        }
        #endregion

        #region LegendId
        /// <summary>
        /// Text that does not parse, such as "abc" or empty, becomes 0 because TryParse leaves 0.
        /// "12" gives 12. The values are recorded as strings, then the int form is raised and
        /// warnings are checked.
        /// </summary>
        public string LegendIdStr
        {
            get { return DataObject.LegendId.ToString(); }
            set
            {
                int newValue;
                int.TryParse(value, out newValue);
                if (DataObject.LegendId.Equals(newValue))
                    return;
                int oldValue = DataObject.LegendId;
                DataObject.LegendId = newValue;
                
                Modify(() => LegendIdStr, oldValue.ToString(), newValue.ToString());
                RaisePropertyChanged(() => LegendId);
                CheckWarnings();
            }
        }

        /// <summary>
        /// Int form of LegendIdStr. It raises the text form and checks warnings.
        /// </summary>
        public int LegendId
        {
            get { return DataObject.LegendId; }
            set
            {
                if (DataObject.LegendId.Equals(value))
                    return;
                int oldValue = DataObject.LegendId;
                DataObject.LegendId = value;
                Modify(()=> LegendId, oldValue, DataObject.LegendId);
                RaisePropertyChanged(() => LegendIdStr);
                CheckWarnings();
            }
        }
        #endregion

        #region frosty heaving
        /// <summary>
        /// Enum values with descriptions for the calculation-type picker.
        /// </summary>
        public IEnumerable<KeyValuePair<CalculationTypes, string>> FrostyHeavingCalcTypes
        {
            get { return EnumUtils.GetEnumValuesAndDescriptions<CalculationTypes>(); }
        }

        /// <summary>
        /// Changing the calculation type also recalculates classification through
        /// ModifyIgeAndRecalcClassification.
        /// </summary>
        public CalculationTypes FrostyHeavingCalcType
        {
            get { return DataObject.FrostyHeavingCalcType; }
            set
            {
                if (DataObject.FrostyHeavingCalcType == value)
                    return;
                var oldValue = DataObject.FrostyHeavingCalcType;
                DataObject.FrostyHeavingCalcType = value;
                ModifyIgeAndRecalcClassification(() => FrostyHeavingCalcType, oldValue, DataObject.FrostyHeavingCalcType);
            }
        }
        #endregion

        #region ige soil type

        public IEnumerable<KeyValuePair<IgeSoilType, string>> IgeSoilTypes
        {
            get { return EnumUtils.GetEnumValuesAndDescriptions<IgeSoilType>(); }
        }


        /// <summary>
        /// A non-Main type overwrites the description with that type's enum description, and Main
        /// clears it. The description is written straight to the data object, so it is not recorded
        /// as its own change. Both classifications are recalculated afterwards.
        /// </summary>
        public IgeSoilType IgeSoilType
        {
            get { return DataObject.IgeSoilType; }
            set
            {
                if (DataObject.IgeSoilType == value)
                    return;
                var oldValue = DataObject.IgeSoilType;
                DataObject.IgeSoilType = value;
                if (value != IgeSoilType.Main)
                    DataObject.IgeSoilTypeDescription = IgeSoilTypes.
                        Cast<KeyValuePair<IgeSoilType, string>>().
                        Where(item => item.Key == value).Select(item => item.Value).
                        FirstOrDefault();
                else DataObject.IgeSoilTypeDescription = string.Empty;
                ModifyIgeAndRecalcClassification(() => IgeSoilType, oldValue, DataObject.IgeSoilType);
                RaisePropertyChanged(() => IgeSoilTypeDescription);
                RecalcSpClassification();
            }
        }

        /// <summary>
        /// A null current value never short-circuits, so assigning null over null still records a
        /// change and recalculates.
        /// </summary>
        public string IgeSoilTypeDescription
        {
            get { return DataObject.IgeSoilTypeDescription; }
            set
            {
                if (DataObject.IgeSoilTypeDescription != null && DataObject.IgeSoilTypeDescription.Equals(value))
                    return;
                var oldValue = DataObject.IgeSoilTypeDescription;
                DataObject.IgeSoilTypeDescription = value;
                ModifyIgeAndRecalcClassification(() => IgeSoilTypeDescription, oldValue, DataObject.IgeSoilTypeDescription);
            }
        }


        /// <summary>
        /// Shared by the soil type and frosty-heaving setters. It resolves the property name,
        /// records the change, raises the modified state and caption, recalculates classification,
        /// then raises the soil type flags.
        /// </summary>
        void ModifyIgeAndRecalcClassification<TP>(Expression<Func<object>> expression, TP oldValue, TP newValue)
        {
            string name = CommonHelpers.GetInstancePropertyName(expression);
            Modify(name, oldValue, newValue);
            RaiseIsModifiedAndCaptionChanged();
            RecalcClassification();
            UpdateIgeSoilTypeParams();
        }

        /// <summary>
        /// Raises the type and the flags derived from it.
        /// </summary>
        void UpdateIgeSoilTypeParams()
        {
            RaisePropertyChanged(() => IgeSoilType);
            RaisePropertyChanged(() => IsMainSoilType);
            RaisePropertyChanged(() => IsWaterOrIceSoilType);
        }

        /// <summary>
        /// Water or ice elements use only the description in ClassificationString.
        /// </summary>
        public bool IsWaterOrIceSoilType
        {
            get { return DataObject.IgeSoilType == IgeSoilType.Ice || DataObject.IgeSoilType == IgeSoilType.Water; }
        }

        public bool IsMainSoilType
        {
            get { return DataObject.IgeSoilType == IgeSoilType.Main; }
        }

        public bool IsWaterSoilType
        {
            get { return DataObject.IgeSoilType == IgeSoilType.Water; }
        }

        public bool IsIceSoilType
        {
            get { return DataObject.IgeSoilType == IgeSoilType.Ice; }
        }
        #endregion

        #region NumberGesn
        /// <summary>
        /// Like IgeSoilTypeDescription, a null current value always passes the check.
        /// </summary>
        public string NumberGesn
        {
            get { return DataObject.NumberGesn; }
            set
            {
                if (DataObject.NumberGesn != null && DataObject.NumberGesn.Equals(value))
                    return;
                var oldValue = DataObject.NumberGesn;
                DataObject.NumberGesn = value;
                Modify(() => NumberGesn, oldValue, DataObject.NumberGesn);
            }
        }
        #endregion
        #endregion

        #region NameModifiedEvent
        /// <summary>
        /// Holds the NameModified subscribers; fired from OnNameChanged.
        /// </summary>
        private readonly WeakEventImplAction _nameModified = new WeakEventImplAction();

        public event Action NameModified
        {
            add { _nameModified.AddSubscriber(value); }
            remove { _nameModified.RemoveSubscriber(value); }
        }

        /// <summary>
        /// After the base handling, NameModified subscribers are notified and the colour message is
        /// broadcast, as when Color changes.
        /// </summary>
        protected override void OnNameChanged()
        {
            base.OnNameChanged();
            _nameModified.Invoke();
            Messenger.Default.Send<IgeColorChangedMessage>(null);
        }
        #endregion
        #region Property names

        /// <summary>
        /// Property names computed once from expressions when the class is first used, so Modify
        /// calls can pass a string.
        /// </summary>
        internal static class PropertyNames
        {
            public static readonly string Name =
                CommonHelpers.GetTypePropertyName<IgeVM>(i => i.Name);
            public static readonly string LegendId =
                CommonHelpers.GetTypePropertyName<IgeVM>(i => i.LegendId);
            public static readonly string CalcCFiTanFiByTau =
                CommonHelpers.GetTypePropertyName<IgeVM>(i => i.CalcCFiTanFiByTau);
            public static readonly string TriaxCalcCFiBySigma =
                CommonHelpers.GetTypePropertyName<IgeVM>(i => i.TriaxCalcCFiBySigma);


        }
        #endregion

        /// <summary>
        /// Creates only the modules, dynamic-sounding, impeller and stamp view models if missing,
        /// using the same ExcludeChanged subscription as the ModulesVM getter. The statistics,
        /// frosty-heaving and seasonal-freezing ones are not built here.
        /// </summary>
        public void InitStatViewModelsForReport()
        {
            if (_modulesVM == null)
            {
                _modulesVM = new ModuleCalcVM(this);
                _modulesVM.ExcludeChanged += ModulesVMOnExcludeChanged;
            }
            if (_dynZndCalcsVM == null)
                _dynZndCalcsVM = new DynZndSandsCalcsVM(this);
            if (_impellerCalcVM == null)
                _impellerCalcVM = new ImpellerCalcVM(this);
            if (_stampCalcsVM == null)
                _stampCalcsVM = new StampCalcsVM(this);
        }

        

        /// <summary>
        /// Public entry point for other code to force RecalcClassification.
        /// </summary>
        public void RaiseClassificationChanged()
        {
            RecalcClassification();
        }
    }
}
