/*
 * Represents one IGE parameter group in the options UI. It wraps an IgeParamsGroup and builds item
 * view models for the parameters the group already holds. It reports edits as an
 * IgeGroupsChangedMessage carrying the group's Guid, and it orders parameters by their place in
 * the IGE catalogue.
 */
using System.Collections.Generic;
using System.Linq;
using Geolog.Helpers.Messages;
using Options.UI.ParamsGroups;
using Options.UI.ParamsInfo;
using GalaSoft.MvvmLight.Messaging;

namespace Geolog.ViewModels.OptionsVm.UI.ParamGroups
{
    public sealed class IgeGroupViewModel : ParamGroupViewModel<IgeParamsGroup, IgeGroupItemViewModel, IParamHolder>
    {
        public IgeGroupViewModel(IgeParamsGroup dataItem, IEnumerable<IgeGroupItemViewModel> allParams) 
            : base(dataItem, allParams, dataItem.Params.Select(item => new IgeGroupItemViewModel(item)))
        {
        }

        protected override int GetParamPos(IParamHolder param)
        {
            // The position is the number of catalogue entries before the parameter's key, so a key
            // missing from the catalogue gives the full count.
            return ParamsInfoHolder.IgeParams.AllParams.TakeWhile(it => it.Key != param).Count();
        }

        internal override void SendMessage(ParamGroupChangeType changeType)
        {
            Messenger.Default.Send(new IgeGroupsChangedMessage(changeType, this.Guid));
        }

        public override IgeParamsGroup Copy()
        {
            return DataItem.Copy();
        }
    }
}
