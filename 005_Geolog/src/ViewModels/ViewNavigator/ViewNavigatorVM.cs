/*
 * Keeps one adapter per navigator tab and points each adapter at the data collections of the open
 * source and project. The constructor places each adapter both in a public property, used to set
 * data, and in one of two arrays, used to clear data. _projectCollInfos holds the project data;
 * _sharedCollInfos holds catalogues and devices. OnOpenOrClosed uses IsSourceOpened and
 * IsProjectOpened to decide what to set or clear, then calls UpdateBindings so the tab bindings
 * re-read the flags. ProjectName is computed from the locator, so callers announce its change
 * through RaiseProjectNameChanged.
 */
namespace Geolog.ViewModels.ViewNavigator
{
    using BaseCode;
    using Helpers;
    using Holes;
    using JetBrains.Annotations;
    using Locator;
    using Projects;
    using System.Linq;
    using System.Linq.Expressions;

    /// <summary>
    /// ViewModel для навигации по скважинам, лабораторным опробованиям, пробам и т.д.
    /// </summary>
    /// <seealso cref="Geolog.ViewModels.BaseCode.UpdateBindingsVM" />
    public sealed class ViewNavigatorVM : UpdateBindingsVM
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ViewNavigatorVM"/> class.
        /// </summary>
        public ViewNavigatorVM()
        {
            // Each entry is an assignment expression. It stores a new adapter in the property and
            // yields that same instance as the array element, so the property and the array refer
            // to one object. ProjectPropertiesInfo and HoleCollInfo are given derived adapter
            // types here.
            _projectCollInfos = new CollectionBaseInfoAdapterVM[]
            {
                #region Командировка, скважины, опробования, пробы

                ProjectPropertiesInfo = new ProjectInfoAdapterVM(),
                HoleCollInfo = new HoleCollectionInfoAdapterVM(),
                StatZndCollInfo = new CollectionBaseInfoAdapterVM(),
                SoilProbeCollInfo = new CollectionBaseInfoAdapterVM(),
                WaterProbeCollInfo = new CollectionBaseInfoAdapterVM(),
                StatZndCollInfo = new CollectionBaseInfoAdapterVM(),
                DynZndZndCollInfo = new CollectionBaseInfoAdapterVM(),
                StampCollInfo = new CollectionBaseInfoAdapterVM(),
                ImpellerCollInfo = new CollectionBaseInfoAdapterVM(),
                CarryingCapCollInfo = new CollectionBaseInfoAdapterVM(),
                WhCollInfo = new CollectionBaseInfoAdapterVM(),
                IgeCollInfo = new CollectionBaseInfoAdapterVM(),
                SubsidenceTypeCollInfo = new CollectionBaseInfoAdapterVM(),
                #endregion
            };

            // Adapters for data that belongs to no project. The three composite adapters for lab
            // devices, field devices and colorimeters are in this array too. ClearSharedVMs
            // therefore empties them along with the rest, while SetSharedVMs fills them through
            // their own SetCollections.
            _sharedCollInfos = new CollectionBaseInfoAdapterVM[]
            {
                #region Приборы

                ProjectCollInfo = new CollectionBaseInfoAdapterVM(), 
                CodifierInfo = new CollectionBaseInfoAdapterVM(), 
                RockySoilsCatalogInfo = new CollectionBaseInfoAdapterVM(),
                LabDevInfo = new LabDevicesBaseInfoAdapterVM(),
                FieldDevInfo = new FieldDevicesInfoAdapterVM(),
                ColorimeterInfo = new ColorimeterInfoAdapterVM(), 
                AreometerCollInfo = new CollectionBaseInfoAdapterVM(), 
                BuksaCollInfo = new CollectionBaseInfoAdapterVM(), 
                FeColorimeterCollInfo = new CollectionBaseInfoAdapterVM(), 
                Nh4ColorimeterCollInfo = new CollectionBaseInfoAdapterVM(), 
                No2ColorimeterCollInfo = new CollectionBaseInfoAdapterVM(), 
                No3ColorimeterCollInfo = new CollectionBaseInfoAdapterVM(), 
                DynamometerCollInfo = new CollectionBaseInfoAdapterVM(), 
                RingCollInfo = new CollectionBaseInfoAdapterVM(), 
                CbCollInfo = new CollectionBaseInfoAdapterVM(), 
                CompressCollInfo = new CollectionBaseInfoAdapterVM(), 
                TriaxCompressCollInfo = new CollectionBaseInfoAdapterVM(), 
                PycnometerCollInfo = new CollectionBaseInfoAdapterVM(), 
                TigelCollInfo = new CollectionBaseInfoAdapterVM(), 
                CupCollInfo = new CollectionBaseInfoAdapterVM(), 
                CylinderCollInfo = new CollectionBaseInfoAdapterVM(), 
                DynZndDeviceCollInfo = new CollectionBaseInfoAdapterVM(),
                ImpellerDeviceTypeCollInfo = new CollectionBaseInfoAdapterVM(),
                ImpellerDeviceCollInfo = new CollectionBaseInfoAdapterVM(), 
                StatZndKitCollInfo = new CollectionBaseInfoAdapterVM(), 
                #endregion
            };
        }

        /// <summary>
        /// Setters are private, so within this class these adapters are assigned only in the
        /// constructor; later calls swap the collections inside them, not the adapters.
        /// </summary>
        public ProjectInfoAdapterVM ProjectPropertiesInfo { get; private set; }
        public CollectionBaseInfoAdapterVM HoleCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM StatZndCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM SoilProbeCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM DynZndZndCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM StampCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM ImpellerCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM WaterProbeCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM CarryingCapCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM IgeCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM WhCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM SubsidenceTypeCollInfo { get; private set; }
        /// <summary>
        /// Shared-group adapters start here. They are filled in SetSharedVMs and stay filled while
        /// a source is open, even when no project is open.
        /// </summary>
        public CollectionBaseInfoAdapterVM ProjectCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM CodifierInfo { get; private set; }
        public CollectionBaseInfoAdapterVM RockySoilsCatalogInfo { get; private set; }
        public CollectionBaseInfoAdapterVM AreometerCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM BuksaCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM FeColorimeterCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM Nh4ColorimeterCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM No2ColorimeterCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM No3ColorimeterCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM DynamometerCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM RingCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM CbCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM CompressCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM TriaxCompressCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM PycnometerCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM TigelCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM CupCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM CylinderCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM DynZndDeviceCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM ImpellerDeviceTypeCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM ImpellerDeviceCollInfo { get; private set; }
        public CollectionBaseInfoAdapterVM StatZndKitCollInfo { get; private set; }
        /// <summary>
        /// Инфо для работы с различными колоиметрами.
        /// </summary>
        public ColorimeterInfoAdapterVM ColorimeterInfo { get; private set; }
        /// <summary>
        /// Declared with the derived types because SetSharedVMs calls their parameterless
        /// SetCollections.
        /// </summary>
        public LabDevicesBaseInfoAdapterVM LabDevInfo { get; private set; }
        public FieldDevicesInfoAdapterVM FieldDevInfo { get; private set; }

        #region Привязки вкладок

        /// <summary>
        /// In design mode each tab flag returns true, so the designer shows tabs bound to these
        /// flags as available; at run time the values come from the locator and ProjectManager.
        /// </summary>
        public bool IsProjectOpened => IsInDesignMode || VMLocator.ModelStatic.IsProjectOpened;

        [UsedImplicitly]
        public bool IsSourceOpened => IsInDesignMode || ProjectManager.Instance.IsSourceOpened;

        /// <summary>
        /// True for a server source. It is false only when ProjectManager reports the local
        /// database open.
        /// </summary>
        [UsedImplicitly]
        public bool IsServerDb => IsInDesignMode || !ProjectManager.Instance.IsLocalDbOpened;

        #endregion

        #region ConnectionName

        private string _connectionName;

        /// <summary>
        /// The setter raises a change notification even when the same name is assigned again.
        /// </summary>
        public string ConnectionName
        {
            get => _connectionName;
            set
            {
                _connectionName = value;
                RaisePropertyChanged(() => ConnectionName);
            }
        }

        #endregion

        /// <summary>
        /// Информация для вкладок. Связанных с проектом.
        /// </summary>
        private readonly CollectionBaseInfoAdapterVM[] _projectCollInfos;
        /// <summary>
        /// Информация для вкладок, не связанных с проектом.
        /// </summary>
        private readonly CollectionBaseInfoAdapterVM[] _sharedCollInfos;

        /// <summary>
        /// Null when no project is current. Because it is computed, it raises no notification of
        /// its own.
        /// </summary>
        [UsedImplicitly]
        public string ProjectName => VMLocator.ModelStatic.CurrentProjectVM?.Name;

        /// <summary>
        /// Must be called after the current project or its name changes; otherwise bindings keep
        /// showing the old name.
        /// </summary>
        public void RaiseProjectNameChanged()
        {
            RaisePropertyChanged(() => ProjectName);
        }

        /// <summary>
        /// Вызывается при открытии или закрытии Источника (локальной или серверной БД).
        /// </summary>
        public void OnOpenOrClosed()
        {
            // Shared data is set whenever a source is open. Project data also needs an open
            // project and is cleared otherwise, so closing a project leaves no old rows in its
            // tabs.
            if (IsSourceOpened)
            {
                SetSharedVMs();
                if (IsProjectOpened)
                {
                    SetProjectVMs();
                }
                else
                {
                    ClearProjectVMs();
                }
            }
            else
            {
                // With no source open, both groups are emptied.
                ClearProjectVMs();
                ClearSharedVMs();
            }
            // Runs after all adapters are set or cleared, so the refreshed bindings see the new
            // state.
            UpdateBindings();
        }

        private void ClearSharedVMs()
        {
            // PLINQ ForAll runs ClearCollection for the adapters on thread-pool threads, at the
            // same time and in no fixed order. ClearCollection must therefore cope with concurrent
            // calls off the calling thread. The call returns only after every adapter is done.
            _sharedCollInfos.AsParallel().ForAll(it => it.ClearCollection());
        }

        private void ClearProjectVMs()
        {
            // The project group is cleared the same way, in parallel, blocking until all adapters
            // finish.
            _projectCollInfos.AsParallel().ForAll(it => it.ClearCollection());
        }

        private void SetProjectVMs()
        {
            // Every project collection is read from the locator's ProjectData container, fetched
            // once for this call.
            ProjectDataVMContainer pd = VMLocator.ModelStatic.ProjectData;

            // The project properties tab receives the current project itself rather than a
            // collection.
            ProjectPropertiesInfo.SetCurrentProjectVm(VMLocator.ModelStatic.CurrentProjectVM);
            HoleCollInfo.SetCollection(pd.HoleCollectionVM);
            StatZndCollInfo.SetCollection(pd.StatZndPointCollectionVM);
            SoilProbeCollInfo.SetCollection(pd.SoilProbeCollectionVM);
            DynZndZndCollInfo.SetCollection(pd.DynZndPointCollectionVM);
            StampCollInfo.SetCollection(pd.StampCollectionVM);
            ImpellerCollInfo.SetCollection(pd.ImpellerCollectionVM);
            WaterProbeCollInfo.SetCollection(pd.WaterProbeCollectionVM);
            CarryingCapCollInfo.SetCollection(pd.CarryingCapacityCollectionVM);
            IgeCollInfo.SetCollection(pd.IgeCollectionVM);
            WhCollInfo.SetCollection(pd.WaterHorizonCollectionVM);
            SubsidenceTypeCollInfo.SetCollection(pd.SubsidenceTypeCalculationsVM);
        }

        private void SetSharedVMs()
        {
            // Shared collections come from the locator's SharedData container; each adapter is
            // paired by name with one collection.
            SharedDataVMContainer sd = VMLocator.ModelStatic.SharedData;

            ProjectCollInfo.SetCollection(sd.ProjectCollectionVM);
            CodifierInfo.SetCollection(sd.CodificatorCollectionVM);
            RockySoilsCatalogInfo.SetCollection(sd.RockyTypesCollectionVM);
            AreometerCollInfo.SetCollection(sd.AreometerCollectionVM);
            BuksaCollInfo.SetCollection(sd.BuksaCollectionViewModel);
            FeColorimeterCollInfo.SetCollection(sd.FeColorimeterCollectionViewModel);
            Nh4ColorimeterCollInfo.SetCollection(sd.Nh4ColorimeterCollectionViewModel);
            No2ColorimeterCollInfo.SetCollection(sd.No2ColorimeterCollectionViewModel);
            No3ColorimeterCollInfo.SetCollection(sd.No3ColorimeterCollectionViewModel);
            DynamometerCollInfo.SetCollection(sd.DynamometerCollectionViewModel);
            RingCollInfo.SetCollection(sd.RingCollectionViewModel);
            CbCollInfo.SetCollection(sd.ConeCollectionViewModel);
            CompressCollInfo.SetCollection(sd.CompressCollectionViewModel);
            TriaxCompressCollInfo.SetCollection(sd.TriaxCompressCollectionViewModel);
            PycnometerCollInfo.SetCollection(sd.PycnometerCollectionViewModel);
            CylinderCollInfo.SetCollection(sd.CylinderCollectionViewModel);
            CupCollInfo.SetCollection(sd.CupCollectionViewModel);
            TigelCollInfo.SetCollection(sd.TigelCollectionViewModel);
            DynZndDeviceCollInfo.SetCollection(sd.DynZndDeviceCollectionVM);
            ImpellerDeviceTypeCollInfo.SetCollection(sd.ImpellerDeviceTypeCollectionVM);
            ImpellerDeviceCollInfo.SetCollection(sd.ImpellerDeviceCollectionViewModel);
            StatZndKitCollInfo.SetCollection(sd.StatZndKitCollectionVM);
            // The composite adapters take no argument and pick their collections themselves, after
            // the single-collection adapters are set.
            LabDevInfo.SetCollections();
            FieldDevInfo.SetCollections();
            ColorimeterInfo.SetCollections();
        }
    }
}
