/*
 * Describes one statistic row: the parameter it shows, its colour and an enabled flag; new rows
 * start white and enabled.
 */
using System.Runtime.Serialization;
using System.Windows.Media;
using Common.Data;

namespace Options.UI
{
	[DataContract(Name = "StatsRowOptions", Namespace = "")]
	public sealed class StatsRowOptions
	{
		public StatsRowOptions(NormParam param)
		{
			Param = param;
			Color = Colors.White;
			IsEnabled = true;
		}

		[DataMember(Name = "Param")]
		public NormParam Param { get; private set; }

		[DataMember(Name = "Color")]
		public Color Color { get; set; }

		[DataMember(Name = "IsEnabled")]
		public bool IsEnabled { get; set; }
	}
}
