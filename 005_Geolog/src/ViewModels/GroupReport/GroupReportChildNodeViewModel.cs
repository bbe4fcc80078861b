/*
 * A checkable tree leaf for one report template; its title and collection label come from the
 * template's description pair.
 */
using Common.EnumExtensions;
using GalaSoft.MvvmLight;
using Reports;

namespace Geolog.ViewModels.GroupReport
{
    public sealed class GroupReportChildNodeViewModel : ViewModelBase
    {

        public TemplatesReports Template;
        private bool _isChecked;

        public GroupReportChildNodeViewModel(TemplatesReports template, bool isChecked)
        {
            Template = template;
            IsChecked = isChecked;
        }

        /// <summary>
        /// Item1 of the description pair is also the key under which the dialog saves and restores
        /// the checked state.
        /// </summary>
        public string Title => Template.GetDescriptionPair().Item1;
        public string TemplateColType => Template.GetDescriptionPair().Item2;
        public bool IsChecked
        {
            get { return _isChecked; }
            // The change event is raised only on a real change.
            set
            {
                if (_isChecked == value)
                    return;
                _isChecked = value;
                RaisePropertyChanged(() => IsChecked);
            }
        }

        public bool IsMultiReport => Template.GetBool();
    }
}
