/*
 * Manages the list of IGE parameter groups. It builds the pool of selectable IGE parameters and
 * creates IgeGroupViewModel and new IgeParamsGroup instances for the generic base class. It
 * broadcasts group changes as an IgeGroupsChangedMessage.
 */
using System.Collections.Generic;
using System.Linq;
using Geolog.Helpers.Messages;
using Geolog.Properties;
using GalaSoft.MvvmLight.Messaging;
using Options.UI.ParamsGroups;
using Options.UI.ParamsInfo;

namespace Geolog.ViewModels.OptionsVm.UI.ParamGroups
{
    public sealed class IgeGroupsCollectionViewModel : ParamGroupCollectionViewModel<IgeGroupViewModel, IgeParamsGroup, IgeGroupItemViewModel, IParamHolder>
    {
        public IgeGroupsCollectionViewModel(IParamsGroups<IgeParamsGroup, IParamHolder> groupParams)
            : base(groupParams, CreateAllParamsList())
        {
        }

        private static IEnumerable<IgeGroupItemViewModel> CreateAllParamsList()
        {
            // Fixed parameters are kept out of the pool the user picks from. The query has no
            // ToArray, so it runs again each time it is enumerated, and every group view model
            // gets its own new item instances.
            var list = ParamsInfoHolder.IgeParams.AllParams.Where(item => 
                !IgeParamsInfo.IsParamFixed(item.Key)).Select(value => 
                    new IgeGroupItemViewModel(value.Key));
            return list;
        }

        protected override IgeGroupViewModel CreateGroupVm(IgeParamsGroup paramsGroup,
            IEnumerable<IgeGroupItemViewModel> items)
        {
            return new IgeGroupViewModel(paramsGroup, items);
        }

        protected override IgeParamsGroup CreateGroup(string name)
        {
            // A new group gets only the name typed in the dialog.
            return ParamsGroup<IParamHolder, IgeParamsGroup>.Create(name);
        }

        internal override void SendMessage(ParamGroupChangeType changeType, System.Guid groupGuid)
        {
            Messenger.Default.Send(new IgeGroupsChangedMessage(changeType, groupGuid));
        }
    }
}
