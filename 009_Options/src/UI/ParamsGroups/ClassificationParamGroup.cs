/*
 * Builds a named parameter group for one soil classification type, taking the display name from
 * the type's description and rejecting parameter lists that contain duplicates.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Common.Data;
using Common.EnumExtensions;
using Common.Extensions;
using Sybedor.Calculates.SoilClassification;

namespace Options.UI.ParamsGroups {
	[DataContract(Name = "ClassificationParamGroup", Namespace = "")]
	public sealed class ClassificationParamGroup : ParamsGroup<TypeStr, ClassificationParamGroup> {
		#region [Serializable]

		[DataMember(Name = "GroundType")]
		public ClassificationSortTypes GroundType { get; set; }

		#endregion

		public static ClassificationParamGroup Create(ClassificationSortTypes type,
				List<TypeStr> paramsGroup) {
			// The list is copied, so later edits to the caller's list do not change the group, and
			// every call gets a new Guid.
			var group = new ClassificationParamGroup() {
				Name = type.GetDescription(),
				GroundType = type,
				Params = new List<TypeStr>(paramsGroup),
				Guid = Guid.NewGuid()
			};
			if(group.Params.HasDuplicates()) throw new InvalidOperationException(Properties.Resources.ParamsGroup_AreDuplicatesInGroup);
			return group;
		}
	}
}
