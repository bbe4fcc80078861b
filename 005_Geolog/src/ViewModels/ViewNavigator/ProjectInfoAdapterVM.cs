/*
 * Tracks one current project while bound to the shared project collection without a count. Change
 * and validity state come from the current project alone, not from the collection.
 */
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Projects;

namespace Geolog.ViewModels.ViewNavigator
{
    public sealed class ProjectInfoAdapterVM : CollectionBaseInfoAdapterVM
    {
        ProjectVM _currentProject;

        public void SetCurrentProjectVm(ProjectVM projectVM)
        {
            _currentProject = projectVM;
            SetCollection(VMLocator.ModelStatic.SharedData.ProjectCollectionVM, false);
        }

        public override void ClearCollection()
        {
            // With no current project set, clearing does nothing, including the base unsubscribe.
            if (_currentProject == null) return;
            _currentProject = null;
            base.ClearCollection();
        }

        public override bool HasChanges
        {
            get { return _currentProject !=null && _currentProject.IsModified; }
        }

        public override bool IsValid
        {
            get { return _currentProject == null || _currentProject.IsValid; }
        }
    }
}
