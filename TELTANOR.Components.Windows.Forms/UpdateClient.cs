using System;
using System.Threading;
using System.Windows.Forms;
using TELTANOR.AutoUpdate.Core;
using TELTANOR.Components.Windows.Forms;

namespace TELTANOR.AutoUpdate.Windows.Forms
{
	/// <summary>
	/// Tells the user whether a newer version of the product is available, and where.
	/// </summary>
	public static class UpdateClient
	{
		/// <summary>Checks now and tells the result: a newer version, up to date, or why it failed.</summary>
		public static void CheckForUpdates(IWin32Window owner, string productID)
		{
			try
			{
				if (!Check(owner, productID))
					MessageBox.Show(owner, "You have the latest version of " + Application.ProductName + ".", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (AutoUpdateException ex)
			{
				MessageBox.Show(owner, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>Checks off the UI thread and says something only when an update exists.</summary>
		public static void CheckForUpdatesBackground(IWin32Window owner, string productID)
		{
			Thread thread = new Thread(delegate()
			{
				try
				{
					Check(null, productID);
				}
				catch (AutoUpdateException)
				{
				}
			});
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>Tells of a newer version and offers to download it; false when there is none.</summary>
		private static bool Check(IWin32Window owner, string productID)
		{
			if (!AutoUpdateService.IsUpdateRequired(productID))
				return false;
			VersionDetails details = AutoUpdateService.GetUpdateDetails(productID, PlatformUtils.GetCurrentPlatform());
			string message = String.Format("Version {0} of {1} is available ({2} KB).\r\nIt can be downloaded from {3}\r\n\r\nWould you like to download it now?",
				details.Version, Application.ProductName, details.DownloadSizeBytes / 1024, details.DownloadUrl);
			if (MessageBox.Show(owner, message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
				UIHelpers.LaunchInternetExplorer(details.DownloadUrl);
			return true;
		}
	}
}
