using System;
using System.Net.Mail;
using System.Threading;
using System.Diagnostics;
using System.ComponentModel;
using TELTANOR.AutoUpdate.Core;
using System.Configuration.Install;

namespace TELTANOR.ExchangeConnector.Service
{
	/// <summary>
	/// Utility class for auto update of product.
	/// </summary>
	public static class AutoUpdateHelper
	{
		/// <summary>
		/// Milliseconds in one day.
		/// </summary>
		private const long MsInOneDay = 86400000L;

		/// <summary>
		/// Set to true once an update is found and never cleared by this class.
		/// </summary>
		private static bool isUpdateAvailable;

		/// <summary>
		/// Gets whether an update to the product is available for download.
		/// </summary>
		public static bool IsUpdateAvailable { get { return isUpdateAvailable; } }

		/// <summary>
		/// The update checking timer.
		/// </summary>
		private static Timer updateTimer;

		/// <summary>
		/// Creates a timer to run every interval of days for checking for auto updates.
		/// </summary>
		public static void CreateUpdateTimer()
		{
			// The timer is created only once; later calls do nothing, even after StopTimer has
			// disabled it.
			if (updateTimer == null)
			{
				// determine the start time of the timer elapse after a delay.
				// first check for update AutoUpdateIntervalElapsed after we start all work threads.
				long delay = (BusinessLogic.Configuration.AutoUpdateInterval * MsInOneDay) - (long)BusinessLogic.Configuration.AutoUpdateIntervalElapsed.TotalMilliseconds;
				// Timer rejects a negative due time other than -1, so an overdue check runs
				// immediately instead.
				if (delay < 0)
				{
					delay = 0;
				}
				// Passed as the period, so checks repeat every AutoUpdateInterval days after the
				// first one.
				long dueTime = BusinessLogic.Configuration.AutoUpdateInterval * MsInOneDay;

				updateTimer = new Timer(UpdateTimerElapsed, null, delay, dueTime);
				// Recorded when the timer is created and again after every check.
				BusinessLogic.Configuration.AutoUpdateTimerLastStartTime = DateTime.Now;
			}
		}

		/// <summary>
		/// Stops the timer if its running.
		/// </summary>
		public static void StopTimer()
		{
			if (updateTimer != null)
			{
				// -1 is Timeout.Infinite for both values: the timer stops firing but stays
				// allocated, and CreateUpdateTimer will not replace it.
				updateTimer.Change(-1, -1);
			}
		}

		/// <summary>
		/// Called when the timer elapses.
		/// </summary>
		private static void UpdateTimerElapsed(object state)
		{
			try
			{
				// Only the exception types caught below are handled; the start time at the end is
				// still written after any of them.
				if (AutoUpdateService.IsUpdateRequired(AssemblyInfo.ProductID))
				{
					isUpdateAvailable = true;

					Platform platform = PlatformUtils.GetCurrentPlatform();
					VersionDetails details = AutoUpdateService.GetUpdateDetails(AssemblyInfo.ProductID, platform);
					// Truncated to whole KB, e.g. 1,536,500 bytes gives 1500.
					int sizeInKB = (int)(details.DownloadSizeBytes / 1024f);

					// send email to administrator
					MailMessage mail = new MailMessage();
					// An empty or malformed administrator address throws here and is caught by the
					// outer handlers, so no email is sent.
					mail.To.Add(BusinessLogic.Configuration.AdministratorEmail);
					mail.From = new MailAddress(BusinessLogic.Configuration.AdministratorEmail);
					mail.Subject = string.Format("TELTANOR Exchange Connector - Version {0} Update Available", details.Version);
					mail.Body = "An update to TELTANOR Exchange Connector is available. Upgrading to the latest version is strongly recommended and is free.\r\n\r\n" +
						string.Format("You can download the update from {0} ({1} KB)", details.DownloadUrl, sizeInKB) +
						".\r\n\r\nTo stop receiving emails about software updates, or adjust the frequency, you can change the Auto Update settings in the Options dialog of TELTANOR Exchange Connector Service Manager.";

					SmtpClient smtp = new SmtpClient();
					smtp.Host = BusinessLogic.Configuration.ExchangeServer;
					smtp.Port = BusinessLogic.Configuration.ExchangeSmtpPort;
					smtp.EnableSsl = BusinessLogic.Configuration.ExchangeSmtpUseSsl;

					// A failed send is only logged; the update stays marked as available.
					try
					{
						smtp.Send(mail);
					}
					catch (SmtpException ex)
					{
						string message = "Could not deliver an update notification email. Details:\r\n" + ex;
						try
						{
							EventLog.WriteEntry("TELTANOR Exchange Connector Service", message, EventLogEntryType.Warning);
						}
						catch (Win32Exception)
						{
						}
						catch (InvalidOperationException)
						{
						}
					}
					catch (System.Security.Authentication.AuthenticationException ex)
					{
						string message = "Could not deliver an update notification email. Details:\r\n" + ex;
						try
						{
							EventLog.WriteEntry("TELTANOR Exchange Connector Service", message, EventLogEntryType.Warning);
						}
						catch (Win32Exception)
						{
						}
						catch (InvalidOperationException)
						{
						}
					}

					mail.Dispose();
					smtp.Dispose();
				}
			}
			catch (AutoUpdateException ex)
			{
				string message = "An error occurred while attempting to check for product updates. Details:\r\n" + ex;
				try
				{
					EventLog.WriteEntry("TELTANOR Exchange Connector Service", message, EventLogEntryType.Warning);
				}
				catch (Win32Exception)
				{
				}
				catch (InvalidOperationException)
				{
				}
			}
			catch (FormatException ex)
			{
				// The administrator address is malformed.
				string message = "Could not deliver an update notification email. Details:\r\n" + ex;
				try
				{
					EventLog.WriteEntry("TELTANOR Exchange Connector Service", message, EventLogEntryType.Warning);
				}
				catch (Win32Exception)
				{
				}
				catch (InvalidOperationException)
				{
				}
			}
			catch (ArgumentException ex)
			{
				// The administrator address is empty.
				string message = "Could not deliver an update notification email. Details:\r\n" + ex;
				try
				{
					EventLog.WriteEntry("TELTANOR Exchange Connector Service", message, EventLogEntryType.Warning);
				}
				catch (Win32Exception)
				{
				}
				catch (InvalidOperationException)
				{
				}
			}
			BusinessLogic.Configuration.AutoUpdateTimerLastStartTime = DateTime.Now;
		}
	}
}
