/*
 * Creates one collection view model for each global data set and keeps them in the inherited
 * type-keyed container: the project list, the soil codificator and rocky soil types, the field
 * device tare collections and the lab device tare collections. A flag guards registration. A
 * second RegisterViewModels call throws, except in design mode, where it returns and leaves the
 * existing instances in place. UnregisterAll empties the container and clears the flag, so
 * registration can run again. Each property resolves its instance through GetInstance by type.
 * Reading a property before registration, or after UnregisterAll, therefore throws GeologException
 * instead of returning null.
 */
using System;
using Geolog.ViewModels.Projects;
using Geolog.ViewModels.Codificator;
using Geolog.ViewModels.RockySoilsCatalog;
using Geolog.ViewModels.LabDevices.Areometer;
using Geolog.ViewModels.LabDevices.Buksa;
using Geolog.ViewModels.LabDevices.Cup;
using Geolog.ViewModels.LabDevices.Cb;
using Geolog.ViewModels.LabDevices.Colorimeter;
using Geolog.ViewModels.LabDevices.Compress;
using Geolog.ViewModels.LabDevices.Cylinder;
using Geolog.ViewModels.LabDevices.Dynamometer;
using Geolog.ViewModels.LabDevices.Pycnometer;
using Geolog.ViewModels.LabDevices.Ring;
using Geolog.ViewModels.LabDevices.Tigel;
using Geolog.ViewModels.LabDevices.TriaxCompress;
using Geolog.ViewModels.FieldDevices.DynZndDevice;
using Geolog.ViewModels.FieldDevices.ImpellerDevice;
using Geolog.ViewModels.FieldDevices.StatZndKit;
using Geolog.ViewModels.Helpers;
using Sybedor;
using Sybedor.FieldDevices;
using Sybedor.LabDevices;
using Sybedor.Models;

namespace Geolog.ViewModels.Locator
{
    /// <summary>
    /// Контейнер вью-моделей из общих данных
    /// </summary>
    public sealed class SharedDataVMContainer : VMContainer
    {
        #region Регистрация контейнера

        /// <summary>
        /// Set only after every Register call in RegisterViewModels has completed, and reset by
        /// UnregisterAll.
        /// </summary>
        private bool _viewModesRegistered;

        /// <summary>
        /// Регистрирует вью-модели контейнера
        /// </summary>
        /// <exception cref="InvalidOperationException">В случае повторного запуска регистрации</exception>
        /// <param name="model">Глобальная модель данных СКЗ</param>
        public void RegisterViewModels(GeoLabModel model)
        {
            // Stops a second registration from hitting the container's duplicate-type check
            // partway through and leaving a partly filled set.
            if (_viewModesRegistered)
            {
                //Костыль для дизайнера
                if (Geolog.Helpers.CommonHelpers.IsInDesignMode)
                    return;

                // Outside design mode, repeating registration without first calling UnregisterAll
                // is treated as a usage error.
                throw new InvalidOperationException("Повторный запуск регистрации!");
            }

            // The project list comes straight from the model, not from SharedData. It is
            // registered under its concrete runtime type, which GetInstance<ProjectCollectionVM>
            // later looks up.
            Register(new ProjectCollectionVM(model.Projects));

            // Each Register call infers T as the exact constructed type, so the duplicate check on
            // typeof(T) and the dictionary key taken from GetType() are the same type. Registering
            // a second instance of any of these types would throw GeologException.
            var sharedData = model.SharedData;
            Register(new CodificatorCollectionVM(sharedData.CodificatorCol));
            Register(new RockyTypesCollectionVM(sharedData.RockyTypesCollection));

            var fieldDevicesManager = sharedData.FieldDevicesManager;
            // Field device view models each wrap one tare collection from the field devices
            // manager; the two impeller collections cover device types and individual devices
            // separately.
            Register(new DynZndDeviceCollectionVM(fieldDevicesManager.DynZndDeviceTareColl));
            Register(new StatZndKitCollectionVM(fieldDevicesManager.StatZndKitTareColl));
            Register(new ImpellerDeviceTypeCollectionVM(fieldDevicesManager.ImpellerDeviceTypeTareColl));
            Register(new ImpellerDeviceCollectionViewModel(fieldDevicesManager.ImpellerDeviceTareColl));

            var labDevicesManager = sharedData.LabDevicesManager;
            // Lab device view models each wrap one collection from the lab devices manager; four
            // separate colorimeter tare collections get their own view model types.
            Register(new AreometerCollectionVM(labDevicesManager.AreometerTareColl));
            Register(new BuksaCollectionViewModel(labDevicesManager.BuksaTareColl));
            Register(new DynamometerCollectionViewModel(labDevicesManager.DynamometerTareColl));
            Register(new PycnometerCollectionViewModel(labDevicesManager.PycnometerTareColl));
            Register(new RingCollectionViewModel(labDevicesManager.RingTareColl));
            Register(new CylinderCollectionViewModel(labDevicesManager.CylinderTareColl));
            Register(new TigelCollectionViewModel(labDevicesManager.TigelTareColl));
            Register(new CupCollectionViewModel(labDevicesManager.CupTareColl));
            Register(new FeColorimeterTareCollectionViewModel(labDevicesManager.FeColorimeterTareColl));
            Register(new No3ColorimeterTareCollectionViewModel(labDevicesManager.No3ColorimeterTareColl));
            Register(new No2ColorimeterTareCollectionViewModel(labDevicesManager.No2ColorimeterTareColl));
            Register(new Nh4ColorimeterTareCollectionViewModel(labDevicesManager.Nh4ColorimeterTareColl));
            Register(new CompressCollectionViewModel(labDevicesManager.CompressColl));
            // The cone tare collection is wrapped by CbCollectionVM, which the
            // ConeCollectionViewModel property later resolves.
            Register(new CbCollectionVM(labDevicesManager.ConeTareColl));
            Register(new TriaxCompressCollectionVM(labDevicesManager.TriaxCompressColl));

            // Set last, so that it is true only if every constructor and Register call above
            // finished without throwing.
            _viewModesRegistered = true;
        }

        public override void UnregisterAll()
        {
            if (!_viewModesRegistered)
                return;

            // Only the base dictionary is cleared; unlike ProjectDataVMContainer, no CleanUp is
            // called on these view models.
            base.UnregisterAll();
            // Clearing the flag lets RegisterViewModels build a fresh set of instances for a newly
            // loaded model.
            _viewModesRegistered = false;
        }

        #endregion

        //***************************************************************

        #region ВьюМодели

        /// <summary>ВьюМодели списка проектов</summary>
        public ProjectCollectionVM ProjectCollectionVM
        {
            // GetInstance looks up the exact type, so this works only because the instance was
            // registered with that same runtime type.
            get { return GetInstance<ProjectCollectionVM>(); }
        }

        #region Общие данные

        /// <summary>ВьюМодели справочника грунтов по составу</summary>
        public CodificatorCollectionVM CodificatorCollectionVM
        {
            get { return GetInstance<CodificatorCollectionVM>(); }
        }

        /// <summary>ВьюМодели крупнообломочных грунтов</summary>
        public RockyTypesCollectionVM RockyTypesCollectionVM
        {
            get { return GetInstance<RockyTypesCollectionVM>(); }
        }

        #endregion

        #region Полевое оборудование

        /// <summary>ВьюМодели динамического зонда</summary>
        public DynZndDeviceCollectionVM DynZndDeviceCollectionVM
        {
            get { return GetInstance<DynZndDeviceCollectionVM>(); }
        }

        /// <summary>ВьюМодели статического зонда</summary>
        public StatZndKitCollectionVM StatZndKitCollectionVM
        {
            get { return GetInstance<StatZndKitCollectionVM>(); }
        }

        /// <summary>ВьюМодели типов крыльчаток</summary>
        public ImpellerDeviceTypeCollectionVM ImpellerDeviceTypeCollectionVM
        {
            get { return GetInstance<ImpellerDeviceTypeCollectionVM>(); }
        }

        /// <summary>ВьюМодели крыльчаток</summary>
        public ImpellerDeviceCollectionViewModel ImpellerDeviceCollectionViewModel
        {
            get { return GetInstance<ImpellerDeviceCollectionViewModel>(); }
        }

        #endregion

        #region Лабораторное оборудование

        /// <summary>ВьюМодели ареометра</summary>
        public AreometerCollectionVM AreometerCollectionVM
        {
            get { return GetInstance<AreometerCollectionVM>(); }
        }

        /// <summary>ВьюМодели буксы</summary>
        public BuksaCollectionViewModel BuksaCollectionViewModel
        {
            get { return GetInstance<BuksaCollectionViewModel>(); }
        }

        /// <summary>ВьюМодели динамометра</summary>
        public DynamometerCollectionViewModel DynamometerCollectionViewModel
        {
            get { return GetInstance<DynamometerCollectionViewModel>(); }
        }

        /// <summary>ВьюМодели пикнометра</summary>
        public PycnometerCollectionViewModel PycnometerCollectionViewModel
        {
            get { return GetInstance<PycnometerCollectionViewModel>(); }
        }

        /// <summary>ВьюМодели кольца</summary>
        public RingCollectionViewModel RingCollectionViewModel
        {
            get { return GetInstance<RingCollectionViewModel>(); }
        }

        /// <summary>ВьюМодели конуса</summary>
        public CbCollectionVM ConeCollectionViewModel
        {
            // The property name differs from the registered type; resolution is by type, so
            // renaming the property does not affect lookup.
            get { return GetInstance<CbCollectionVM>(); }
        }

        /// <summary>
        /// Like the other getters, this throws GeologException if called before RegisterViewModels
        /// or after UnregisterAll.
        /// </summary>
        public CylinderCollectionViewModel CylinderCollectionViewModel
        {
            get { return GetInstance<CylinderCollectionViewModel>(); }
        }

        public TigelCollectionViewModel TigelCollectionViewModel
        {
            get { return GetInstance<TigelCollectionViewModel>(); }
        }

        public CupCollectionViewModel CupCollectionViewModel
        {
            get { return GetInstance<CupCollectionViewModel>(); }
        }

        /// <summary>
        /// The property name omits the Tare that appears in the type name; the lookup key is still
        /// FeColorimeterTareCollectionViewModel.
        /// </summary>
        public FeColorimeterTareCollectionViewModel FeColorimeterCollectionViewModel
        {
            get { return GetInstance<FeColorimeterTareCollectionViewModel>(); }
        }
        public No3ColorimeterTareCollectionViewModel No3ColorimeterCollectionViewModel
        {
            get { return GetInstance<No3ColorimeterTareCollectionViewModel>(); }
        }

        public No2ColorimeterTareCollectionViewModel No2ColorimeterCollectionViewModel
        {
            get { return GetInstance<No2ColorimeterTareCollectionViewModel>(); }
        }

        public Nh4ColorimeterTareCollectionViewModel Nh4ColorimeterCollectionViewModel
        {
            get { return GetInstance<Nh4ColorimeterTareCollectionViewModel>(); }
        }

        /// <summary>
        /// Resolves the view model built from CompressColl, the one lab manager collection here
        /// whose name has no Tare part.
        /// </summary>
        public CompressCollectionViewModel CompressCollectionViewModel
        {
            get { return GetInstance<CompressCollectionViewModel>(); }
        }

        /// <summary>ВьюМодели компрессионного прибора трехосного сжатия</summary>
        public TriaxCompressCollectionVM TriaxCompressCollectionViewModel
        {
            // Resolves the view model built from TriaxCompressColl, the last registration in
            // RegisterViewModels.
            get { return GetInstance<TriaxCompressCollectionVM>(); }
        }

        #endregion

        #endregion
    }
}
