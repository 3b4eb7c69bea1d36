/*
 * Builds one error text and sends it down to three outlets in turn: the trace (when error tracing
 * is on), the application event log, and, when configured, a mail to the administrator. The four
 * file-specific methods only pass a fixed message and their exception to ReportDeliveryError. The
 * event log and mail steps swallow the exception kinds they catch, so a failure there does not
 * stop the next step or reach the caller.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net.Mail;
using System.Xml;

namespace TELTANOR.ExchangeConnector.BusinessLogic
{
	/// <summary>
	/// Reports the service's errors: an event log entry under the service's source and, when
	/// EmailAdministrator is on, a mail to the administrator through the Exchange server.
	/// </summary>
	public static class ErrorReporting
	{
		private const string EventSource = "TELTANOR Exchange Connector Service";

		public static void ReportIOError(IOException ex)
		{
			ReportDeliveryError("A file of TELTANOR Exchange Connector could not be read or written.", ex);
		}

		public static void ReportCorruptConfigurationFile(XmlException ex)
		{
			ReportDeliveryError("The configuration file of TELTANOR Exchange Connector is corrupt. Open the Options dialog of the Service Manager and save the settings again.", ex);
		}

		public static void ReportCorruptDownloadHistoryFile(XmlException ex)
		{
			ReportDeliveryError("The download history file of TELTANOR Exchange Connector is corrupt. Mail is not downloaded until the file is repaired or deleted.", ex);
		}

		public static void ReportCorruptFailureHistoryFile(XmlException ex)
		{
			ReportDeliveryError("The delivery failure history file of TELTANOR Exchange Connector is corrupt. Mail is not downloaded until the file is repaired or deleted.", ex);
		}

		/// <summary>Reports an error, as those that happen while downloading or delivering mail.</summary>
		public static void ReportDeliveryError(string message, Exception ex)
		{
			// With message "M" and an exception whose Message is "E", the text is "M\r\nDetails:
			// E"; a null exception gives "M" alone.
			string text = ex == null ? message : String.Format("{0}\r\nDetails: {1}", message, ex.Message);

			if (Configuration.TraceSwitch.TraceError)
				Trace.WriteLine(text);

			// A failed event log write is ignored, so the mail step below still runs.
			try
			{
				EventLog.WriteEntry(EventSource, text, EventLogEntryType.Error);
			}
			catch (Win32Exception)
			{
			}
			catch (InvalidOperationException)
			{
			}

			// Mail goes out only when the option is on and an address is set.
			if (Configuration.EmailAdministrator && !String.IsNullOrEmpty(Configuration.AdministratorEmail))
			{
				try
				{
					// The administrator's address is both sender and recipient.
					MailMessage mail = new MailMessage(Configuration.AdministratorEmail, Configuration.AdministratorEmail);
					mail.Subject = "TELTANOR Exchange Connector - Error";
					mail.Body = text;
					// Mail is sent through the configured Exchange server, SMTP port and SSL
					// setting.
					SmtpClient smtp = new SmtpClient(Configuration.ExchangeServer, Configuration.ExchangeSmtpPort);
					smtp.EnableSsl = Configuration.ExchangeSmtpUseSsl;
					smtp.Send(mail);
				}
				catch (SmtpException)
				{
				}
				catch (FormatException)
				{
				}
				catch (System.Security.Authentication.AuthenticationException)
				{
				}
			}
		}
	}
}
