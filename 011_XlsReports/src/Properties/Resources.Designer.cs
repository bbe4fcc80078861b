namespace XlsReports.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("XlsReports.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string IsNotPossibleOpenExceFile {
            get {
                return ResourceManager.GetString("IsNotPossibleOpenExceFile", resourceCulture);
            }
        }

        internal static string NopeOpenFiles {
            get {
                return ResourceManager.GetString("NopeOpenFiles", resourceCulture);
            }
        }

        internal static string UnableToCloseExcelFile {
            get {
                return ResourceManager.GetString("UnableToCloseExcelFile", resourceCulture);
            }
        }

        internal static string UnableToSaveExcelFile {
            get {
                return ResourceManager.GetString("UnableToSaveExcelFile", resourceCulture);
            }
        }
    }
}
