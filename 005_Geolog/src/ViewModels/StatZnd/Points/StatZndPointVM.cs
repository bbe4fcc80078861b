/*
 * Presents one static sounding point: its coordinates, subsidence, device type, measurements and
 * soil layers, with editing commands for the measurements. Layers come from the point's own
 * collection when it is not linked to a hole, or from the linked hole's view model when it is; the
 * link is cached and the cache is cleared on hole removal or restore messages and on model
 * replacement. Most edits record old and new values through Modify. They then refresh the plot
 * subscribers and forward a dependency-change notice to the parent point collection, which the
 * carrying-capacity variants listen to for recalculation. The constructor registers with the
 * messenger, and UnsubscribeEvents unregisters.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Geolog.Helpers.Messages;
using Geolog.Helpers.Rules;
using Geolog.Helpers.WeakEvents;
using Geolog.Properties;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Helpers;
using Geolog.ViewModels.Holes;
using Geolog.ViewModels.Holes.Layers;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.StatZnd.Measurements;
using Geolog.ViewModels.StatZnd.Modules;
using Geolog.ViewModels.Wgs84Coordinates;
using Common.EnumExtensions;
using Common.Utils;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers;
using Geolog.ViewModels.Locator;

namespace Geolog.ViewModels.StatZnd.Points
{
	public sealed class StatZndPointVM : LayerObjectVM<Sybedor.StatZnd.Points.StatZndPoint,
		Sybedor.StatZnd.Points.StatZndPoint.StatZndPointData>, IAddRemoveCommands
	{
		#region Поля

		private readonly StatZndMeasurementCollVM _measurements;

		#endregion

		#region Методы

		/// <summary>
		/// The parent must be a StatZndPointCollectionVM or the cast throws; the collection
		/// re-raises the notice to calculation listeners.
		/// </summary>
		private void RaiseCalcsDependenciesChanged()
		{
			((StatZndPointCollectionVM)CollectionViewModel).RaiseCalcsDependenciesChanged();
		}

		/// <summary>
		/// Layer edits are recorded against this point only when it owns its layers; linked layers
		/// belong to the hole. Plot, measurements and calculations refresh either way.
		/// </summary>
		public void GeoLayers_OnChanged(IEnumerable<Sybedor.Holes.Layers.GeoLayer> oldLayers, IEnumerable<Sybedor.Holes.Layers.GeoLayer> newLayers)
		{
			if (!IsGeoHoleLink)
			{
				Modify(() => GeoApiLayers, oldLayers, newLayers);
			}
			
			RaiseRefreshPlotAndColumn();
			Measurements.GeoLayers_OnChanged();

			RaiseCalcsDependenciesChanged();
		}

		/// <summary>
		/// The getter is an iterator, so it walks the live measure collection at enumeration time,
		/// not when the property is read. Modify uses this property as the target for restoring old
		/// measure lists.
		/// </summary>
		public IEnumerable<Sybedor.StatZnd.Measurements.StatZndMeasurement> GeoApiMeasures
		{
			get
			{
				foreach (var measure in Measurements.Measures)
					yield return measure;
			}
			set => Measurements.ReplaceMeasuresAndNotify(value);
		}

		private void OnMeasuresChanged(IEnumerable<Sybedor.StatZnd.Measurements.StatZndMeasurement> oldMeasures, 
			IEnumerable<Sybedor.StatZnd.Measurements.StatZndMeasurement> newMeasures)
		{
			Modify(() => GeoApiMeasures, oldMeasures, newMeasures);

			RaiseRefreshPlotAndColumn();
			RaiseCalcsDependenciesChanged();
		}

		/// <summary>
		/// The copy is taken before the new item is added, so the recorded old state lacks it.
		/// </summary>
		private void InitializeNewMeasurement_Execute()
		{
			var oldMeasures = Measurements.MakeMeasuresCopy();
			Measurements.InitializeNewItem();
			OnMeasuresChanged(oldMeasures, Measurements.Measures);
		}

		/// <summary>
		/// Turns a hole link into owned layers. The hole's model collection is captured before
		/// unlinking, because afterwards GeoHoleVM looks up an empty GUID. Setting GeoHoleVM to
		/// null runs its setter, which builds a fresh owned collection over the model's layers.
		/// That collection is then filled with a deep copy and its view models rebuilt against the
		/// hole's layers captured as the old state.
		/// </summary>
		private void CreateLayersByGeoHole_Execute()
		{
			bool doCopy = MsgSender.Question(Resources.StatZnd_CopyGeoLayersFromHoleQuestion, null);
			if (!doCopy)
				return;
			
			IEnumerable<Sybedor.Holes.Layers.GeoLayer> oldMeasures = GeoLayers.MakeLayersCopy();
			Sybedor.Holes.Layers.GeoLayerCollection geoHolelayers = GeoHoleVM.GeoLayers.LayersCollectionModel;
			GeoHoleVM = null;

			_geoLayers.LayersCollectionModel.DeepInsideCopy(geoHolelayers);
			_geoLayers.RebuildLayersVm(oldMeasures);

			RaiseCalcsDependenciesChanged();
		}
		#endregion

		/// <summary>
		/// Refreshes the plot only if some layer is bound to the changed IGE, compared by GUID; it
		/// returns at the first match so the refresh happens once.
		/// </summary>
		public void OnIgeClassificationChanged(IgeVM ige)
		{
			if (ige == null) return;
			GeoLayerCollectionVM curgeolayers = GeoLayers;
			if (curgeolayers == null) return;

			foreach (GeoLayerVm gl in curgeolayers.LayersCollection)
			{
				IgeVM glige = gl.BoundIge;
				if (glige != null && glige.Guid == ige.Guid)
				{
					RaiseRefreshPlotAndColumn();
					return;
				}
			}

		}

		public StatZndMeasurementCollVM Measurements { get { return _measurements; } }

		/// <summary>
		/// Backs the RefreshPlot event: add and remove forward here, and RaiseRefreshPlotAndColumn
		/// invokes it.
		/// </summary>
		private readonly WeakEventImplAction<IReadOnlyCollection<StatZndMeasurementVM>, GeoLayerCollectionVM> _refreshPlotHandler =
			new WeakEventImplAction<IReadOnlyCollection<StatZndMeasurementVM>, GeoLayerCollectionVM>();

		#region Конструкторы

		/// <summary>
		/// Measurements are created before RaiseRefreshPlotAndColumn, which reads
		/// Measurements.ViewModelCollection and would fail on a null field. Owned layers are built
		/// only for unlinked points.
		/// </summary>
		public StatZndPointVM(Sybedor.StatZnd.Points.StatZndPoint statZndPoint, ICollectionViewModel parentCollection)
			: base(statZndPoint, parentCollection)
		{
			InsertItemCmd = new RelayCommand(AddAfter_Execute, AddAfter_CanExecute, false);
			InitNewMeasurementCmd = new RelayCommand(InitializeNewMeasurement_Execute, false);
			DeleteItemCmd = new RelayCommand(DeleteMeasurements_Execute, DeleteMeasurements_CanExecute, false);

			if (!IsGeoHoleLink)
			{
				_geoLayers = new GeoLayerCollectionVM(DataObject.Layers);
				_geoLayers.LayersChanged += GeoLayers_OnChanged;
			}
			_measurements = new StatZndMeasurementCollVM(this);
			_measurements.MeasuresChanged += OnMeasuresChanged;
			
			CreateByGeoHoleCmd = new RelayCommand(CreateLayersByGeoHole_Execute, CreateByGeoHole_CanExecute, false);
			RaiseRefreshPlotAndColumn();

			WGS84Coordinates = new WGS84CoordinatesVM(statZndPoint.WGS84Coordinates);
			WGS84Coordinates.Changed += WGS84CoordinatesOnChanged;

			Messenger.Default.Register<HoleRemovedMessage>(this, GeoHole_OnRemoved, false);
			Messenger.Default.Register<HoleRestoreMessage>(this, GeoHole_OnRestored, false);
		}

		private void WGS84CoordinatesOnChanged()
		{
			Modify(() => WGS84Coordinates);
		}
		#endregion

		#region CreateByGeoHoleCmd

		private bool CreateByGeoHole_CanExecute()
		{
			return IsGeoHoleLink && GeoHoleVM != null;
		}

		#endregion

		#region GeoHole link handling

		/// <summary>
		/// Messages about other holes are ignored. Clearing the cache makes the next GeoHoleVM read
		/// look the hole up again.
		/// </summary>
		private void GeoHole_OnRemoved(HoleRemovedMessage msg)
		{
			if (msg.ItemGuid != DataObject.GeoHoleGuid)
				return;

			_geoHoleVMCached = null;
			RaisePropertyChanged(PropertyNames.GeoHoleVM);
			RaisePropertyChanged(PropertyNames.GeoLayers);

			RaiseRefreshPlotAndColumn();
			ModifyViewModelOnly();

			RaiseCalcsDependenciesChanged();
		}
		
		/// <summary>
		/// Reading GeoHoleVM performs a fresh lookup and repopulates the cache before bindings are
		/// refreshed.
		/// </summary>
		private void GeoHole_OnRestored(HoleRestoreMessage msg)
		{
			if (msg.ItemGuid != DataObject.GeoHoleGuid)
				return;

			_geoHoleVMCached = GeoHoleVM;
			RaisePropertyChanged(PropertyNames.GeoHoleVM);
			RaisePropertyChanged(PropertyNames.GeoLayers);

			RaiseRefreshPlotAndColumn();
			ModifyViewModelOnly();

			RaiseCalcsDependenciesChanged();
		}

		#endregion

		public RelayCommand CreateByGeoHoleCmd { get; private set; }

		public event System.Action<IReadOnlyCollection<StatZndMeasurementVM>, GeoLayerCollectionVM> RefreshPlot
		{
			add { _refreshPlotHandler.AddSubscriber(value); }
			remove { _refreshPlotHandler.RemoveSubscriber(value); }
		}

		#region Методы

		/// <summary>
		/// Subscribers get the current measurement view models and layers; the layers are null when
		/// a linked hole cannot be found.
		/// </summary>
		public void RaiseRefreshPlotAndColumn()
		{
			RaisePropertyChanged(PropertyNames.ModulesColumn);
			_refreshPlotHandler.Invoke(Measurements.ViewModelCollection, GeoLayers);
		}

		#endregion

		/// <summary>
		/// Unchanged values return early, so re-entering the same number records no change. Of the
		/// three coordinates only Z also notifies calculation listeners.
		/// </summary>
		public double? CoordinateX
		{
			get { return DataObject.Coordinates.X; }
			set
			{
				if (MathUtils.Equals(DataObject.Coordinates.X, value))
					return;

				var oldValue = DataObject.Coordinates.X;
				DataObject.Coordinates.X = value;
				Modify(() => CoordinateX, oldValue, value);
			}
		}

		public double? CoordinateY
		{
			get { return DataObject.Coordinates.Y; }
			set
			{
				if (MathUtils.Equals(DataObject.Coordinates.Y, value))
					return;

				var oldValue = DataObject.Coordinates.Y;
				DataObject.Coordinates.Y = value;
				Modify(() => CoordinateY, oldValue, value);
			}
		}

		public double? CoordinateZ
		{
			get { return DataObject.Coordinates.Z; }
			set
			{
				if (MathUtils.Equals(DataObject.Coordinates.Z, value))
					return;

				var oldValue = DataObject.Coordinates.Z;
				DataObject.Coordinates.Z = value;
				Modify(() => CoordinateZ, oldValue, value);

				RaiseCalcsDependenciesChanged();
			}
		}

		public static IEnumerable<KeyValuePair<Sybedor.StatZnd.Points.SubsidenceTypes, string>> SubsidenceTypes
		{
			get { return EnumUtils.GetEnumValuesAndDescriptions<Sybedor.StatZnd.Points.SubsidenceTypes>(); }
		}

		/// <summary>
		/// Choosing NoSubsidence also sets Subsidence to 0 through its own setter, which records
		/// its change before this type change is recorded.
		/// </summary>
		public Sybedor.StatZnd.Points.SubsidenceTypes SubsidenceType
		{
			get { return DataObject.SubsidenceType; }
			set
			{
				if (DataObject.SubsidenceType == value)
					return;

				var oldValue = DataObject.SubsidenceType;
				DataObject.SubsidenceType = value;

				if (value == Sybedor.StatZnd.Points.SubsidenceTypes.NoSubsidence)
					Subsidence = 0;

				Modify(() => SubsidenceType, oldValue, value);
			}
		}

		public string ZndDeviceType
		{
			get { return DataObject.ZndDeviceType; }
			set
			{
				if (DataObject.ZndDeviceType == value)
					return;

				var oldValue = DataObject.ZndDeviceType;
				DataObject.ZndDeviceType = value;
				Modify(() => ZndDeviceType, oldValue, value);
			}
		}

		/// <summary>
		/// Builds new wrapper objects on every read, which is why a property-changed event is
		/// enough to refresh the column.
		/// </summary>
		public IEnumerable<ModuleColumnVM> ModulesColumn
		{
			get { return DataObject.GetModulesColumn().Select(mes => new ModuleColumnVM(mes)); }
		}

	
		public double Subsidence
		{
			// A missing model value reads as 0.
			get { return DataObject.Subsidence.GetValueOrDefault(); }
			set
			{
				if (MathUtils.Equals(DataObject.Subsidence, value))
					return;

				var oldValue = DataObject.Subsidence;
				DataObject.Subsidence = value;
				Modify(() => Subsidence, oldValue, value);
			}
		}

		#region GeoHole

		#region Referenced Hole View-Model

		private Holes.HoleVM _geoHoleVMCached = null;
		/// <summary>
		/// The getter caches only a found hole; a null result is looked up again on each read. The
		/// setter ignores reassigning the already linked hole but always accepts null, which clears
		/// the link GUID. When no hole results, a fresh owned layer collection is created and
		/// subscribed. Otherwise, if the user agrees, the hole's coordinates are copied through
		/// this point's setters, each recording its own change.
		/// </summary>
		public Holes.HoleVM GeoHoleVM
		{
			get
			{
				return _geoHoleVMCached =_geoHoleVMCached ??
				       VMLocator.ModelStatic.ProjectData.HoleCollectionVM.FindViewModel(DataObject.GeoHoleGuid);
			}
			set
			{
				if (value != null && DataObject.GeoHoleGuid == value.Guid)
					return;

				var oldValue = GeoHoleVM;
				DataObject.GeoHoleGuid = (value == null) ? System.Guid.Empty : value.Guid;
				_geoHoleVMCached = value;

				if (GeoHoleVM == null)
				{
					_geoLayers = new GeoLayerCollectionVM(DataObject.Layers);
					_geoLayers.LayersChanged += GeoLayers_OnChanged;
				}
				else if (CopyHoleCoordinatesQuestion)
				{
						CoordinateX = GeoHoleVM.CoordinateX;
						CoordinateY = GeoHoleVM.CoordinateY;
						CoordinateZ = GeoHoleVM.CoordinateZ;

						WGS84Coordinates.LatitudeDecimal = GeoHoleVM.WGS84Coordinates.LatitudeDecimal;
						WGS84Coordinates.LongitudeDecimal = GeoHoleVM.WGS84Coordinates.LongitudeDecimal;
				}

				

				Modify(() => GeoHoleVM, oldValue, _geoHoleVMCached);

				RaisePropertyChanged(PropertyNames.GeoLayers);

				Measurements.GeoLayers_OnChanged();
				RaiseRefreshPlotAndColumn();

				RaiseCalcsDependenciesChanged();
			}
		}

		/// <summary>
		/// Same link update as the GeoHoleVM setter, but without the coordinate question and
		/// recording only the property name, not old and new values.
		/// </summary>
		public void SetHoleLink(HoleVM value)
		{
			if (value != null && DataObject.GeoHoleGuid == value.Guid)
				return;

			DataObject.GeoHoleGuid = (value == null) ? System.Guid.Empty : value.Guid;
			_geoHoleVMCached = value;

			if (GeoHoleVM == null)
			{
				_geoLayers = new GeoLayerCollectionVM(DataObject.Layers);
				_geoLayers.LayersChanged += GeoLayers_OnChanged;
			}
			
			Modify(PropertyNames.GeoHoleVM);

			RaisePropertyChanged(PropertyNames.GeoLayers);

			Measurements.GeoLayers_OnChanged();
			RaiseRefreshPlotAndColumn();

			RaiseCalcsDependenciesChanged();
		}
		#endregion

		#endregion


		#region Команды добавления, удаления

		/// <summary>
		/// Enabled only with exactly one selected measurement after which the collection allows an
		/// insert; the inserted item becomes the selection.
		/// </summary>
		private bool AddAfter_CanExecute()
		{
			return Measurements.SelectionData.HasSingleSelection 
				&& Measurements.CanAddAfter(Measurements.SelectionData.SingleSelected);
		}

		private void AddAfter_Execute()
		{
			var vm = Measurements.AddAfter();
			Measurements.SelectionData.SelectItem(vm);
		}

		private bool DeleteMeasurements_CanExecute()
		{
			return Measurements.SelectionData.HasSelection;
		}

		/// <summary>
		/// After confirmation, the selection is copied to an array first, so removing items cannot
		/// change the sequence being iterated.
		/// </summary>
		private void DeleteMeasurements_Execute()
		{
			bool ok = MsgSender.Question(Resources.DeleteSelectedMeasurements_Question, null);
			if (!ok) return;

			foreach (var vm in Measurements.SelectionData.Selected.ToArray())
			{
				Measurements.Remove(vm);
			}
		}

        public ICommand InsertItemCmd { get; private set; }

        public ICommand InitNewMeasurementCmd 
        {
            get; private set;
        }
        
        public ICommand DeleteItemCmd { get; private set; }

		/// <summary>
		/// Флаг, показывающий, что ЗНД привязан к скважине.
		/// </summary>
		private bool IsGeoHoleLink => DataObject.IsLinkedToGeoHole;

		private GeoLayerCollectionVM _geoLayers;
		/// <summary>
		/// Returns null for a linked point whose hole is not found; callers such as
		/// RaiseRefreshPlotAndColumn pass that null on.
		/// </summary>
		public override GeoLayerCollectionVM GeoLayers
		{
			get
			{
				if (!IsGeoHoleLink)
					return _geoLayers;

				var holeVM = GeoHoleVM;
				return holeVM == null ? null : holeVM.GeoLayers;
			}
		}


		

		/// <summary>
		/// Names are taken from lambdas, so renaming a property keeps these strings in step.
		/// </summary>
		private static class PropertyNames
		{
			public static readonly string GeoLayers = CommonHelpers.GetTypePropertyName<StatZndPointVM>(i => i.GeoLayers);
			public static readonly string GeoHoleVM = CommonHelpers.GetTypePropertyName<StatZndPointVM>(i => i.GeoHoleVM);
			public static readonly string ModulesColumn = CommonHelpers.GetTypePropertyName<StatZndPointVM>(i => i.ModulesColumn);
		}

		public WGS84CoordinatesVM WGS84Coordinates { get; private set; }
		#endregion

		/// <summary>
		/// A linked point takes its layers from the hole, so only measurements refresh; an unlinked
		/// point reuses its layer collection or creates one. The cache is cleared so the next hole
		/// lookup uses the new model's GUID, then bindings and calculation listeners are refreshed.
		/// </summary>
		protected override void OnDataObjectChanged()
		{
			if (IsGeoHoleLink)
				Measurements.UpdateMeasurements();
			else
			{
				if (_geoLayers == null)
				{
					// A collection made here is subscribed to LayersChanged, like the ones
					// made in the constructor and the hole setter.
					_geoLayers = new GeoLayerCollectionVM(DataObject.Layers);
					_geoLayers.LayersChanged += GeoLayers_OnChanged;
				}
				else
					_geoLayers.RefreshLayers(DataObject.Layers);

				Measurements.UpdateMeasurements();
			}

			RefreshGeoLayersChangeSubscriptions();
			WGS84Coordinates.Refresh(DataObject.WGS84Coordinates);
			RaiseRefreshPlotAndColumn();

			_geoHoleVMCached = null;
			UpdateBindings();
			RaiseCalcsDependenciesChanged();
		}

		/// <summary>
		/// Only clears the hole cache; OnDataObjectChanged clears it again after the plot refresh.
		/// </summary>
		private void RefreshGeoLayersChangeSubscriptions()
		{
			_geoHoleVMCached = null;
		}

		protected override List<BaseRule> CreateRules()
		{
			return base.CreateRules();
		}

		/// <summary>
		/// Unregisters this recipient from all messenger messages, pairing with the two
		/// registrations in the constructor.
		/// </summary>
		public override void UnsubscribeEvents()
		{
			base.UnsubscribeEvents();
			Messenger.Default.Unregister(this);
		}
	}

}
