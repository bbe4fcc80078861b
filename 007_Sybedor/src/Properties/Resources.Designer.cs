namespace Sybedor.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Sybedor.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string AttemptToEstablishEstimatedValueOfManualEntry {
            get {
                return ResourceManager.GetString("AttemptToEstablishEstimatedValueOfManualEntry", resourceCulture);
            }
        }
        
        internal static string CanNotGetTableValueForNonStandardEquipment {
            get {
                return ResourceManager.GetString("CanNotGetTableValueForNonStandardEquipment", resourceCulture);
            }
        }
        
        internal static string CollectionContainsMeasure {
            get {
                return ResourceManager.GetString("CollectionContainsMeasure", resourceCulture);
            }
        }
        
        internal static string CollectionContainsMeasureWithDepth {
            get {
                return ResourceManager.GetString("CollectionContainsMeasureWithDepth", resourceCulture);
            }
        }
        
        internal static string CollectionDoesNotContainTheSpecifiedRecord {
            get {
                return ResourceManager.GetString("CollectionDoesNotContainTheSpecifiedRecord", resourceCulture);
            }
        }
        
        internal static string CollectionOfMeasuremenIsNotSpecified {
            get {
                return ResourceManager.GetString("CollectionOfMeasuremenIsNotSpecified", resourceCulture);
            }
        }
        
        internal static string CollectionOfMeasurementAlreadyDefined {
            get {
                return ResourceManager.GetString("CollectionOfMeasurementAlreadyDefined", resourceCulture);
            }
        }
        
        internal static string IncorrectTypeOfPeat {
            get {
                return ResourceManager.GetString("IncorrectTypeOfPeat", resourceCulture);
            }
        }
        
        internal static string IncorrectValueOfSalinity {
            get {
                return ResourceManager.GetString("IncorrectValueOfSalinity", resourceCulture);
            }
        }
        
        internal static string InvalidStateOfLayer {
            get {
                return ResourceManager.GetString("InvalidStateOfLayer", resourceCulture);
            }
        }
        
        internal static string LayerDepth_TryingToCreateLayerWithNegativeDepth {
            get {
                return ResourceManager.GetString("LayerDepth_TryingToCreateLayerWithNegativeDepth", resourceCulture);
            }
        }
        
        internal static string Measurement_LoadNotBeNegative {
            get {
                return ResourceManager.GetString("Measurement_LoadNotBeNegative", resourceCulture);
            }
        }
        
        internal static string MeteringIsNotFoundInThCollection {
            get {
                return ResourceManager.GetString("MeteringIsNotFoundInThCollection", resourceCulture);
            }
        }
        
        internal static string ObjectIsNotAnObjectOfType {
            get {
                return ResourceManager.GetString("ObjectIsNotAnObjectOfType", resourceCulture);
            }
        }
        
        internal static string StampExperiment_DoNotAddedSoilType {
            get {
                return ResourceManager.GetString("StampExperiment_DoNotAddedSoilType", resourceCulture);
            }
        }
        
        internal static string StampExperiment_DoNotAddedStampType {
            get {
                return ResourceManager.GetString("StampExperiment_DoNotAddedStampType", resourceCulture);
            }
        }
        
        internal static string Thermometry_ReferenceNoSet {
            get {
                return ResourceManager.GetString("Thermometry_ReferenceNoSet", resourceCulture);
            }
        }
        
        internal static string WGS84Coordinates_LatitudeDegreesIsNotValid {
            get {
                return ResourceManager.GetString("WGS84Coordinates_LatitudeDegreesIsNotValid", resourceCulture);
            }
        }
        
        internal static string WGS84Coordinates_LatitudeMinutesIsNotValid {
            get {
                return ResourceManager.GetString("WGS84Coordinates_LatitudeMinutesIsNotValid", resourceCulture);
            }
        }
        
        internal static string WGS84Coordinates_LatitudeSecondsIsNotValid {
            get {
                return ResourceManager.GetString("WGS84Coordinates_LatitudeSecondsIsNotValid", resourceCulture);
            }
        }
        
        internal static string WGS84Coordinates_LongitudeDegreesIsNotValid {
            get {
                return ResourceManager.GetString("WGS84Coordinates_LongitudeDegreesIsNotValid", resourceCulture);
            }
        }
        
        internal static string WGS84Coordinates_LongitudeMinutesIsNotValid {
            get {
                return ResourceManager.GetString("WGS84Coordinates_LongitudeMinutesIsNotValid", resourceCulture);
            }
        }
        
        internal static string WGS84Coordinates_LongitudeSecondsIsNotValid {
            get {
                return ResourceManager.GetString("WGS84Coordinates_LongitudeSecondsIsNotValid", resourceCulture);
            }
        }
    }
}
