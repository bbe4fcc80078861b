namespace Common.Properties {
    using System;

    /// <summary>
    /// Strongly typed access to the strings of Resources.resx.
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Common.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AbscissasNeighboringPointsAreEqual {
            get {
                return ResourceManager.GetString("AbscissasNeighboringPointsAreEqual", resourceCulture);
            }
        }

        internal static string AbscissasShouldAscend {
            get {
                return ResourceManager.GetString("AbscissasShouldAscend", resourceCulture);
            }
        }

        internal static string ArrayShouldIncludeMoreThanOneValue {
            get {
                return ResourceManager.GetString("ArrayShouldIncludeMoreThanOneValue", resourceCulture);
            }
        }

        internal static string InvalidArgumentType {
            get {
                return ResourceManager.GetString("InvalidArgumentType", resourceCulture);
            }
        }

        internal static string NumberValuesOfAbscissaAndOrdinateArraysShouldBeEqual {
            get {
                return ResourceManager.GetString("NumberValuesOfAbscissaAndOrdinateArraysShouldBeEqual", resourceCulture);
            }
        }

        internal static string OrdinateArrayIsNull {
            get {
                return ResourceManager.GetString("OrdinateArrayIsNull", resourceCulture);
            }
        }

        internal static string ResourceIsNotExist {
            get {
                return ResourceManager.GetString("ResourceIsNotExist", resourceCulture);
            }
        }
    }
}
