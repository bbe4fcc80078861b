/*
 * Holds the saved width of one grid column, identified by a key fixed at construction; both go out
 * under data-contract names.
 */
using System.Runtime.Serialization;

namespace Options.UI
{
	[DataContract(Name = "ColumnSettings", Namespace = "")]
	public sealed class ColumnSettings
	{
		public ColumnSettings(string key, double width)
		{
			_key = key;
			WidthValue = width;
		}

		[DataMember(Name = "Key")]
		private readonly string _key;
		public string Key => _key;

		[DataMember(Name = "Width")]
		public double WidthValue { get; set; }
	}
}
