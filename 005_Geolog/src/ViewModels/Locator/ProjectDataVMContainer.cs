using System;
using Geolog.ViewModels.Holes;
using Geolog.ViewModels.Projects;
using Geolog.ViewModels.StatZnd.Points;
using Geolog.ViewModels.StatZnd.CarryingCapacity;
using Geolog.ViewModels.SubsidenceType;
using Geolog.ViewModels.Experiments;
using Geolog.ViewModels.Helpers;
using Geolog.ViewModels.Impeller;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.DynZnd;
using Geolog.ViewModels.Probes;
using Geolog.ViewModels.Stamp;
using Geolog.ViewModels.WaterHorizons;
using Geolog.ViewModels.Codificator;
using Geolog.ViewModels.RockySoilsCatalog;
using Geolog.ViewModels.LabDevices.Areometer;
using Geolog.ViewModels.LabDevices.Buksa;
using Geolog.ViewModels.LabDevices.Cup;
using Geolog.ViewModels.LabDevices.Cb;
using Geolog.ViewModels.LabDevices.Colorimeter;
using Geolog.ViewModels.LabDevices.Compress;
using Geolog.ViewModels.LabDevices.Cylinder;
using Geolog.ViewModels.LabDevices.Tigel;
using Geolog.ViewModels.LabDevices.TriaxCompress;
using Geolog.ViewModels.LabDevices.Dynamometer;
using Geolog.ViewModels.LabDevices.Pycnometer;
using Geolog.ViewModels.LabDevices.Ring;
using Geolog.ViewModels.FieldDevices.DynZndDevice;
using Geolog.ViewModels.FieldDevices.ImpellerDevice;
using Geolog.ViewModels.FieldDevices.StatZndKit;
using Sybedor;
using Sybedor.Models;

namespace Geolog.ViewModels.Locator
{
    /// <summary>
    /// Контейнер вью-моделей из проекта
    /// </summary>
    public sealed class ProjectDataVMContainer : VMContainer
    {
        /// <summary>
        /// Both event holders are created anew on each registration, so subscribers attached before
        /// a re-registration stay on the old instance.
        /// </summary>
        private ExpGeoApiEvents _expGeoApiEvents;

        private ExpGeoApiEvents _waterExpGeoApiEvents;

        #region Регистрация контейнера

        private bool _viewModesRegistered;
        public event Action<bool> DataRegistered;

        /// <summary>
        /// Регистрирует вью-модели контейнера. Посылает событие DataRegistered в зависимости
        /// от результата регистрации
        /// </summary>
        /// <exception cref="InvalidOperationException">В случае повторного запуска регистрации</exception>
        /// <param name="projectData">Данные проекта</param>
        public void RegisterViewModels(ProjectData projectData)
        {
            // A second registration without UnregisterAll is refused, because Register would
            // otherwise throw for the first type that is already present.
            if (_viewModesRegistered)
            {
                //Костыль для дизайнера
                if (Geolog.Helpers.CommonHelpers.IsInDesignMode)
                    return;

                throw new InvalidOperationException("Повторный запуск регистрации!");
            }

            // The event holders are created before any view model is registered, so constructors
            // that reach them through this container get a non-null instance.
            _expGeoApiEvents = new ExpGeoApiEvents();
            _waterExpGeoApiEvents = new ExpGeoApiEvents();

            //Необходимо сохранить порядок добавления ВМ-ок в коллекцию ВМ-ов. Позже они будут отключены в этом же порядке -
            //сначала те, что добалвены первыми. В случае отключения скважин до ИГЭ - при попытке отключения одной из ВМ-ок
            //скважины будет возбуждено исключение [System.NullReferenceException: Object reference not set to an instance of an object at System.Collections.Specialized.NotifyCollectionChangedEventArgs.get_NewItems()]
            //Это вызвано пересчетом мощностей ИГЭ, которые отображаются в скважинах, при удалении ИГЭ.
            //Это исключение не вызывает падение, но вызывает некорректное прекращение dispatch-a,
            //открепление View и прочие проблемы.

            Register(new IgeCollectionVM(projectData.IgeCol));
            // The hole collection must come after the soil elements; cleanup follows insertion
            // order and cleaning holes first throws while soil element thicknesses are
            // recalculated.
            Register(new HoleCollectionVM(projectData.HoleCol));
            Register(new SoilProbeCollectionVM(projectData.SoilProbeCol));
            Register(new WaterProbeCollectionVM(projectData.WaterProbeCol));
            // Needs both probe collections already registered, since their getters throw for an
            // unregistered type.
            Register(new AllProbesCollectionVM(SoilProbeCollectionVM, WaterProbeCollectionVM));
            Register(new WaterHorizonCollectionVM(projectData.WaterHorizonCol));
            Register(new StatZndPointCollectionVM(projectData.StatZndPointCol));
            Register(new ImpellerCollectionVM(projectData.ImpellerExperiments));
            Register(new DynZndPointCollectionVM(projectData.DynZndPointCol));
            Register(new StampCollectionVM(projectData.StampExperiments));
            Register(new CarryingCapacityCalcVariantCollectionVM(projectData.CarryingCapacityColl));
            // Called only after registration, so the carrying capacity collection can be resolved
            // through its getter.
            CarryingCapacityCollectionVM.SubscribeDependentEvents();
            Register(new SubsidenceTypeCalcParamCollectionVM(projectData.SubsidenceTypeCalculations));

            // The flag is set only after every registration succeeds; if a constructor throws, the
            // flag stays false and DataRegistered is not raised, although earlier view models
            // remain in the dictionary.
            _viewModesRegistered = true;
            if (DataRegistered != null)
                DataRegistered(true);
        }

        /// <summary>
        /// Does nothing if registration never completed, so DataRegistered(false) is raised only
        /// after a successful registration.
        /// </summary>
        public override void UnregisterAll()
        {
            if (!_viewModesRegistered)
                return;

            // Every registered view model is cast to ISupportCleanUp; a registered type that does
            // not implement it makes the cast throw and stops the cleanup.
            foreach (var vm in this)
            {
                ((Geolog.AdditionalControls.ISupportCleanUp)vm).CleanUp();
            }

            // The dictionary is cleared only after every CleanUp has run, because cleanups may
            // still resolve other view models through the container.
            base.UnregisterAll();

            _viewModesRegistered = false;
            if (DataRegistered != null)
                DataRegistered(false);
        }

        #endregion

        #region Информация о пластах прочности

        /// <summary>ВьюМодели скважин</summary>
        public HoleCollectionVM HoleCollectionVM
        {
            // Throws if the project data is not registered, so callers must not read these
            // properties before RegisterViewModels or after UnregisterAll.
            get { return GetInstance<HoleCollectionVM>(); }
        }

        /// <summary>ВьюМодели точек грунто водо зонда</summary>
        public SoilProbeCollectionVM SoilProbeCollectionVM
        {
            get { return GetInstance<SoilProbeCollectionVM>(); }
        }

        /// <summary>ВьюМодели точек грунто водо зонда</summary>
        public WaterProbeCollectionVM WaterProbeCollectionVM
        {
            get { return GetInstance<WaterProbeCollectionVM>(); }
        }

        /// <summary>ВьюМодели точек всех зондов</summary>
        internal AllProbesCollectionVM AllProbesCollectionVM
        {
            get { return GetInstance<AllProbesCollectionVM>(); }
        }

        /// <summary>ВьюМодели ИГЭ</summary>
        public IgeCollectionVM IgeCollectionVM
        {
            get { return GetInstance<IgeCollectionVM>(); }
        }

        /// <summary>ВьюМодели водоносных горизонтов</summary>
        public WaterHorizonCollectionVM WaterHorizonCollectionVM
        {
            get { return GetInstance<WaterHorizonCollectionVM>(); }
        }

        /// <summary>ВьюМодели точек статического зондирования</summary>
        public StatZndPointCollectionVM StatZndPointCollectionVM
        {
            get { return GetInstance<StatZndPointCollectionVM>(); }
        }

        /// <summary>ВьюМодели точек крыльчатки</summary>
        public ImpellerCollectionVM ImpellerCollectionVM
        {
            get { return GetInstance<ImpellerCollectionVM>(); }
        }

        /// <summary>ВьюМодели точек динамического зондирования</summary>
        public DynZndPointCollectionVM DynZndPointCollectionVM
        {
            get { return GetInstance<DynZndPointCollectionVM>(); }
        }

        /// <summary>ВьюМодели точек штампа</summary>
        public StampCollectionVM StampCollectionVM
        {
            get { return GetInstance<StampCollectionVM>(); }
        }

        /// <summary>ВьюМодели расчетных вариантов несущей способности свай</summary>
        public CarryingCapacityCalcVariantCollectionVM CarryingCapacityCollectionVM
        {
            get { return GetInstance<CarryingCapacityCalcVariantCollectionVM>(); }
        }

        /// <summary>ВьюМодели расчетных вариантов к расчету просадочности пластов</summary>
        public SubsidenceTypeCalcParamCollectionVM SubsidenceTypeCalculationsVM
        {
            get { return GetInstance<SubsidenceTypeCalcParamCollectionVM>(); }
        }

        #endregion

        //*********************************************************************

        #region Свойства - события

        /// <summary>События для API проекта СКЗ</summary>
        public ExpGeoApiEvents ExpGeoApiEvents
        {
            // Null until the first RegisterViewModels call; after UnregisterAll the previous
            // instance is still returned.
            get { return _expGeoApiEvents; }
        }

        /// <summary>События для API проекта гидроизыскания</summary>
        public ExpGeoApiEvents WaterExpGeoApiEvents
        {
            get { return _waterExpGeoApiEvents; }
        }

        #endregion
    }
}
