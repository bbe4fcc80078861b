using System;

namespace Geolog.ViewModels.OptionsVm.UI.ParamGroups
{
    /// <summary>
    /// The group's key and name, kept in its options data.
    /// </summary>
    public abstract partial class ParamGroupViewModel<TGroup, TItemVm, TParam>
    {
        public Guid Guid => DataItem.Guid;

        public string Name
        {
            get { return DataItem.Name; }
            set
            {
                if (DataItem.Name == value)
                    return;
                DataItem.Name = value;
                RaisePropertyChanged();
            }
        }
    }
}
