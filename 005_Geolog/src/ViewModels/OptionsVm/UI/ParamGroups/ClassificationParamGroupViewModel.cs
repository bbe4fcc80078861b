/*
 * Group view-model for classification groups. The base class receives every selectable row for the
 * ground type plus rows built from the group's current Params. Row positions follow the order of
 * the ground type's parameter list, and changes are sent as messages tagged with this group's
 * Guid.
 */
using System.Linq;
using Common.Data;
using Geolog.Helpers.Messages;
using GalaSoft.MvvmLight.Messaging;
using Options.UI.ParamsGroups;
using Options.UI.ParamsInfo;

namespace Geolog.ViewModels.OptionsVm.UI.ParamGroups
{
    public sealed class ClassificationParamGroupViewModel : ParamGroupViewModel<ClassificationParamGroup, ClassificationParamGroupItemViewModel, TypeStr>
    {
        public ClassificationParamGroupViewModel(ClassificationParamGroup dataItem, System.Collections.Generic.IEnumerable<ClassificationParamGroupItemViewModel> allParams) : base(dataItem, allParams, dataItem.Params.Select(item => new ClassificationParamGroupItemViewModel(item)))
        {
        }

        protected override int GetParamPos(TypeStr param)
        {
            var passed = ParamsInfoHolder.ClassificationParams[DataItem.GroundType];
            // Counts the entries before the first one equal to param. For the list [a, b, c],
            // param c gives 2, and a param not in the list gives the full count, 3.
            return passed.TakeWhile(it => it.NotEqual(param)).Count();
        }

        internal override void SendMessage(ParamGroupChangeType changeType)
        {
            Messenger.Default.Send(new ParamGroupsChangedMessage(changeType, Guid));
        }

        public override ClassificationParamGroup Copy()
        {
            return null;
        }
    }
}
