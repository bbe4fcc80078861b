/*
 * Checks that creating a project file with no project object still gives the model a project with
 * a non-empty key, and that this key and a saved hole come back when the file is reopened. The
 * message receiver accepts adding to the server and ignores the other messages.
 */
using System;
using System.IO;
using System.Linq;
using Dal;
using GeoDal;
using Sybedor.Projects;
using Xunit;

namespace Geolog.Tests.GeoDal
{
    /// <summary>File › New project file: ProjectManager.OpenLocalProject(path, create: true, prj: null) over GeoDal and the Dal.</summary>
    public class NewProjectFileTests : IDisposable, IProjectMessagesReceiver
    {
        private readonly string _dir = Directory.CreateTempSubdirectory("newproject").FullName;

        public void Dispose() => Directory.Delete(_dir, true);

        bool IProjectMessagesReceiver.AddNewLocalProjectToServer() => true;
        void IProjectMessagesReceiver.ProjectDoesntExistOnServer() { }
        void IProjectMessagesReceiver.LinkedProjectDoesntExistOnServer() { }

        [Fact]
        public void NewProjectFileOpensAgainWithItsProjectAndKeepsASavedHole()
        {
            var path = Path.Combine(_dir, "new.sdf");
            Project prj = null;
            var created = new GeoModelHolder(this, Guid.Empty);
            // prj is null here; the asserts below expect the holder to supply a project anyway.
            created.CreateLocalDb(path, prj);
            var project = created.Model.Project;
            Assert.NotNull(project);
            Assert.NotEqual(Guid.Empty, project.Guid);
            var hole = created.Model.ProjectData.HoleCol.Create();
            hole.Name = "H1";
            Assert.True(created.SaveModel());

            var opened = new GeoModelHolder(this, Guid.Empty);
            opened.OpenLocalDb(path);
            // The reopened file must carry the same project key and the same hole, with its name
            // and key.
            Assert.Equal(project.Guid, opened.Model.Project.Guid);
            Assert.Equal(("H1", hole.Guid), (opened.Model.ProjectData.HoleCol.Single().Name, opened.Model.ProjectData.HoleCol.Single().Guid));
        }
    }
}
