using System;
using System.Runtime.InteropServices;

namespace TELTANOR.ExchangeConnector.ServiceManager
{
	/// <summary>
	/// The Windows messages and user32 functions the Service Manager uses.
	/// </summary>
	internal static class NativeMethods
	{
		public const int WM_SYSCOMMAND = 0x0112;
		public const int WM_QUERYENDSESSION = 0x0011;
		public const int MF_SEPARATOR = 0x0800;
		public const int MF_ENABLED = 0x0000;

		/// <summary>The message a second instance broadcasts to bring the first one forward.</summary>
		public static readonly int ShowMeWindowMessageID = RegisterWindowMessage("TELTANOR Exchange Connector Service Manager - Show Me");

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr GetSystemMenu(HandleRef hWnd, bool bRevert);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern bool AppendMenu(HandleRef hMenu, int uFlags, int uIDNewItem, string lpNewItem);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern int RegisterWindowMessage(string lpString);
	}
}
