/*
 * Keeps the soil-probe list view model in step with the rest of the project. The constructor
 * subscribes to project recalculation events, data refreshes and app settings changes, and CleanUp
 * removes those same four handlers. Changes in shift, triax compression, freezing and
 * recalculation parameters reach other view models through weak events. Each of these events has a
 * raising method, except the triax event, which is raised through TriaxCompressParamsChanged.
 * Commands turn selected probes into hole layers or write one probe's parameters to a text file.
 * Deletion opens an Ige statistics transaction in PreviewDeleteItems, and OnItemsDeleted updates
 * the affected units' statistics and then closes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.CommandWpf;
using Geolog.AdditionalControls.Probes;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Helpers.WeakEvents;
using Geolog.Logs;
using Geolog.Properties;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Experiments;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Locator;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.GranAnalysis.Ga;
using Sybedor.Experiments.Mechanical.Compression;
using Sybedor.Experiments.Mechanical.Consolidation;
using Sybedor.Experiments.Organical.Ir;
using Sybedor.Probes;

namespace Geolog.ViewModels.Probes {
  public sealed class SoilProbeCollectionVM : BaseProbeCollectionVM<SoilProbe,SoilProbeVM> {
    /// <summary>
    /// Each WeakEventImplAction field backs one public or internal event below, whose add and
    /// remove accessors forward to it.
    /// </summary>
    readonly WeakEventImplAction _shiftDalniisChanged;
    readonly WeakEventImplAction _shiftParamsChangedEvent;
    readonly WeakEventImplAction _triaxCompressParamsChangedEvent;
    readonly WeakEventImplAction _freezingParamsChangedEvent;
    /// <summary>
    /// Ige Guids gathered in PreviewDeleteItems and used by OnItemsDeleted, or gathered and used at
    /// once in OnItemsRestored; null between these steps.
    /// </summary>
    Guid[] _igeGuids;
    /// <summary>
    /// Open statistics transaction, set in PreviewDeleteItems and disposed in OnItemsDeleted;
    /// non-null only between those two calls.
    /// </summary>
    IDisposable _igeUpdateTransaction;
    readonly WeakEventImplAction<SoilProbeVM> _probeAddedAction;
    readonly WeakEventImplAction _probeDeletedAction;
    readonly WeakEventImplAction _onFrozenRecalculated;
    readonly WeakEventImplAction _onDalniisRecalculated;

    public SoilProbeCollectionVM(BaseProbeCollection<SoilProbe> coll) : base(coll) {
      _onFrozenRecalculated = new WeakEventImplAction();
      _onDalniisRecalculated = new WeakEventImplAction();
      _probeDeletedAction = new WeakEventImplAction();
      _probeAddedAction = new WeakEventImplAction<SoilProbeVM>();
      _shiftParamsChangedEvent = new WeakEventImplAction();
      _triaxCompressParamsChangedEvent = new WeakEventImplAction();
      _shiftDalniisChanged = new WeakEventImplAction();
      _freezingParamsChangedEvent = new WeakEventImplAction();
      // These four subscriptions are undone only in CleanUp, so CleanUp must run for the handlers
      // to leave their publishers.
      VMLocator.ModelStatic.CurrentProjectVM.RecalcFrozenProbesBySpOrSnip += OnCalcFrozenSoilBySnipOrSp;
      VMLocator.ModelStatic.CurrentProjectVM.RecalcDalniisByFormulaOrChart += OnCalcDalniisByFormulaOrChart;
      DataUpdateManager.Instance.DataRefreshed += UpdateExcludedInfo;
      VMLocator.GlobalStatic.Options.App.AppSettingsChangedChanged += AppSettingsChangedChanged;
      SpecGridSorter = new SoilProbeGridSorter(CollectionViewer, 
        CommonHelpers.GetTypePropertyName<SoilProbeVM>(i => i.Name),
        CommonHelpers.GetTypePropertyName<SoilProbeVM>(i => i.Depth),
        CommonHelpers.GetTypePropertyName<SoilProbeVM>(i => i.Classification)
        );
      ChemUnits = new SoilProbeChemUnitsHolder(OnChemUnitsChanged);
      // Applies the initial unit selection once, since the holder's callback covers only later
      // changes.
      OnChemUnitsChanged(ChemUnits.SelectedUsedUnits);
      ProbesToLayersCommand =
        new RelayCommand<SelectionTrackData<SoilProbeVM>>(OnProbesToLayersCommand, false);
      ProbeToTxtFileCommand = new RelayCommand<SelectionTrackData<SoilProbeVM>>(OnProbeToTxtFileCommand, CanCreateProbeTxtFile, false);
    }
    
    public override void CleanUp() {
      VMLocator.ModelStatic.CurrentProjectVM.RecalcFrozenProbesBySpOrSnip -= OnCalcFrozenSoilBySnipOrSp;
      VMLocator.ModelStatic.CurrentProjectVM.RecalcDalniisByFormulaOrChart -= OnCalcDalniisByFormulaOrChart;
      DataUpdateManager.Instance.DataRefreshed -= UpdateExcludedInfo;
      VMLocator.GlobalStatic.Options.App.AppSettingsChangedChanged -= AppSettingsChangedChanged;
    }

    /// <summary>
    /// Acts only on a single selection and writes the parameters of its first, and only, probe.
    /// </summary>
    void OnProbeToTxtFileCommand(SelectionTrackData<SoilProbeVM> selectionData) {
      if (!selectionData.HasSingleSelection) {
        return;
      }

      var data = selectionData.Selected.ToArray();
      if (!data.Any()) {
        return;
      }

      var logger=new ProbeParamsLogger(data[0].Probe);
      logger.Create();
    }

    /// <summary>
    /// Ignores its argument and checks the collection's own SelectionData instead.
    /// </summary>
    bool CanCreateProbeTxtFile(SelectionTrackData<SoilProbeVM> arg) {
      return SelectionData.HasSingleSelection;
    }

    /// <summary>
    /// With nothing selected, All returns true, so an empty selection counts as rocky.
    /// </summary>
    public bool IsRockyTypeSelected() {
      return SelectionData.Selected.All(item => item.IsRocky);
    }

    /// <summary>
    /// Runs on each DataRefreshed and asks every probe view model to re-raise its exclusion info.
    /// </summary>
    void UpdateExcludedInfo() {
      foreach (var vm in ViewModelCollection) {
        vm.RaiseExcludeInfoChanged();
      }
    }

    /// <summary>
    /// A settings change can alter classification display, so every probe re-raises it.
    /// </summary>
    private void AppSettingsChangedChanged() {
      foreach (var vm in ViewModelCollection) {
        vm.RaiseClassificationChanged();
      }
    }
    
    public void ShiftDalniisChanged() {
      _shiftDalniisChanged.Invoke();
    }
    
    public event Action ShiftDalniisChangedEvent {
      add { _shiftDalniisChanged.AddSubscriber(value); }
      remove { _shiftDalniisChanged.RemoveSubscriber(value); }
    }

    public void ShiftParamsChanged() {
      _shiftParamsChangedEvent.Invoke();
    }

    public event Action ShiftParamsChangedEvent {
      add { _shiftParamsChangedEvent.AddSubscriber(value); }
      remove { _shiftParamsChangedEvent.RemoveSubscriber(value); }
    }

    public event Action TriaxCompressParamsChangedEvent {
      add { _triaxCompressParamsChangedEvent.AddSubscriber(value); }
      remove { _triaxCompressParamsChangedEvent.RemoveSubscriber(value); }
    }

    public void TriaxCompressParamsChanged() {
      _triaxCompressParamsChangedEvent.Invoke();
    }

    public void FreezingParamsChanged() {
      _freezingParamsChangedEvent.Invoke();
    }

    public event Action FreezingParamsChangedEvent {
      add { _freezingParamsChangedEvent.AddSubscriber(value); }
      remove { _freezingParamsChangedEvent.RemoveSubscriber(value); }
    }

    protected override string GetTabCaption() {
      return "Пробы грунта";
    }

    protected override SoilProbeVM CreateViewModel(SoilProbe dataItem) {
      return new SoilProbeVM(dataItem, this);
    }

    /// <summary>
    /// Builds a blank probe with its Ir, granulometry, compression and consolidation experiments
    /// already created. Organic substance is set to None and the other fields to their default
    /// values.
    /// </summary>
    public override IItemViewModel CreateEmptyVM() {
      var probe = new SoilProbe {
        Ir = new IrExperiment{OrganicSubstance=IrOrganicSubstance.None},
        Gran = new GaExperiment{LargeSoilParticlesType=default},
        Compression = new CompressionExperiment{StartingState=default},
        Consolidation = new ConsolidationExperiment()
      };

      return CreateViewModel(probe);
    }

    public RelayCommand<SelectionTrackData<SoilProbeVM>> ProbesToLayersCommand { get; private set; }
    public RelayCommand<SelectionTrackData<SoilProbeVM>> ProbeToTxtFileCommand { get; private set; }

    /// <summary>
    /// Any probe without a parent hole Guid or hole view model triggers one confirmation question.
    /// Only probes that have a GeoHoleVM go on to the dialog. For example, three selected probes,
    /// one with an empty parent Guid, prompt once; if confirmed, the other two are sent.
    /// </summary>
    void OnProbesToLayersCommand(SelectionTrackData<SoilProbeVM> selectionData) {
      if (!selectionData.HasSelection) {
        return;
      }

      if (selectionData.Selected.Any(vm => vm.ParentHoleGuid == Guid.Empty || vm.GeoHoleVM == null)) {
        if (!MsgSender.Question(Resources.SoilProbesWithoutParentHole, null)) {
          return;
        }
      }

      SoilProbeVM[] vms =
        selectionData.Selected.Where(p => p.GeoHoleVM != null).ToArray();
      if (!vms.Any()) {
        return;
      }

      var msg = new ModalDialogMessage<ProbesToLayersVm>(new ProbesToLayersVm(vms),ProbesToLayersCallback,null);
      GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(msg);
      // These three events are raised once the dialog message has been sent, whatever the dialog's
      // outcome.
      ShiftParamsChanged();
      ShiftDalniisChanged();
      FreezingParamsChanged();
    }

    /// <summary>
    /// For each configured hole, the current layers are copied before the new ones are deep-copied
    /// over the model. The saved copy is then handed to RebuildLayersVm, which needs the old state
    /// after the overwrite.
    /// </summary>
    static void ProbesToLayersCallback(bool confirmed, ProbesToLayersVm vm) {
      if (!confirmed) {
        return;
      }

      if (!vm.Holes.Any()) {
        return;
      }

      foreach (HoleLayersConfigurationVM holeConfig in vm.Holes) {
        var savedLayers = holeConfig.HoleVM.GeoLayers.MakeLayersCopy();
        holeConfig.HoleVM.GeoLayers.LayersCollectionModel.DeepInsideCopy(holeConfig.NewLayers.LayersCollectionModel);
        holeConfig.HoleVM.GeoLayers.RebuildLayersVm(savedLayers);
      }

      // Layers can change which samples fall under each unit, so all unit statistics and sample
      // lists are rebuilt. Hole statistics are then raised for every configured hole.
      DataUpdateManager.Instance.IgePropsManager.UpdateAllIgeStatisticsAndProbeList();
      foreach (HoleLayersConfigurationVM holeConfig in vm.Holes) {
        VMLocator.ModelStatic.ProjectData.HoleCollectionVM.HoleStatisticsChanged(holeConfig.HoleVM);
      }
    }

    /// <summary>
    /// The base class adds the item first, so subscribers receive a probe that is already in the
    /// collection.
    /// </summary>
    protected override void OnAddNew(SoilProbeVM item) {
      base.OnAddNew(item);
      _probeAddedAction.Invoke(item);
    }

    /// <summary>
    /// Subscribers are told here only when cycleDelete is false; OnItemsDeleted raises the same
    /// event unconditionally. In every case the probe leaves the all-probes collection, the
    /// dependent parameter events fire, and a removal message carries its Guid.
    /// </summary>
    protected override void OnItemDeleted(SoilProbeVM itemVM, bool cycleDelete) {
      base.OnItemDeleted(itemVM, cycleDelete);
      if (!cycleDelete) {
        _probeDeletedAction.Invoke();
      }
      VMLocator.ModelStatic.ProjectData.AllProbesCollectionVM.DeleteProbe(itemVM);
      ShiftParamsChanged();
      ShiftDalniisChanged();
      FreezingParamsChanged();
      GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new SoilProbeRemovedMessage(itemVM.Guid));    
    }

    protected override void PreviewDeleteItems(SoilProbeVM[] items) {
      base.PreviewDeleteItems(items);
      // Ige Guids are taken before deletion from each item's IgeVM. Probes without one are
      // skipped, and duplicates collapse, so five probes in two units give two Guids.
      _igeGuids = items.Select(p => new{p,p.IgeVM}).Where(b => b.IgeVM != null).Select(b => b.IgeVM.Guid).Distinct().ToArray();
      _igeUpdateTransaction = DataUpdateManager.Instance.IgePropsManager.BeginIgeStatisticsTransaction();
    }

    protected override void OnItemsDeleted(SoilProbeVM[] items) {
      base.OnItemsDeleted(items);
      _probeDeletedAction.Invoke();
      // Runs only if PreviewDeleteItems opened a transaction. Statistics are updated before the
      // transaction is disposed, and both fields are cleared for the next deletion.
      if (_igeUpdateTransaction != null) {
        DataUpdateManager.Instance.IgePropsManager.UpdateIgeStatistics(_igeGuids);
        _igeGuids = null;
        _igeUpdateTransaction.Dispose();
        _igeUpdateTransaction = null;
      }
    }

    /// <summary>
    /// Restoring does the gather, update and dispose steps in one pass. It then re-adds each item
    /// to the all-probes collection, mirroring DeleteProbe in OnItemDeleted.
    /// </summary>
    protected override void OnItemsRestored(IEnumerable<SoilProbeVM> items) {
      _igeGuids = items.Select(p => new{p,p.IgeVM}).Where(b => b.IgeVM != null).Select(b => b.IgeVM.Guid).Distinct().ToArray();
      _igeUpdateTransaction = DataUpdateManager.Instance.IgePropsManager.BeginIgeStatisticsTransaction();
      DataUpdateManager.Instance.IgePropsManager.UpdateIgeStatistics(_igeGuids);
      _igeGuids = null;
      _igeUpdateTransaction.Dispose();
      _igeUpdateTransaction = null;
      var collection=VMLocator.ModelStatic.ProjectData.AllProbesCollectionVM.ViewModelCollection;
      foreach (SoilProbeVM item in items) {
        collection.Add(item);
      }
    }

    internal event Action<SoilProbeVM> ProbeAddedAction {
      add { _probeAddedAction.AddSubscriber(value); }
      remove { _probeAddedAction.RemoveSubscriber(value); }
    }

    internal event Action ProbeDeletedAction {
      add { _probeDeletedAction.AddSubscriber(value); }
      remove { _probeDeletedAction.RemoveSubscriber(value); }
    }

    /// <summary>
    /// Brackets the base reload between DataRefreshingStarted and DataRefreshingEnded on the
    /// relations manager.
    /// </summary>
    public override IReadOnlyCollection<IItemViewModel> LoadChangesFromModel(bool refreshExisting = true) {
      SoilProbesParamsRelationsManager.Instance.DataRefreshingStarted();
      var ret = base.LoadChangesFromModel(refreshExisting);
      SoilProbesParamsRelationsManager.Instance.DataRefreshingEnded();
      return ret;
    }

    /// <summary>
    /// When the filter object is an IgeVM, a probe passes only if its own IgeVM has the same Guid,
    /// and probes with no unit are hidden. Any other filter object falls through to the base
    /// predicate.
    /// </summary>
    protected override bool ProbesFilterPredicate(object o) {
      var asMiniVM = o as SoilProbeVM;
      var asSelectedIge = SelectedFilterObject as IgeVM;
      if (asMiniVM != null && asSelectedIge != null) {
        return asMiniVM.IgeVM != null && asMiniVM.IgeVM.Guid==asSelectedIge.Guid;
      }

      return base.ProbesFilterPredicate(o);
    }
    
    /// <summary>
    /// A filter change raises only the shift and Dalniis events; freezing and triax subscribers are
    /// not told.
    /// </summary>
    protected override void OnFilterItemChanged() {
      ShiftParamsChanged();
      ShiftDalniisChanged();
    }

    /// <summary>
    /// The item's filter is re-evaluated in this view and in the all-probes view, so both lists
    /// agree.
    /// </summary>
    public void RefreshFilters(SoilProbeVM item) {
      ViewModelCollection.RefreshFilter(item);
      VMLocator.ModelStatic.ProjectData.AllProbesCollectionVM.ViewModelCollection.RefreshFilter(item);
    }

    /// <summary>
    /// The relations manager is told of the new calculation type before subscribers are notified.
    /// </summary>
    void OnCalcFrozenSoilBySnipOrSp() {
      SoilProbesParamsRelationsManager.FrozenCalcTypeChanged();
      _onFrozenRecalculated.Invoke();
    }

    public event Action OnFrozenRecalculated {
      add { _onFrozenRecalculated.AddSubscriber(value); }
      remove { _onFrozenRecalculated.RemoveSubscriber(value); }
    }

    void OnCalcDalniisByFormulaOrChart() {
      SoilProbesParamsRelationsManager.DalniisCalcTypeChanged();
      _onDalniisRecalculated.Invoke();
    }

    public event Action OnDalniisRecalculated {
      add { _onDalniisRecalculated.AddSubscriber(value); }
      remove { _onDalniisRecalculated.RemoveSubscriber(value); }
    }

    /// <summary>
    /// Undo and redo helpers: each returns silently if no probe has the Guid or the experiment
    /// property is not found. Restore searches deleted experiments, while delete and edit search
    /// existing ones.
    /// </summary>
    public void DeleteExp(ExpUndoProps undoInfo) {
      var probeVM = FindViewModel(undoInfo.ProbeGuid);
      if (probeVM == null) {
        return;
      }

      probeVM.FindExistingExpProperty(undoInfo)?.DeleteExp();
    }

    public void EditExp(ExpUndoProps undoInfo) {
      var probeVM = FindViewModel(undoInfo.ProbeGuid);
      if (probeVM == null) {
        return;
      }

      probeVM.FindExistingExpProperty(undoInfo)?.EditExp(undoInfo);
    }

    public void RestoreExp(ExpUndoProps undoInfo) {
      SoilProbeVM probeVM = FindViewModel(undoInfo.ProbeGuid);
      if (probeVM == null) {
        return;
      }

      probeVM.FindDeletedExpProperty(undoInfo)?.RestoreExp(undoInfo);
    }
  }
}
