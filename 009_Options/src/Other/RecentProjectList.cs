using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Options.Other
{
    /// <summary>
    /// Recently opened server projects, newest first, at most MaxCount of them; one entry a project
    /// id.
    /// </summary>
    [DataContract(Name = "RecentProjectList", Namespace = "")]
    public sealed class RecentProjectList : IEnumerable<RecentProject>
    {
        public const int MaxCount = 10;

        [DataMember(Name = "Projects", EmitDefaultValue = false)]
        private List<RecentProject> _projects;
        private List<RecentProject> Projects => _projects ?? (_projects = new List<RecentProject>());

        /// <summary>
        /// Puts the project first and returns the entry that holds it: the one already listed for its
        /// id, updated from the given one, or else the given one.
        /// </summary>
        public RecentProject Add(RecentProject project)
        {
            RecentProject entry = Projects.Find(item => item.ProjectId == project.ProjectId);
            if (entry == null)
            {
                entry = project;
            }
            else
            {
                Projects.Remove(entry);
                entry.Name = project.Name;
                entry.Description = project.Description;
                entry.Database = project.Database;
                entry.Server = project.Server;
                entry.ConnectionId = project.ConnectionId;
            }

            Projects.Insert(0, entry);
            if (Projects.Count > MaxCount)
                Projects.RemoveRange(MaxCount, Projects.Count - MaxCount);
            return entry;
        }

        public bool Remove(RecentProject project)
        {
            return Projects.Remove(project);
        }

        public IEnumerator<RecentProject> GetEnumerator()
        {
            return Projects.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
