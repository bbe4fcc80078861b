/*
 * Stores a window's saved position, size and state, each of them optional. Restore first shrinks
 * the size to fit the virtual screen and then moves the window back into view, so the move uses
 * the clamped size.
 */
using System.Runtime.Serialization;
using System.Windows;

namespace Options.UI
{
	[DataContract(Name = "WindowStateSettings", Namespace = "")]
	public sealed class WindowStateSettings
	{
		private void SizeToFit()
		{
			if (Height > SystemParameters.VirtualScreenHeight)
				Height = SystemParameters.VirtualScreenHeight;

			if (Width > SystemParameters.VirtualScreenWidth)
				Width = SystemParameters.VirtualScreenWidth;
		}

		private void MoveIntoView()
		{
			// A window counts as off-screen once more than half its height lies below the edge:
			// with a screen height of 1080, Height 600 and Top 900, 900 + 300 > 1080, so Top
			// becomes 480.
			if (Top + Height / 2 > SystemParameters.VirtualScreenHeight)
				Top = SystemParameters.VirtualScreenHeight - Height;

			if (Left + Width / 2 > SystemParameters.VirtualScreenWidth)
				Left = SystemParameters.VirtualScreenWidth - Width;

			if (Top < 0)
				Top = 0;

			if (Left < 0)
				Left = 0;
		}

		[DataMember(EmitDefaultValue = false, Name = "Top")]
		public double? Top { get; set; }

		[DataMember(EmitDefaultValue = false, Name = "Left")]
		public double? Left { get; set; }

		[DataMember(EmitDefaultValue = false, Name = "Height")]
		public double? Height { get; set; }

		[DataMember(EmitDefaultValue = false, Name = "Width")]
		public double? Width { get; set; }

		[DataMember(EmitDefaultValue = false, Name = "WindowState")]
		public WindowState? WindowState { get; set; }

		public void Restore()
		{
			SizeToFit();
			MoveIntoView();
		}
	}
}
