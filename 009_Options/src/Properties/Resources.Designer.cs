namespace Options.Properties {


    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Options.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Все параметры.
        /// </summary>
        internal static string GroupDefaults_All {
            get {
                return ResourceManager.GetString("GroupDefaults_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Базовые параметры.
        /// </summary>
        internal static string GroupDefaults_Base {
            get {
                return ResourceManager.GetString("GroupDefaults_Base", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Геоакустика.
        /// </summary>
        internal static string GroupDefaults_Glu {
            get {
                return ResourceManager.GetString("GroupDefaults_Glu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сторона {0} не указана. Не указана ни сторона, ни общий путь..
        /// </summary>
        internal static string NotSpecifiedDirectorySettings {
            get {
                return ResourceManager.GetString("NotSpecifiedDirectorySettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Есть ранее добавленные дубли в группу!.
        /// </summary>
        internal static string ParamsGroup_AreDuplicatesInGroup {
            get {
                return ResourceManager.GetString("ParamsGroup_AreDuplicatesInGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Параметр с Id равным {0} уже в группе!.
        /// </summary>
        internal static string ParamsGroup_ParameterAlreadyInTheGroup {
            get {
                return ResourceManager.GetString("ParamsGroup_ParameterAlreadyInTheGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Провайдер групп параметров (группировок ИГЭ/слоёв). Группы с указанным Id: {0} не были найдены.
        /// </summary>
        internal static string ParamsGroups_GroupsWithTheSpecifiedIdWasFound {
            get {
                return ResourceManager.GetString("ParamsGroups_GroupsWithTheSpecifiedIdWasFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Параметр с Id равным {0} отсутствует в группе, невозможно его удалить!.
        /// </summary>
        internal static string SpecifiedParameterIsNotInTheGroup {
            get {
                return ResourceManager.GetString("SpecifiedParameterIsNotInTheGroup", resourceCulture);
            }
        }
    }
}
