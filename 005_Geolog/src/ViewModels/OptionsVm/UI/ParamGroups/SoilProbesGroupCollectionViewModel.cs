/*
 * Specialises the group list for soil probes. It builds the pool of selectable soil parameters and
 * creates SoilProbesGroupViewModel and new SoilParamGroup instances for the generic base class. It
 * announces changes with a ParamGroupsChangedMessage.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Common.Extensions;
using Geolog.Helpers.Messages;
using Geolog.Properties;
using GalaSoft.MvvmLight.Messaging;
using Options.UI.ParamsGroups;
using Options.UI.ParamsInfo;

namespace Geolog.ViewModels.OptionsVm.UI.ParamGroups
{
    public sealed class SoilProbesGroupCollectionViewModel : ParamGroupCollectionViewModel<SoilProbesGroupViewModel,
        SoilParamGroup, ParamGroupItemViewModel, SoilProbeParams>
    {
        public SoilProbesGroupCollectionViewModel(SoilParamGroups groupParams)
            : base(groupParams, CreateAllParamsList())
        {
        }

        protected override SoilProbesGroupViewModel CreateGroupVm(SoilParamGroup paramsGroup,
            IEnumerable<ParamGroupItemViewModel> items)
        {
            return new SoilProbesGroupViewModel(paramsGroup, items);
        }

        protected override SoilParamGroup CreateGroup(string name)
        {
            return ParamsGroup<SoilProbeParams, SoilParamGroup>.Create(name);
        }

        internal override void SendMessage(ParamGroupChangeType changeType, System.Guid groupGuid)
        {
            Messenger.Default.Send(new ParamGroupsChangedMessage(changeType, groupGuid));
        }

        private static IEnumerable<ParamGroupItemViewModel> CreateAllParamsList()
        {
            // The pool leaves out fixed parameters, anything matched by IsShiftParam,
            // IsDalniisShiftParam or IsTriaxCompressParam, and MinPolySeries_2. ToArray builds one
            // set of item instances, and every group view model built from this pool shares them.
            var list = ParamsInfoHolder.SoilParams.Where(it => 
                !ProbeSoilParamsInfo.IsParamFixed(it.Key) && 
                !SoilProbeUtils.IsShiftParam(it.Key) && 
                !SoilProbeUtils.IsDalniisShiftParam(it.Key) && 
                !SoilProbeUtils.IsTriaxCompressParam(it.Key) &&
                it.Key != SoilProbeParams.MinPolySeries_2).Select(value => 
                    new ParamGroupItemViewModel(value.Key)).ToArray();
            return list;
        }
    }
}
