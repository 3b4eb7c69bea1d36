/*
 * Starts iexplore with the address as its argument without the shell, so the executable itself
 * must be found on start. A failure to start becomes an error box instead of an exception.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace TELTANOR.Components.Windows.Forms
{
	public static class UIHelpers
	{
		/// <summary>Opens the address in Internet Explorer (iexplore on the path).</summary>
		public static void LaunchInternetExplorer(string url)
		{
			try
			{
				ProcessStartInfo startInfo = new ProcessStartInfo("iexplore", url);
				startInfo.UseShellExecute = false;
				Process.Start(startInfo);
			}
			catch (Win32Exception ex)
			{
				MessageBox.Show("Unable to start Internet Explorer.\r\nDetails: " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
