/*
 * A group node in the report tree: a display name, its template leaves, and an expanded flag that
 * raises a change event only when the value really changes.
 */
using System.Collections.Generic;
using GalaSoft.MvvmLight;

namespace Geolog.ViewModels.GroupReport
{
    public sealed  class GroupReportNodeViewModel : ViewModelBase
    {

        private bool _isExpanded;

        public string Name { get; set; }
        public List<GroupReportChildNodeViewModel> ChildNode { get; set; }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                if (_isExpanded == value) return;
                _isExpanded = value;
                RaisePropertyChanged(() => IsExpanded);
            }
        }
    }
}
