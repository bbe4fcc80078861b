/*
 * Lazily caches parameter descriptions and default parameter groups for soil classification,
 * copying each entry from SoilClassificationSorter the first time it is asked for. Keys that the
 * sorter does not know give null rather than throwing.
 */
using System.Collections.Generic;
using Common.Data;
using Sybedor.Calculates.SoilClassification;

namespace Options.UI.ParamsInfo
{
	public sealed class ClassificationParamsInfo
	{
		private readonly Dictionary<TypeStr, ParamInfo> _propDescriptionsDictionary = new Dictionary<TypeStr, ParamInfo>();

		private readonly Dictionary<ClassificationSortTypes, List<TypeStr>> _groupsDictionary = new Dictionary<ClassificationSortTypes, List<TypeStr>>();

		public ParamInfo this[TypeStr index]
		{
			get
			{
				// Misses are not cached, so an unknown key is looked up in the sorter again on
				// every call.
				if (!_propDescriptionsDictionary.ContainsKey(index) && SoilClassificationSorter.PropertiesDescriptions.TryGetValue(index, out var tuple))
				{
					// Only the tuple's Key and Value are used; the other arguments are null, null,
					// 0 and false.
					_propDescriptionsDictionary.Add(index, new ParamInfo(tuple.Key, null, null, tuple.Value, 0, false));
				}

				if (!_propDescriptionsDictionary.TryGetValue(index, out var info))
					return null;

				return info;
			}
		}

		public List<TypeStr> this[ClassificationSortTypes index]
		{
			get
			{
				if (!_groupsDictionary.ContainsKey(index) && SoilClassificationSorter.DefaultGroups.TryGetValue(index, out var value))
				{
					_groupsDictionary[index] = value;
				}

				if (!_groupsDictionary.TryGetValue(index, out var info))
					return null;

				return info;
			}
		}
	}
}
