/*
 * Fills a collection of classification parameter groups with one default group per entry of
 * SoilClassificationSorter.DefaultGroups.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Common.Data;
using Sybedor.Calculates.SoilClassification;

namespace Options.UI.ParamsGroups {
	[CollectionDataContract(Name = "ClassificationParamGroups", ItemName = "ClassificationParamGroup", Namespace = "")]
	public sealed class ClassificationParamGroups : ParamsGroups<ClassificationParamGroup, ClassificationParamGroups, TypeStr> {
		protected override IEnumerable<ClassificationParamGroup> DefaultsParamGroups() {
			// Groups are built lazily each time this is enumerated, so every Create or SetDefault
			// call gets new groups with fresh Guids.
			foreach(var i in SoilClassificationSorter.DefaultGroups) yield return ClassificationParamGroup.Create(i.Key, i.Value);
		}
	}
}
