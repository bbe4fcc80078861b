/*
 * Root model that owns the project collection, shared data and per-project data. Each of these is
 * constructed with a reference back to this model. The model exposes them to IModel through
 * explicit interface members. Project starts as null and is set only through the IModel setter.
 */
using System.Collections.Generic;
using CommonModel.SyncCollection;
using Sybedor.Models;
using Sybedor.Projects;
using CommonModel;

namespace Sybedor
{
    public sealed class GeoLabModel : IModel
    {
        public GeoLabModel()
        {
            Projects = new ProjectCollection { Model = this };
            SharedData = new SharedData(this);
            ProjectData = new ProjectData(this);
        }

        public SharedData SharedData { get; private set; }
        public ProjectCollection Projects { get; private set; }

        #region Реализация IModel
        IReadOnlyCollection<ISyncCollection> IModel.SharedData { get { return SharedData; } }
        ISyncCollection IModel.Projects { get { return Projects; } }
        #endregion

        public Project Project { get; private set; }
        public ProjectData ProjectData { get; private set; }

        #region Реализация IModel
        SyncObject IModel.Project
        {
            get { return Project; }
            // The setter uses an as cast, so assigning a SyncObject that is not a Project leaves
            // Project null rather than throwing.
            set { Project = value as Project; }
        }

        IReadOnlyCollection<ISyncCollection> IModel.ProjectData { get { return ProjectData; } }
        #endregion
    }
}
