/*
 * Binds a version conflict between a model object and its database counterpart. Overwrite writes
 * the user's decision straight into the conflict's SaveToDataBase flag and notifies only on a real
 * change. Description and User are computed once and cached. ModifyTime shows the database copy's
 * modification time in local time.
 */
using System;
using CommonModel;
using Dal.SavingConflicts;
using GalaSoft.MvvmLight;

namespace Geolog.ViewModels.ConflictResolver;

internal sealed class ObjectVersionConflictVM : ObservableObject
{
    readonly ObjectVersionConflict _model;
    string _description;
    string _user;

    public ObjectVersionConflictVM(ObjectVersionConflict model)
    {
        _model = model;
    }

    public bool Overwrite
    {
        get => _model.SaveToDataBase;
        set
        {
            if (_model.SaveToDataBase == value)
            {
                return;
            }
            _model.SaveToDataBase = value;
            RaisePropertyChanged(() => Overwrite);
        }
    }

    public string Description =>
       _description ??
       (_description = _model.ModelObject.GetDescription());

    public string User =>
        _user ??
        (_user = _model.DatabaseObject.UserInfo.GetUserAndComputer());

    public DateTime ModifyTime => 
        _model.DatabaseObject.UserInfo.ModifyTime.LocalDateTime;
}
