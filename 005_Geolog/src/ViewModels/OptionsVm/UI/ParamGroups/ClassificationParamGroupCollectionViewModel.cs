/*
 * Specializes the generic group collection for classification parameter groups. New groups come
 * from ClassificationParamGroup.Create. Each group view-model builds its full list of selectable
 * rows from ParamsInfoHolder for the group's ground type. Changes are announced as a
 * ParamGroupsChangedMessage on the default messenger, carrying the change type and the group's
 * Guid. GetGroups exports each group's parameters into a dictionary keyed by ground type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Geolog.Helpers.Messages;
using GalaSoft.MvvmLight.Messaging;
using Sybedor.Calculates.SoilClassification;
using Options.UI.ParamsGroups;
using Options.UI.ParamsInfo;

namespace Geolog.ViewModels.OptionsVm.UI.ParamGroups
{
    public sealed class ClassificationParamGroupCollectionViewModel : ParamGroupCollectionViewModel<ClassificationParamGroupViewModel, ClassificationParamGroup, ClassificationParamGroupItemViewModel, TypeStr>
    {
        public ClassificationParamGroupCollectionViewModel(ClassificationParamGroups groupParams)
            // CreateGroupVm builds each group's rows from its ground type, so no common list is given.
            : base(groupParams, Enumerable.Empty<ClassificationParamGroupItemViewModel>())
        {
        }

        /// <summary>
        /// The items argument is ignored. The selectable rows are rebuilt from the ground type's
        /// parameter list for each group.
        /// </summary>
        protected override ClassificationParamGroupViewModel CreateGroupVm(ClassificationParamGroup paramsGroup, IEnumerable<ClassificationParamGroupItemViewModel> items)
        {
            var all = ParamsInfoHolder.ClassificationParams[paramsGroup.GroundType];
            var allParams = all.Select(value => new ClassificationParamGroupItemViewModel(value));
            return new ClassificationParamGroupViewModel(paramsGroup, allParams);
        }

        protected override ClassificationParamGroup CreateGroup(string name)
        {
            return ClassificationParamGroup.Create(name);
        }

        internal override void SendMessage(ParamGroupChangeType changeType, Guid groupGuid)
        {
            Messenger.Default.Send(new ParamGroupsChangedMessage(changeType, groupGuid));
        }

        /// <summary>
        /// Получить все группы параметров классификации
        /// </summary>
        /// <param name="groundGroups"> Словарь, ключом в котором являются группы классификаций,
        /// значением - группа параметров, входящая в заданную классификацию</param>
        public void GetGroups(Dictionary<ClassificationSortTypes, List<TypeStr>> groundGroups)
        {
            // Sets one entry per group and leaves other keys as they were. If two groups share a
            // ground type, the later one in DataCollection wins.
            foreach (var classificationParamGroup in DataCollection)
            {
                groundGroups[classificationParamGroup.GroundType] = classificationParamGroup.Params;
            }
        }
    }
}
