using System;
using System.Net;
using System.Net.Mail;
using System.Threading;
using System.Diagnostics;
using System.Web.Services;
using System.ComponentModel;
using System.Web.Services.Protocols;
using TELTANOR.Components.Activation.BusinessLogic;
using BL = TELTANOR.ExchangeConnector.BusinessLogic;

namespace TELTANOR.ExchangeConnector.Service
{
	/// <summary>
	/// Utility class for activation.
	/// </summary>
	public static class ActivationHelper
	{
		/// <summary>
		/// Activation timer will poke home every 3 days.
		/// </summary>
		private const int ActivationTimerInterval = 60 * 60 * 1000 * 24 * 3; // 3 days in milliseconds

		/// <summary>
		/// Milliseconds in one day.
		/// </summary>
		private const int MsInOneDay = 86400000;

		/// <summary>
		/// The activation check timer.
		/// </summary>
		private static Timer activationTimer;

		/// <summary>
		/// The Activation Service Party.
		/// </summary>
		private static ActivationService activationService = new ActivationService();

		/// <summary>
		/// Flag set to true if the system has emailed to alert the administrator
		/// that the trial has expired.
		/// </summary>
		private static bool hasEmailledEndOfTrial;

		/// <summary>
		/// Gets whether this product has been activated.
		/// </summary>
		public static bool HasActivated { get { return activationService.HasActivated; } }

		/// <summary>
		/// Gets whether the user is licenced to use the product.
		/// </summary>
		public static bool IsLicenced { get { return activationService.HasActivated || (activationService.DaysRemaining > 0); } }

		/// <summary>
		/// Gets whether the system has emailled the administrator that the trial has expired.
		/// </summary>
		public static bool HasEmailledEndOfTrial { get { return hasEmailledEndOfTrial; } }

		/// <summary>
		/// Creates an activation timer for contacting the activation server every
		/// interval of time.
		/// </summary>
		public static void CreateActivationTimer()
		{
			// create activation timer to execute every 3 days, start immediately
			activationTimer = new Timer(ActivationTimerElapsed, null, 0, ActivationTimerInterval);
		}

		/// <summary>
		/// Checks activation, should only be called when starting the system up.
		/// </summary>
		public static void CheckActivation(object serviceObject)
		{
			// Takes object so the method fits a thread-start or timer callback delegate; any
			// argument other than an ExchangeConnectorService throws InvalidCastException here.
			ExchangeConnectorService service = (ExchangeConnectorService)serviceObject;
		
			if (!activationService.Initialize())
			{
				// Wait for the thread that has called the OnStart method to return
				// so that the service can be stopped.
				if (!service.IsStopping)
				{
					// Polls every 10 seconds with no upper bound, so this blocks for as long as
					// IsStarting stays true.
					while (service.IsStarting)
					{
						Thread.Sleep(10000);
					}
					
					service.Stop();
				}
			}
		}

		/// <summary>
		/// Called when the timer elapses to contact the activation service.
		/// </summary>
		private static void ActivationTimerElapsed(object state)
		{
			bool success;

			// Only network and SOAP failures count as "not activated"; any other exception is not
			// caught here.
			try
			{
				string activationCode = activationService.GetActivationCode(activationService.RequestCode);
				success = activationService.ValidateWeb(activationCode);
			}
			catch (WebException)
			{
				success = false;
			}
			catch (SoapException)
			{
				success = false; // not licensed, or some other error, safe to assume unlicensed invalid
			}

			int newInterval;

			// Change resets both the due time and the period, so the next check is counted from
			// now: 259,200,000 ms after success, 86,400,000 ms after failure.
			if (success)
			{
				newInterval = ActivationTimerInterval;
				activationTimer.Change(newInterval, newInterval);
			}
			else
			{
				// not licensed, or missing info from activation service, to assume not licenced.
				// recheck in 1 day.
				newInterval = MsInOneDay;
				activationTimer.Change(newInterval, newInterval);
			}
		}

		/// <summary>
		/// Emails the administrator that the trial has expired.
		/// </summary>
		public static void EmailEndOfTrial()
		{
			MailMessage mail = new MailMessage();
			mail.Subject = "TELTANOR Exchange Connector - Trial Expired";
			string body = "The 30 day trial of Brightline Labs Exchange Connector" +
						   " has expired. \r\nMail is no longer being downloaded from the POP3 servers. You can purchase online at \r\n" +
						   "http://www.brightline.example/Shop/Default.aspx. For further information, \r\n" +
						   "please Please contact Brightline Labs at info@brightline.example.";
			mail.Body = body;
			mail.Priority = MailPriority.High;
			try
			{
				// Mail goes from and to the administrator address; an empty or malformed address
				// throws ArgumentException or FormatException, which skips sending and leaves
				// hasEmailledEndOfTrial false.
				mail.To.Add(BL.Configuration.AdministratorEmail);
				mail.From = new MailAddress(BL.Configuration.AdministratorEmail);
				SmtpClient smtp = new SmtpClient();
				smtp.Host = BL.Configuration.ExchangeServer;
				smtp.Port = BL.Configuration.ExchangeSmtpPort;
				smtp.Send(mail);
				// Set only after Send returns without throwing.
				hasEmailledEndOfTrial = true;
			}
			catch (SmtpException)
			{
			}
			catch (System.Web.HttpException)
			{
			}
			catch (System.IO.IOException)
			{
			}
			catch (FormatException)
			{
			}
			catch (ArgumentException)
			{
			}
			// The event log entry is written whether or not the email was sent; failures to write
			// it are ignored.
			try
			{
				EventLog.WriteEntry("TELTANOR Exchange Connector Service", body, EventLogEntryType.Warning);
			}
			catch (Win32Exception)
			{
			}
			catch (InvalidOperationException)
			{
			}
		}
	}
}
