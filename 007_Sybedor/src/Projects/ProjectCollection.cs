/*
 * Collection of projects whose factory method builds a named project and adds it before returning
 * it.
 */
using System.Xml.Serialization;
using Sybedor.Common;

namespace Sybedor.Projects
{
    public sealed class ProjectCollection : GeoSyncCollection<Project>
    {
        public Project CreateProject(string name)
        {
            var proj = new Project {Name = name};
            Add(proj);
            return proj;
        }
    }
}
