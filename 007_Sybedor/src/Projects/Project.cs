/*
 * Wraps a serializable ProjectData record in a GeoSyncObject, exposing its name and description
 * directly and its two settings objects through getters that create defaults when the stored value
 * is null. When the base class reports a data change, the settings fill in any missing tables, so
 * a project loaded from XML without them still has usable values.
 */
using Sybedor.Common;
using CommonModel;
using Sybedor.Projects.Climate;
using System.Xml.Serialization;

namespace Sybedor.Projects
{
    public sealed class Project : GeoSyncObject<Project.ProjectData>, INamedObject
    {
        #region Implementation of INamedObject

        /// <summary>
        ///   Тип объекта (локализуемая строка)
        /// </summary>
        public override string TypeName
        {
            get { return "Проект"; }
        }

        public string Name
        {
            get { return Data.Name; }
            set { Data.Name = value; }
        }

        public string Description
        {
            get { return Data.Description; }
            set { Data.Description = value; }
        }

        #endregion

        #region properties

        public ProjectSettings Settings
        {
            // A null Settings, such as after loading XML without that element, is replaced by
            // CreateDefault and written back into Data, so later reads return that same instance.
            get { return Data.Settings ?? (Data.Settings = ProjectSettings.CreateDefault()); }
        }

        public ClimateSettings ClimateSettings
        {
            get { return Data.ClimateSettings ?? (Data.ClimateSettings = new ClimateSettings()); }
        }

        #endregion

        #region overrides

        /// <summary>
        /// Goes through the Settings getter, so a null Settings is first replaced by defaults
        /// before its tables are checked.
        /// </summary>
        protected override void OnDataChanged()
        {
            Settings.OnSettingsLoaded();
        }

        #endregion

        #region ProjectData

        [XmlType("ProjectData")]
        public sealed class ProjectData
        {
            [XmlElement(ElementName = "Name")]
            public string Name { get; set; }

            [XmlElement(ElementName = "Description")]
            public string Description { get; set; }

            [XmlElement(ElementName = "Settings")]
            public ProjectSettings Settings { get; set; }

            [XmlElement(ElementName = "ClimateSettings")]
            public ClimateSettings ClimateSettings { get; set; }
        }

        #endregion
    }
}
