/*
 * Saves one view's splitter position, 50 when created in code, and its orientation.
 */
using System.Runtime.Serialization;

namespace Options.UI
{
	[DataContract(Name = "ViewSettings", Namespace = "")]
	public sealed class ViewSettings
	{
		[DataMember(EmitDefaultValue = false)]
		public double SplitterPosition = 50;

		[DataMember(EmitDefaultValue = false)]
		public bool IsSplitterVertical;
	}
}
