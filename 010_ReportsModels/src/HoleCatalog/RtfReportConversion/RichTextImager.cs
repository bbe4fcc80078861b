/*
 * A RichTextBox subclass that draws a character range of its content onto a Graphics surface. It
 * does this by sending the EM_FORMATRANGE message through SendMessage. The format description is
 * marshaled into unmanaged memory for the duration of the call, and the device context is taken
 * from the Graphics and released afterwards.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Reports.Models.HoleCatalog.RtfReportConversion {
	
	internal class RichTextImager : System.Windows.Forms.RichTextBox {
		[DllImport("USER32.dll")]
		private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

		/// <summary>
		/// These structs mirror the native CHARRANGE, FORMATRANGE and RECT layouts. Sequential
		/// layout keeps the marshaled fields in declaration order.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct CharRange {
			public int cpMin;
			public int cpMax;
		}
		[StructLayout(LayoutKind.Sequential)]
		private struct FormatRange{
			public IntPtr hdc;
			public IntPtr hdcTarget;
			public Rect rc;
			public Rect rcPage;
			public CharRange chrg;
		}
		[StructLayout(LayoutKind.Sequential)]
		private struct Rect{
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;
		}
		
		/// <summary>
		/// EM_FORMATRANGE measures rectangles in twips (1440 per inch), so this factor converts
		/// hundredths of an inch to twips.
		/// </summary>
		private const double AnInch = 14.4;
		private const int WmUser = 0x0400;

		private const int EmFormatrange = WmUser + 57;

		/// <summary>
		/// Returns the message result, which is the index just past the last character that fit. A
		/// caller can pass it as the next charFrom to continue on another page.
		/// </summary>
		public int Print(int charFrom, int charTo, System.Drawing.Graphics gr, System.Drawing.Rectangle bounds) {
			
			Rect rectToPrint;
			rectToPrint.Top = (int)(bounds.Top * AnInch);
			rectToPrint.Bottom = (int)((bounds.Height) * AnInch);
			rectToPrint.Left = (int)(bounds.Left * AnInch);
			rectToPrint.Right = (int)((bounds.Width) * AnInch);

			Rect rectPage;
			rectPage.Top = (int)(bounds.Top * AnInch);
			rectPage.Bottom = (int)(gr.ClipBounds.Height * AnInch);
			rectPage.Left = (int)(bounds.Left * AnInch);
			rectPage.Right = (int)(gr.ClipBounds.Right * AnInch);

			// The same device context serves as both the rendering and the target device. The
			// Graphics cannot be used until ReleaseHdc is called.
			IntPtr hdc = gr.GetHdc();

			FormatRange fmtRange;
			fmtRange.chrg.cpMax = charTo;
			fmtRange.chrg.cpMin = charFrom;
			fmtRange.hdc = hdc;
			fmtRange.hdcTarget = hdc;
			fmtRange.rc = rectToPrint;
			fmtRange.rcPage = rectPage;

			var res = IntPtr.Zero;


				IntPtr wparam = IntPtr.Zero;
				// A nonzero wParam tells the control to render the text rather than only measure
				// it.
				wparam = new IntPtr(1);
				IntPtr lparam = IntPtr.Zero;
				// The struct is copied into a buffer sized to it and freed right after the
				// synchronous SendMessage returns.
				lparam = Marshal.AllocCoTaskMem(Marshal.SizeOf(fmtRange));
				Marshal.StructureToPtr(fmtRange, lparam, false);
				var Permission = new System.Security.Permissions.SecurityPermission(PermissionState.Unrestricted);
				Permission.Assert();
				res = SendMessage(Handle, EmFormatrange, wparam, lparam);

				Marshal.FreeCoTaskMem(lparam);

				gr.ReleaseHdc(hdc);
				return res.ToInt32();
		}
	}

}
