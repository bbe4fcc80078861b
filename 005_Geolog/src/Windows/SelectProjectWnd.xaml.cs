using System.Windows;
using GeoDal;
using Geolog.ViewModels;
using Geolog.ViewModels.Projects;
using Geolog.Windows.BaseCode;

namespace Geolog.Windows
{
    /// <summary>
    /// Choice of a project of the open server database; OK opens it and hands back its source.
    /// </summary>
    internal sealed partial class SelectProjectWnd : BaseDlg
    {
        private readonly GeoModelHolder _source;

        public SelectProjectWnd(GeoModelHolder source)
        {
            _source = source;
            InitializeComponent();
        }

        /// <summary>
        /// The source with the chosen project open; null until OK.
        /// </summary>
        public GeoModelHolder SelectedProject { get; private set; }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            var project = ProjectsList.SelectedItem as ProjectVM;
            if (project == null || _source == null)
                return;
            if (!ProjectManager.Instance.OpenServerProject(_source.ConnectionGuid, project.Guid))
                return;
            SelectedProject = ProjectManager.Instance.CurrentSource;
            DialogResult = true;
        }
    }
}
