/*
 * Handles one soil probe parameter group, with special treatment of the MinPolySeries_2 shift
 * group. Fixed parameters are hidden from the group list. The shift group and its two separate
 * shifts, Shift_V_MinPolySeries and Shift_H_MinPolySeries, are swapped for one another as items
 * are added and removed. Changes go out as a ParamGroupsChangedMessage with the group's Guid.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Common.Extensions;
using Geolog.Helpers.Messages;
using Options.UI.ParamsGroups;
using Options.UI.ParamsInfo;
using GalaSoft.MvvmLight.Messaging;

namespace Geolog.ViewModels.OptionsVm.UI.ParamGroups
{
    public sealed class SoilProbesGroupViewModel : 
        ParamGroupViewModel<SoilParamGroup, ParamGroupItemViewModel, SoilProbeParams>
    {
        public SoilProbesGroupViewModel(SoilParamGroup dataItem, 
            IEnumerable<ParamGroupItemViewModel> allParams) 
            : base(dataItem, allParams, dataItem.Params
                .Where(item => !ProbeSoilParamsInfo.IsParamFixed(item))
                .Select(item => new ParamGroupItemViewModel(item)))
        {
            if (GroupParamsList.Any(item => item.ParamId == SoilProbeParams.MinPolySeries_2))
            {
                // When the group already holds the shift group, parameters matched by
                // IsShiftGroupParam are taken out of the available list.
                AvailableParamsList.RemoveAll(item => SoilProbeUtils.IsShiftGroupParam(item.ParamId));
            }
        }

        protected override int GetParamPos(SoilProbeParams param)
        {
            return ParamsInfoHolder.SoilParams.TakeWhile(it => it.Key != param).Count();
        }

        internal override void SendMessage(ParamGroupChangeType changeType)
        {
            Messenger.Default.Send(new ParamGroupsChangedMessage(changeType, this.Guid));
        }

        /// <summary>
        /// Обработка удаление группы наклонов
        /// </summary>
        /// <param name="param"></param>
        /// <param name="paramPos"></param>
        /// <returns></returns>
        protected override bool ProcessDeletingParam(SoilProbeParams param, int paramPos)
        {
            // Only removing MinPolySeries_2 is handled here; any other parameter goes back to the
            // available list through the base class.
            if (param != SoilProbeParams.MinPolySeries_2)
            {
                return false;
            }

            // Если это группа наклонов, отдельные наклоны добавляем в список доступных параметров
            AvailableParamsList.Insert(paramPos, 
                new ParamGroupItemViewModel(SoilProbeParams.Shift_V_MinPolySeries));
            // Both shifts are inserted at the same position, so Shift_H ends up just before
            // Shift_V, and the shift group item itself is not put back.
            AvailableParamsList.Insert(paramPos,
                new ParamGroupItemViewModel(SoilProbeParams.Shift_H_MinPolySeries));
            return true;
        }

        protected override void OnAddNewParam(ref ParamGroupItemViewModel param)
        {
            if (!SoilProbeUtils.IsShiftGroupParam(param.ParamId))
            {
                return;
            }

            // Если идет попытка добавить наклон, удаляем отдельные наклоны, а группу добавляем в параметры
            var param2Del = GroupParamsList.FirstOrDefault(item => 
                item.ParamId == SoilProbeParams.Shift_V_MinPolySeries
                || item.ParamId == SoilProbeParams.Shift_H_MinPolySeries);
            if (param2Del != null)
            {
                GroupParamsList.Remove(param2Del);
                DataItem.Remove(param2Del.ParamId);
                param = new ParamGroupItemViewModel(SoilProbeParams.MinPolySeries_2);
            }
        }

        public override SoilParamGroup Copy()
        {
            return DataItem.Copy();
        }
    }
}
