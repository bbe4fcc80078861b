/*
 * Wraps a deleted-object saving conflict for binding. The constructor reads the conflict type's
 * message and the model object's description once. Overwrite reads and writes the conflict's own
 * SaveToDataBase flag, so the user's choice is stored on the conflict object itself.
 */
using CommonModel;
using Dal.SavingConflicts;
using GalaSoft.MvvmLight;
using Geolog.Properties;

namespace Geolog.ViewModels.ConflictResolver;

internal sealed class DeletedObjectConflictVM : ObservableObject
{
    readonly ObjectDeletedConflict _conflict;

    public DeletedObjectConflictVM(ObjectDeletedConflict conflict)
    {
        _conflict = conflict;
        ErrorDescription = _conflict.ConflictType.Message();
        Description = _conflict.ModelObject.GetDescription();
    }

    public bool Overwrite
    {
        get => _conflict.SaveToDataBase;
        set
        {
            // Writing back the same value returns early, so no change notification is raised.
            if (_conflict.SaveToDataBase == value)
            {
                return;
            }
            _conflict.SaveToDataBase = value;
            RaisePropertyChanged(() => Overwrite);
        }
    }

    public string ErrorDescription { get; private set; }

    public string Description { get; private set; }
}
