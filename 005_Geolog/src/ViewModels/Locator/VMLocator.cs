using Geolog.ViewModels.Helpers;
using Geolog.ViewModels.OptionsVm;

namespace Geolog.ViewModels.Locator
{
    /// <summary>
    /// Thin instance wrapper over a static singleton, so views can bind to instance properties
    /// while code uses the static ones.
    /// </summary>
    public sealed class VMLocator
    {
        #region Синглтон

        private sealed class VMLocatorImpl
        {
            public readonly GlobalVMContainer Global = new GlobalVMContainer();
            public readonly SourceCommandsHolder SourceCommandsHolder = new SourceCommandsHolder();
            public readonly GeoModelVM Model = new GeoModelVM();

            public VMLocatorImpl()
            {
                // Global view models have to exist before the options are read from the global
                // container.
                Global.RegisterViewModels();

                //Сначала читаем настройки, потом все остальное
                OptionsViewModel optionsVm = Global.Options;
                // Options are initialized with the application data folder and loaded before
                // anything else reads settings.
                optionsVm.Initialize(AppDirs.Instance.AppData);
                // The temp project folder is assigned before Load, so loading can already rely on
                // it.
                GeoDal.TempProject.TempProjectWork.Instance.ApplicationDirectory = AppDirs.Instance.AppData;
                optionsVm.Load();
            }
        }

        /// <summary>
        /// Built in the static initializer on first use of VMLocator; an exception in the
        /// constructor surfaces as a TypeInitializationException, and every later access fails.
        /// </summary>
        private static readonly VMLocatorImpl Instance = new VMLocatorImpl();

        #endregion

        #region Статические свойства

        /// <summary>
        /// Глобальный контейнер вью-моделей
        /// </summary>
        public static GlobalVMContainer GlobalStatic => Instance.Global;

        /// <summary>Глобальный контейнер вью-моделей</summary>
        public GlobalVMContainer Global => Instance.Global;

        /// <summary>
        /// Holder for commands that are changing source path.
        /// This is used to simplify overall logic when app checking if source path is changing and perform appropriate actions
        /// </summary>
        public static SourceCommandsHolder SourceCmdsHolderStatic => Instance.SourceCommandsHolder;

        /// <summary>
        /// Holder for commands that are changing source path.
        /// This is used to simplify overall logic when app checking if source path is changing and perform appropriate actions
        /// </summary>
        public SourceCommandsHolder SourceCmdsHolder => Instance.SourceCommandsHolder;

        /// <summary>
        /// Вью-модель для данных
        /// </summary>
        public static GeoModelVM ModelStatic => Instance.Model;

        /// <summary>Вью-модель для данных</summary>
        public GeoModelVM Model => Instance.Model;

        /// <summary>
        /// Запущено ли приложение в режиме независимого запуска (а не из другой программы)
        /// </summary>
        public static bool AppRunMode => !ExternalRunMode;

        /// <summary>
        /// Запущено ли приложение из другой программы
        /// </summary>
        public static bool ExternalRunMode => App.ExternalRunMode;

        /// <summary>
        /// Запущено ли приложение из другой программы и будет завершено при закрытии ГЕОЛОГа?
        /// </summary>
        public static bool ExternalQuitAppMode => App.ExternalQuitAppMode;

        #endregion
    }
}
