/*
 * Presents one saved object and its conflict type for display, without changing either. The error
 * message and the description are computed on first access and then cached. ModifyTime converts
 * the object's modification timestamp to local time.
 */
using System;
using CommonModel;
using Dal.SavingConflicts;
using GalaSoft.MvvmLight;
using Geolog.Properties;

namespace Geolog.ViewModels.ConflictResolver;

internal sealed class ObjectSavingConflictVM : ObservableObject
{
    readonly Tuple<SyncObject, SavingConflictsTypes> _model;
    string _errorDescription;
    string _description;

    public ObjectSavingConflictVM(Tuple<SyncObject, SavingConflictsTypes> model)
    {
        _model = model;
    }

    public string ErrorDescription =>
        _errorDescription ??
        (_errorDescription = _model.Item2.Message());

    public string Description =>
        _description ??
        (_description = _model.Item1.GetDescription());

    public DateTime ModifyTime => 
        _model.Item1.UserInfo.ModifyTime.LocalDateTime;
}
