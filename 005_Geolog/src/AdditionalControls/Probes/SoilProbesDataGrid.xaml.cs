/*
 * Shows soil probe rows in a WPF grid and sets which parameter columns are visible from the
 * selected parameter group. Setting SelectedGroup, whether on first load from the saved group
 * guid, from a ParamGroupsChangedMessage or by binding, runs ShowGroup. ShowGroup has
 * GridUIWorkHelper arrange the columns, raises SelectedGroupChanged, stores the group guid and
 * queues a Dalniis refresh. Shift, Dalniis and TriaxCompress result columns are shown only when
 * some row has results for them, using three provider functions built in the constructor.
 * Collection events re-run the shift and Dalniis checks at Background priority, and the F3 and F4
 * keys toggle exclusion of a value or of the selected probes.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Common.Data;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Probes;
using Geolog.ViewModels.OptionsVm;
using Geolog.ViewModels.OptionsVm.UI.ParamGroups;
using GalaSoft.MvvmLight.Messaging;
using Options.UI.ParamDisplayOpt;
using Options.UI.ParamsInfo;

namespace Geolog.AdditionalControls.Probes
{
	internal sealed partial class SoilProbesDataGrid : SoilProbesBaseDataGrid {
		#region events
		/// <summary>
		/// Backing store for SelectedGroupChanged. The tuple always carries the shift, Dalniis and
		/// TriaxCompress providers in that order, so subscribers can query the same result sets the
		/// grid used.
		/// </summary>
		private readonly WeakEventImplAction<SoilProbesGroupViewModel, Tuple<Func<SoilProbeParams[]>, Func<SoilProbeParams[]>, Func<SoilProbeParams[]>>> _selectedGroupChanged = new 
			WeakEventImplAction<SoilProbesGroupViewModel, Tuple<Func<SoilProbeParams[]>, Func<SoilProbeParams[]>, Func<SoilProbeParams[]>>>();

		/// <summary>
		/// Backing store for SelectedDalniisChanged, raised only after the queued Dalniis refresh
		/// in ShowDalniisParams().
		/// </summary>
		private readonly WeakEventImplAction<SoilProbesGroupViewModel, Func<SoilProbeParams[]>> _selectedDalniisChanged = new WeakEventImplAction<SoilProbesGroupViewModel, Func<SoilProbeParams[]>>();
		#endregion events

		/// <summary>
		/// Each provider reads ExtDataGrid.ItemsSource when it is called, not when it is built, so
		/// it always reflects the rows shown at that moment.
		/// </summary>
		private readonly Func<SoilProbeParams[]> _getShiftParamsFunc;
		private readonly Func<SoilProbeParams[]> _getShiftDalniisParamsFunc;
		private readonly Func<SoilProbeParams[]> _getTriaxCompressParamsFunc;

		public SoilProbesDataGrid()
		{
			this.InitializeComponent();

			// Checks and initialises the grid columns against the soil parameter set, with
			// GetColOptFunc supplying each parameter's display option from the UI options.
			CheckAndInitColumns(ExtDataGrid.Columns, ParamsInfoHolder.SoilParams, GetColumnIdNotNullable, GetColOptFunc);

			Messenger.Default.Register<ParamGroupsChangedMessage>(this, OnParamGroupsChanged);

			// One-shot hook: the handler detaches itself on the first mouse down and converts the
			// column widths. ShowGroup attaches it again after every group change.
			ExtDataGrid.PreviewMouseDown += ExtDataGridOnPreviewMouseDown;

			SoilProbeCollectionVM.ShiftParamsChangedEvent += ShowShiftParams;
			SoilProbeCollectionVM.ShiftDalniisChangedEvent += ShowDalniisParams;

			// SelectMany followed by Distinct lists each parameter once. If two rows both report a
			// result for the same shift parameter, the array holds it only once, and the
			// visibility checks only ask whether it is present.
			_getShiftParamsFunc = () => ExtDataGrid.ItemsSource
					.OfType<SoilProbeVM>()
					.SelectMany(item => item.GetShiftParamsWithResults())
					.Distinct()
					.ToArray();

			_getShiftDalniisParamsFunc = () => ExtDataGrid.ItemsSource
					.OfType<SoilProbeVM>()
					.SelectMany(probe => probe.GetShiftDalniisParamsResults())
					.Distinct()
					.ToArray();

			_getTriaxCompressParamsFunc = () => ExtDataGrid.ItemsSource
					.OfType<SoilProbeVM>()
					.SelectMany(probe => probe.GetTriaxCompressResults())
					.Distinct()
					.ToArray();

			// Paired with the unsubscribe in CleanUp, because the collection is reached through
			// the static locator and would otherwise keep calling this control.
			VMLocator.ModelStatic.ProjectData.SoilProbeCollectionVM.UpdateSorting += OnUpdateSorting;
		}

		protected override void ApplyExcludingStyle() {
			ApplyExcludingStyle(
				ExtDataGrid.Columns, 
				ParamsInfoHolder.SoilParams, 
				GetColumnIdNotNullable,
				SoilProbeUtils.IsProbeParamExperimental);
		}

		/// <summary>
		/// After detaching itself, converts the column widths through the base-class helper, so the
		/// conversion runs at most once per attachment.
		/// </summary>
		private void ExtDataGridOnPreviewMouseDown(object sender, MouseButtonEventArgs e) {
			ExtDataGrid.PreviewMouseDown -= ExtDataGridOnPreviewMouseDown;
			ConvertColumnsWidths(ExtDataGrid.Columns);
		}

		public override void CleanUp()
		{
			base.CleanUp();
			VMLocator.ModelStatic.ProjectData.SoilProbeCollectionVM.UpdateSorting -= OnUpdateSorting;
		}

		/// <summary>
		/// Allows value exclusion only when exactly one row is selected and the current column is
		/// an experimental parameter. With two rows selected it returns false, whatever the column.
		/// </summary>
		protected override bool CanExcludeValue() {
			return ExtDataGrid.SelectedItems.Count == 1 
				&& (ExtDataGrid.CurrentColumn != null) 
				&& SoilProbeUtils.IsProbeParamExperimental(GetColumnIdNotNullable(ExtDataGrid.CurrentColumn));
		}

		protected override bool CanExcludeProbe() {
			return ExtDataGrid.SelectedItems.Count > 0;
		}

		/// <summary>
		/// A reset or remove only falls back to the first group when nothing is selected. Other
		/// change types redraw the columns only when the changed group is the one currently shown.
		/// </summary>
		private void OnParamGroupsChanged(ParamGroupsChangedMessage msg)
		{
			if (msg.ChangeType == ParamGroupChangeType.ResetOrRemove)
			{
				if (SelectedGroup == null)
				{
					// SetCurrentValue keeps any binding on SelectedGroup, and it still fires
					// SelectedGroup_OnChanged, which runs ShowGroup.
					SetCurrentValue(SelectedGroupProperty, UIOptionsVM.ParamGroupsOptions.FirstGroup);
				}
				return;
			}

			if (SelectedGroup != null && msg.GroupGuid == SelectedGroup.Guid)
			{
				ShowGroup(SelectedGroup);
			}
		}

		protected override void OnSettingsKeyApplied()
		{
			// Settings saving is switched back on before the key is assigned.
			ExtDataGrid.DoNotSaveSettings = false;
			ExtDataGrid.SettingsKey = SettingsKey;
		}

		private static UIOptionsVM UIOptionsVM { get { return VMLocator.GlobalStatic.Options.UI; } }
		private static IColumnUIOption GetColOptFunc(SoilProbeParams paramsEn)
		{
			return UIOptionsVM.SoilParamDisplayOptions[paramsEn];
		}

		/// <summary>
		/// Restores the group whose guid ShowGroup last stored. If that guid no longer matches a
		/// group, it falls back to FirstGroup, and setting the property then draws its columns.
		/// </summary>
		protected override void OnFirstTimeLoaded()
		{
			if (CommonHelpers.IsInDesignMode) return;

			Guid selectedGroupGuid = UIOptionsVM.SelectedSoilProbesGroupKey;

			SoilProbesGroupViewModel selectedGroupVM = UIOptionsVM.ParamGroupsOptions.GetByGuid(selectedGroupGuid) ?? UIOptionsVM.ParamGroupsOptions.FirstGroup;
			SetCurrentValue(SelectedGroupProperty, selectedGroupVM);
		}

		#region ChemParams related

		private static SoilProbeCollectionVM SoilProbeCollectionVM
		{
			get { return VMLocator.ModelStatic.ProjectData.SoilProbeCollectionVM; }
		}

		/// <summary>
		/// Chemical-composite columns become writable or read-only according to whether the current
		/// chemical units allow changing chemical parameters.
		/// </summary>
		protected override void OnCurrentChemUnitChanged() {
			ChangeChemParamsWriteMode(ExtDataGrid.Columns, IsColChemCompositeFunc, SoilProbeCollectionVM.ChemUnits.CanModifyChemParams());
		}

		private static bool IsColChemCompositeFunc(DataGridColumn dataGridColumn) {
			return ProbeSoilParamsInfo.IsParamChemicalComposite(GetColumnIdNotNullable(dataGridColumn));
		}
		#endregion ChemParams related


		/// <summary>
		/// Both shortcuts do nothing unless EnableExcluding is set. Keys other than F3 and F4 are
		/// passed through untouched.
		/// </summary>
		private void ExtDataGrid_OnKeyDown(object sender, KeyEventArgs e) {
			if (!EnableExcluding) return;

			switch (e.Key) {
				case Key.F3:
					// Исключение значения
					ExcludeCurrentValue();
					break;
				case Key.F4:
					// Исключение испытания
					ExcludeCurrentProbe();
					break;
			}
		}

		/// <summary>
		/// Commits a pending cell edit before the collection re-sorts, so the edited value is kept
		/// while rows move.
		/// </summary>
		private void OnUpdateSorting() {
			if (ExtDataGrid.IsEditing) {
				ExtDataGrid.CommitEdit();
			}
		}

		/// <summary>
		/// Toggles every selected row on its own. With a mixed selection, excluded rows become
		/// included and included rows become excluded.
		/// </summary>
		protected override void ExcludeCurrentProbe() {
			foreach (var item in ExtDataGrid.SelectedItems) {
				((SoilProbeVM)item).ToggleExcludeProbe();
			}
		}

		/// <summary>
		/// Does nothing when the current item is not a SoilProbeVM or the current column is not an
		/// experimental parameter.
		/// </summary>
		protected override void ExcludeCurrentValue() {
			var item = ExtDataGrid.CurrentItem as SoilProbeVM;
			if (item == null) return;

			SoilProbeParams column = GetColumnIdNotNullable(ExtDataGrid.CurrentColumn);
			if (SoilProbeUtils.IsProbeParamExperimental(column)) {				
				item.ToggleExcludeValue(column);
			}
		}

		protected override string GetIsWholeProbeExcludedPropName() {
			return SoilProbeVM.PropertyNames.IsWholeProbeExcluded;
		}

		protected override string GetExcludedParamsInfoPropName() {
			return SoilProbeVM.PropertyNames.ExcludedParamsInfo;
		}

		protected override IValueConverter GetExcludeStateExtractor() {
			return SoilExcludeInfoExtractor.Instance;
		}

		#region Shif functions
		/// <summary>
		/// ShiftParamsDependency selects both shift sets, and any parameter outside the two shift
		/// results returns 0. The count only grows when startPos is given. For example, startPos 5
		/// with two matching columns sets DisplayIndex 6 and 7 and returns 2, while a null startPos
		/// changes visibility only and returns 0.
		/// </summary>
		static int ShowShiftParams(SoilProbeParams probeParam, Func<SoilProbeParams[]> getShiftParams, ExtendedDataGrid grid, int? startPos = null)
		{
			bool isShift1 = probeParam == SoilProbeParams.ShiftParam1Result || probeParam == SoilProbeParams.ShiftParamsDependency;
			bool isShift2 = probeParam == SoilProbeParams.ShiftParam2Result || probeParam == SoilProbeParams.ShiftParamsDependency;
			if (!isShift1 && !isShift2)
			{
				return 0;
			}

			int cnt = 0;
			var shiftParams = getShiftParams();
			foreach (var param in SoilProbeUtils.GetShiftParams(isShift1, isShift2))
			{
				var col = grid.Columns.FirstOrDefault(c => GetColumnId(c) == param);
				if (col != null)
				{
					col.Visibility = shiftParams.Any(item => item == param) ? Visibility.Visible : Visibility.Collapsed;
					if (startPos != null) col.DisplayIndex = ++cnt + startPos.Value;
				}
			}
			return cnt;
		}

		/// <summary>
		/// Same pattern as ShowShiftParams for the TriaxCompress group. Dispatcher processing stays
		/// disabled until the using block is disposed, so the column changes are made without other
		/// queued work running between them.
		/// </summary>
		static int ShowTriaxCompressParams(
			SoilProbeParams probeParam,
			Func<SoilProbeParams[]> getTriaxCompressParams,
			ExtendedDataGrid grid,
			Dispatcher dispatcher,
			int? startPos = null)
		{
			using (dispatcher.DisableProcessing())
			{
				if (!SoilProbeUtils.IsTriaxCompressGroupParam(probeParam))
				{
					return 0;
				}

				int cnt = 0;
				var triaxCompressParams = getTriaxCompressParams();
				foreach (var param in SoilProbeUtils.GetTriaxCompressParams())
				{
					var col = grid.Columns.FirstOrDefault(c => GetColumnId(c) == param);
					if (col != null)
					{
						col.Visibility = triaxCompressParams.Any(item => item == param) ? Visibility.Visible : Visibility.Collapsed;
						if (startPos != null) col.DisplayIndex = ++cnt + startPos.Value;
					}
				}
				return cnt;
			}
		}

		/// <summary>
		/// Same pattern for the Dalniis columns. The whole pass, including the early return, runs
		/// with dispatcher processing disabled.
		/// </summary>
		static int ShowDalniis(
			SoilProbeParams probeParam, 
			Func<SoilProbeParams[]> getShiftDalniisParams, 
			ExtendedDataGrid grid,
			Dispatcher dispatcher,
			int? startPos = null)
		{
			using (dispatcher.DisableProcessing())
			{
				if (!SoilProbeUtils.IsShiftDalniisParam(probeParam))
				{
					return 0;
				}

				int cnt = 0;
				var v = getShiftDalniisParams();
				foreach (var param in SoilProbeUtils.GetShiftDalniisParams())
				{
					var col = grid.Columns.FirstOrDefault(c => GetColumnId(c) == param);
					if (col != null)
					{
						col.Visibility = v.Any(item => item == param) ? Visibility.Visible : Visibility.Collapsed;
						if (startPos != null) col.DisplayIndex = ++cnt + startPos.Value;
					}
				}
				return cnt;
			}
		}
		#endregion Shif functions

		/// <summary>
		/// A column with no parameter id is treated as fixed, just like a parameter that
		/// ProbeSoilParamsInfo reports as fixed.
		/// </summary>
		static bool IsColFixedFunc(DataGridColumn dataGridColumn)
		{
			var colId = GetColumnId(dataGridColumn);
			return colId == null || ProbeSoilParamsInfo.IsParamFixed(colId.Value);
		}

		static bool ColIdComparer(DataGridColumn dataGridColumn, SoilProbeParams id)
		{
			return GetColumnId(dataGridColumn) == id;
		}

		/// <summary>
		/// Order matters here. The columns are arranged first, then subscribers get the providers,
		/// then the guid is stored for the next OnFirstTimeLoaded, the width hook is attached again
		/// and the Dalniis refresh is queued to run after this call.
		/// </summary>
		private void ShowGroup(SoilProbesGroupViewModel groupVM)
		{
			if (groupVM == null)
				return;

			using (new BusyStateHelper(true))
			{
				ShowGroup(ExtDataGrid, this.Dispatcher, groupVM,
					_getShiftParamsFunc,
					_getShiftDalniisParamsFunc,
					_getTriaxCompressParamsFunc);

				_selectedGroupChanged.Invoke(SelectedGroup, new Tuple<Func<SoilProbeParams[]>, Func<SoilProbeParams[]>, Func<SoilProbeParams[]>>(_getShiftParamsFunc, _getShiftDalniisParamsFunc, _getTriaxCompressParamsFunc));

				UIOptionsVM.SelectedSoilProbesGroupKey = groupVM.Guid;

				ExtDataGrid.PreviewMouseDown += ExtDataGridOnPreviewMouseDown;

				ShowDalniisParams();
			}
		}

		/// <summary>
		/// When true, freezes every column up to and including IgeNumberColumn. If it sits at index
		/// 3, FrozenColumnCount becomes 4, and if it is absent, IndexOf returns -1 and the count
		/// becomes 0.
		/// </summary>
		public static readonly DependencyProperty AreFixedColumnsFrozenProperty =
			DependencyProperty.Register(nameof(AreFixedColumnsFrozen),
				typeof(bool), typeof(SoilProbesDataGrid),
				new PropertyMetadata(false, AreFixedColumnsFrozenPropertyChangedCallback));

		private static void AreFixedColumnsFrozenPropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			if (!(sender is SoilProbesDataGrid ctrl)) return;
			if ((bool)e.NewValue)
			{
				ctrl.ExtDataGrid.FrozenColumnCount = ctrl.ExtDataGrid.Columns.IndexOf(ctrl.IgeNumberColumn) + 1;
			}
			else
			{
				ctrl.ExtDataGrid.FrozenColumnCount = 0;
			}
		}

		public bool AreFixedColumnsFrozen
		{
			set { this.SetValue(AreFixedColumnsFrozenProperty, value); }
		}

		public static readonly DependencyProperty DisplayRowHeadersProperty =
			DependencyProperty.Register(nameof(DisplayRowHeaders),
				typeof(bool), typeof(SoilProbesDataGrid),
				new PropertyMetadata(true, DisplayRowHeadersPropertyChangedCallback));

		/// <summary>
		/// Only a false value acts, by shrinking the row headers to a width of 1. A later true
		/// value does not widen them again.
		/// </summary>
		private static void DisplayRowHeadersPropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs args)
		{
			if (!(sender is SoilProbesDataGrid ctrl)) return;
			if (!(bool)args.NewValue)
			{
				ctrl.ExtDataGrid.RowHeaderWidth = 1;
			}
		}

		public bool DisplayRowHeaders
		{
			set { this.SetValue(DisplayRowHeadersProperty, value); }
		}

		public static readonly DependencyProperty ShowContextMenuProperty =
			DependencyProperty.Register(nameof(ShowContextMenu),
				typeof(bool), typeof(SoilProbesDataGrid),
				new PropertyMetadata(true, ContextMenuVisibilityChangedCallback));

		/// <summary>
		/// Only a false value acts, by removing the grid's ContextMenu. Setting it back to true
		/// does not restore the menu.
		/// </summary>
		private static void ContextMenuVisibilityChangedCallback(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			if (!((bool)args.NewValue)
				&& obj is SoilProbesDataGrid ctrl)
			{
				ctrl.ExtDataGrid.ContextMenu = null;
			}
		}

		public bool ShowContextMenu
		{
			get { return (bool)GetValue(ShowContextMenuProperty); }
			set { SetValue(ShowContextMenuProperty, value); }
		}


		#region Selected group
		public static readonly DependencyProperty SelectedGroupProperty =
			DependencyProperty.Register(nameof(SelectedGroup),
				typeof(SoilProbesGroupViewModel), typeof(SoilProbesDataGrid),
				new FrameworkPropertyMetadata(SelectedGroup_OnChanged));

		/// <summary>
		/// Every change of SelectedGroup, including those made through SetCurrentValue, goes
		/// through ShowGroup, which ignores null.
		/// </summary>
		private static void SelectedGroup_OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (d is SoilProbesDataGrid ctrl)
			{
				ctrl.ShowGroup(e.NewValue as SoilProbesGroupViewModel);
			}
		}

		public SoilProbesGroupViewModel SelectedGroup
		{
			get { return (SoilProbesGroupViewModel)GetValue(SelectedGroupProperty); }
			set { SetValue(SelectedGroupProperty, value); }
		}
		#endregion Selected group

		#region Selection data
		/// <summary>
		/// Has no change callback, so this control does not react when the value changes.
		/// </summary>
		public static readonly DependencyProperty ProbeSelectionDataProperty = DependencyProperty.Register(nameof(ProbeSelectionData),
			typeof (SelectionTrackData<SoilProbeVM>), typeof (SoilProbesDataGrid), new PropertyMetadata(null));

		/// <summary>
		/// Объект для отслеживания выделения измерений
		/// </summary>
		public SelectionTrackData<SoilProbeVM> ProbeSelectionData
		{
			get { return (SelectionTrackData<SoilProbeVM>)GetValue(ProbeSelectionDataProperty); }
			set { SetValue(ProbeSelectionDataProperty, value); }
		}
		#endregion Selection data

		/// <summary>
		/// Queued at Background priority so it runs after pending higher-priority dispatcher work.
		/// It uses the first group parameter that is a shift parameter or ShiftParamsDependency and
		/// passes no startPos, so columns are shown or hidden but not moved. SelectedGroupChanged
		/// is raised even when no shift parameter is found.
		/// </summary>
		public void ShowShiftParams()
		{
			Dispatcher.BeginInvoke(DispatcherPriority.Background,
				new Action(() =>
				{
					if (ExtDataGrid.ItemsSource == null || SelectedGroup == null)
						return;

					// ShiftParam
					var shiftParamVM = SelectedGroup.GroupParamsList.FirstOrDefault(item => 
						SoilProbeUtils.IsShiftGroupParam(item.ParamId)
						|| item.ParamId == SoilProbeParams.ShiftParamsDependency);

					if (shiftParamVM != null)
					{
						ShowShiftParams(shiftParamVM.ParamId, _getShiftParamsFunc, ExtDataGrid);
					}
					_selectedGroupChanged.Invoke(SelectedGroup, new Tuple<Func<SoilProbeParams[]>, Func<SoilProbeParams[]>, Func<SoilProbeParams[]>>(_getShiftParamsFunc, _getShiftDalniisParamsFunc, _getTriaxCompressParamsFunc));
				}));
		}

		/// <summary>
		/// Queued at Background priority like ShowShiftParams. Subscribers are notified after the
		/// Dalniis columns have been updated.
		/// </summary>
		public void ShowDalniisParams()
		{
			Dispatcher.BeginInvoke(DispatcherPriority.Background,
				new Action(() =>
				{
					ShowDalniisParams(ExtDataGrid, SelectedGroup, _getShiftDalniisParamsFunc, Dispatcher);

					_selectedDalniisChanged.Invoke(SelectedGroup, _getShiftDalniisParamsFunc);
				}));
		}

		/// <summary>
		/// Returns early when there are no rows or no group, which also keeps the provider from
		/// reading a null ItemsSource. Only the first Dalniis parameter in the group decides which
		/// columns are shown.
		/// </summary>
		public static void ShowDalniisParams(ExtendedDataGrid grid, SoilProbesGroupViewModel groupVM, Func<SoilProbeParams[]> getShiftDalniisParams, Dispatcher dispatcher)
		{
			if (grid.ItemsSource == null || groupVM == null)
				return;

			// ShiftParam
			var shiftDalniisParamVM = groupVM.GroupParamsList
				.FirstOrDefault(item => SoilProbeUtils.IsShiftDalniisParam(item.ParamId));

			if (shiftDalniisParamVM != null)
			{
				ShowDalniis(shiftDalniisParamVM.ParamId, getShiftDalniisParams, grid, dispatcher);
			}
		}

		/// <summary>
		/// The add and remove accessors forward to _selectedGroupChanged instead of a plain
		/// delegate field.
		/// </summary>
		public event Action<SoilProbesGroupViewModel, Tuple<Func<SoilProbeParams[]>, Func<SoilProbeParams[]>, Func<SoilProbeParams[]>>> SelectedGroupChanged
		{
			add { _selectedGroupChanged.AddSubscriber(value); }
			remove
			{
				_selectedGroupChanged.RemoveSubscriber(value);
			}
		}

		public event Action<SoilProbesGroupViewModel, Func<SoilProbeParams[]>> SelectedDalniisChanged
		{
			add { _selectedDalniisChanged.AddSubscriber(value); }
			remove
			{
				_selectedDalniisChanged.RemoveSubscriber(value);
			}
		}

		#region group columns manipulations
		/// <summary>
		/// GridUIWorkHelper.ShowGroupColumns receives the group's parameter ids in order, plus the
		/// last fixed position. For each parameter the callback tries the shift columns, then
		/// Dalniis, then TriaxCompress, and the first non-zero count is handed back to
		/// ShowGroupColumns.
		/// </summary>
		public static void ShowGroup(ExtendedDataGrid grid, Dispatcher dispatcher, SoilProbesGroupViewModel groupVM,
			Func<SoilProbeParams[]> getShiftParams, Func<SoilProbeParams[]> getDalniisParams, Func<SoilProbeParams[]> getTriaxcompressParams)
		{
			GridUIWorkHelper.ShowGroupColumns(dispatcher, grid.Columns, ColIdComparer, IsColFixedFunc, ProbeSoilParamsInfo.IsParamFixed, 
				groupVM.GroupParamsList.Select(it => it.ParamId).ToList(), ParamsInfoHolder.SoilParams.LastFixedParamPos,
				(param, startPos) =>
				{
					int rc = ShowShiftParams(param, getShiftParams, grid, startPos);
					if (rc == 0)
						rc = ShowDalniis(param, getDalniisParams, grid, dispatcher, startPos);
					if (rc == 0)
						rc = ShowTriaxCompressParams(param, getTriaxcompressParams, grid, dispatcher, startPos);
					return rc;
				});
		}
		#endregion group columns manipulations
	}
}
