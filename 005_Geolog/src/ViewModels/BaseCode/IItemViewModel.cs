/*
 * Minimum contract of an item view model: change notification, a description, validity and
 * warnings, a sync object, a Guid and a group-edit switch.
 */
using System.ComponentModel;
using CommonModel;

namespace Geolog.ViewModels.BaseCode
{
    public interface IItemViewModel : INotifyPropertyChanged
    {
        string Description { get; }

        bool IsValid { get; }

        bool HasWarnings { get; }

        void CancelValidation();

        SyncObject DataSyncObject { get; }

        System.Guid Guid { get; }

        bool GroupEditMode { get; set; }
    }
}
