/*
 * Moves the messages of one POP3 mailbox to the Exchange server over SMTP, optionally copying each
 * one to a folder first. DeliverMailToSmtp logs in and walks the message list. A message already
 * in DownloadHistory is only subject to the retention rules, while a new one is retrieved, copied
 * and handed to Deliver over a single SMTP connection opened on the first new message. Deliver
 * chooses recipients, sends the message, records it as downloaded, and separates rejections, which
 * are deleted or reported once through FailureHistory, from other refusals, which are retried on
 * the next download. Both connections are closed in finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Mail;
using System.Security.Authentication;
using System.Text;
using System.Text.RegularExpressions;

namespace TELTANOR.ExchangeConnector.BusinessLogic
{
	/// <summary>
	/// Downloads one mailbox: every message not yet in its download history goes to its
	/// recipients on the Exchange server, and is left on or deleted from the POP3 server as the
	/// mailbox says.
	/// </summary>
	public class DeliveryService
	{
		/// <summary>Time allowed to find an unused file name for a folder copy.</summary>
		private static readonly TimeSpan RandomFileNameTimeout = TimeSpan.FromSeconds(10);
		private static readonly Regex AddressRegex = new Regex(@"[^\s<>,;:""()\[\]]+@[^\s<>,;:""()\[\]]+");
		private static readonly Regex ReceivedForRegex = new Regex(@"\bfor\s+<?([^\s<>;]+@[^\s<>;]+)>?", RegexOptions.IgnoreCase);

		private readonly Pop3Mailbox mailbox;

		public DeliveryService(Pop3Mailbox mailbox)
		{
			this.mailbox = mailbox;
		}

		public Pop3Mailbox Mailbox { get { return mailbox; } }

		/// <summary>
		/// Downloads and delivers the mailbox's new messages. Failures are reported, never thrown.
		/// Returns true when no unused file name was found for a folder copy in time, so that the
		/// caller runs the download again.
		/// </summary>
		public bool DeliverMailToSmtp(Pop3Connection pop3Connection)
		{
			SmtpConnection smtpConnection = null;
			try
			{
				pop3Connection.Open();
				if (!pop3Connection.Login(mailbox.Name, mailbox.Password, pop3Connection.IsAPopSupported))
				{
					ErrorReporting.ReportDeliveryError(String.Format("Unable to log in to the mailbox {0} on the POP3 server {1}.", mailbox.Name, mailbox.ServerName), null);
					return false;
				}

				foreach (Pop3MailMessage message in pop3Connection.GetMessageList())
				{
					// A message already delivered is never sent again. Only the rules for leaving
					// or deleting it on the server apply.
					if (DownloadHistory.Contains(mailbox, message.ID))
					{
						DateTime? downloaded = DownloadHistory.GetDownloadTime(mailbox, message.ID);
						if (!mailbox.LeaveMessagesOnServer)
							pop3Connection.DeleteMessage(message);
						else if (mailbox.DaysToLeaveOnServer > 0 && downloaded < DateTime.Now.AddDays(-mailbox.DaysToLeaveOnServer))
						{
							pop3Connection.DeleteMessage(message);
							DownloadHistory.Remove(mailbox, message.ID);
						}
						continue;
					}

					pop3Connection.RetrieveMessage(message);
					// Headers are parsed from the retrieved data before recipients and the sender
					// are read from them.
					message.SetHeaders(message.MessageData);

					// The folder copy happens before SMTP delivery. Returning here skips the rest
					// of the list, but finally still closes both connections, and this message is
					// not in the history, so the next run picks it up again.
					if (Configuration.DeliverToFolder && !WriteToFolder(message))
						return true;

					// The SMTP connection is opened only when there is a new message, and it is
					// then reused for the rest of the list.
					if (smtpConnection == null)
					{
						smtpConnection = new SmtpConnection(Configuration.ExchangeServer, Configuration.ExchangeSmtpPort, Configuration.ExchangeSmtpUseSsl);
						smtpConnection.Open();
					}
					Deliver(pop3Connection, smtpConnection, message);
				}
			}
			catch (Pop3Exception ex)
			{
				ErrorReporting.ReportDeliveryError(String.Format("Unable to download mail from the mailbox {0} on the POP3 server {1}.", mailbox.Name, mailbox.ServerName), ex);
			}
			catch (SmtpException ex)
			{
				ErrorReporting.ReportDeliveryError(String.Format("Unable to deliver mail from the mailbox {0} to the Exchange Server {1}.", mailbox.Name, Configuration.ExchangeServer), ex);
			}
			catch (AuthenticationException ex)
			{
				ErrorReporting.ReportDeliveryError(String.Format("Unable to deliver mail from the mailbox {0} to the Exchange Server {1}.", mailbox.Name, Configuration.ExchangeServer), ex);
			}
			catch (IOException ex)
			{
				ErrorReporting.ReportDeliveryError(String.Format("Unable to copy mail from the mailbox {0} to the folder {1}.", mailbox.Name, Configuration.Folder), ex);
			}
			finally
			{
				// This runs on success, after a caught failure and after an early return, so the
				// POP3 session always ends.
				if (smtpConnection != null)
					smtpConnection.Close();
				// QUIT makes the deletions take effect.
				pop3Connection.Close();
			}
			return false;
		}

		private void Deliver(Pop3Connection pop3Connection, SmtpConnection smtpConnection, Pop3MailMessage message)
		{
			string data = message.MessageData;
			List<string> recipients = GetRecipients(message);
			string refusal = null;
			bool isRejected = false;
			bool delivered = false;

			// The fallback recipient is used only in auto-detect mode after no header address was
			// found in the directory. If the fallback is unknown too, the message falls through to
			// rejection.
			if (recipients.Count == 0 && mailbox.AutoDetectRecipients && !String.IsNullOrEmpty(mailbox.UnableToDetectRecipient))
			{
				ExchangeRecipient fallback = ExchangeServer.GetRecipient(mailbox.UnableToDetectRecipient);
				if (fallback != null)
				{
					recipients.Add(fallback.EmailAddress);
					if (Configuration.TagDeliveryFailureMessages)
						data = TagSubject(data, Configuration.DeliveryFailureTag);
				}
			}

			if (recipients.Count == 0)
			{
				isRejected = true;
				refusal = "No recipient could be detected for the message.";
			}
			else
			{
				// The envelope is reset first because the SMTP connection carries over from the
				// previous message.
				smtpConnection.Reset();
				CommandResult result = smtpConnection.SetFromAddress(GetSender(message));
				int accepted = 0;
				if (result.Success)
				{
					foreach (string recipient in recipients)
					{
						CommandResult recipientResult = smtpConnection.SetToAddress(recipient, false);
						if (recipientResult.Success)
							accepted++;
						else
						{
							// Only an access-denied refusal marks the message as rejected. refusal
							// keeps the text of the last recipient that was refused.
							isRejected |= recipientResult.IsAccessDenied;
							refusal = String.Format("{0}: {1}", recipient, recipientResult.Text);
						}
					}
					// DATA is sent when at least one recipient was accepted, so a partial
					// acceptance still delivers to the accepted recipients.
					if (accepted > 0)
						result = smtpConnection.SendData(data);
				}
				// Example: if the sender is accepted but both recipients are refused without
				// access denied, result is still the successful sender reply and accepted is 0.
				// delivered is then false, refusal holds the last recipient's text, and the
				// message is retried later.
				delivered = result.Success && accepted > 0;
				if (!result.Success)
					refusal = result.Text;
			}

			if (delivered)
			{
				// The message is recorded before deletion. The deletion takes effect only when the
				// POP3 session is closed.
				DownloadHistory.Add(mailbox, message.ID);
				if (!mailbox.LeaveMessagesOnServer)
					pop3Connection.DeleteMessage(message);
				if (Configuration.TraceSwitch.TraceInfo)
					Trace.WriteLine(String.Format("Delivered message {0} of mailbox {1} to {2}.", message.ID, mailbox.Name, String.Join(", ", recipients.ToArray())));
			}

			if (isRejected)
			{
				if (Configuration.DeleteRejectedMessages)
				{
					// A message that was already delivered to some recipients was handled above,
					// so only an undelivered rejection is deleted here.
					if (!delivered)
						pop3Connection.DeleteMessage(message);
				}
				else if (!FailureHistory.Contains(mailbox, message.ID))
				{
					SendFailureReport(message, refusal);
					FailureHistory.Add(mailbox, message.ID);
				}
			}
			else if (refusal != null)
			{
				ErrorReporting.ReportDeliveryError(String.Format("The Exchange Server refused message {0} of the mailbox {1}; it is tried again on the next download.\r\nDetails: {2}", message.ID, mailbox.Name, refusal), null);
			}
		}

		/// <summary>The SMTP addresses the message goes to, each known to the directory.</summary>
		private List<string> GetRecipients(Pop3MailMessage message)
		{
			// In manual mode, the configured recipients are used without a directory check, and
			// entries without an address are skipped.
			List<string> recipients = new List<string>();
			if (!mailbox.AutoDetectRecipients)
			{
				foreach (ExchangeRecipient recipient in mailbox.Recipients)
				{
					if (recipient.EmailAddress != null)
						recipients.Add(recipient.EmailAddress);
				}
				return recipients;
			}

			List<string> candidates = new List<string>();
			foreach (string header in new string[] { "To", "Cc", "Bcc" })
				AddAddresses(candidates, Pop3MailMessage.GetHeaderValues(message.MessageData, header));
			if (mailbox.SearchReceivedField)
			{
				foreach (string received in Pop3MailMessage.GetHeaderValues(message.MessageData, "Received"))
				{
					foreach (Match match in ReceivedForRegex.Matches(received))
						candidates.Add(match.Groups[1].Value);
				}
			}
			if (mailbox.SearchCustomHeaders)
			{
				foreach (string header in Configuration.CustomRecipientHeaders.Keys)
					AddAddresses(candidates, Pop3MailMessage.GetHeaderValues(message.MessageData, header));
			}

			// Candidates are deduplicated case-insensitively, keeping the first spelling, and only
			// addresses FindRecipient knows are kept.
			foreach (string candidate in candidates)
			{
				if (!recipients.Exists(delegate(string r) { return String.Equals(r, candidate, StringComparison.OrdinalIgnoreCase); })
					&& ExchangeServer.FindRecipient(candidate) != null)
					recipients.Add(candidate);
			}
			return recipients;
		}

		private static void AddAddresses(List<string> addresses, List<string> headerValues)
		{
			foreach (string value in headerValues)
			{
				foreach (Match match in AddressRegex.Matches(value))
					addresses.Add(match.Value);
			}
		}

		/// <summary>The envelope sender: Return-Path, else the From address.</summary>
		private static string GetSender(Pop3MailMessage message)
		{
			List<string> returnPath = Pop3MailMessage.GetHeaderValues(message.MessageData, "Return-Path");
			// A null sender such as "<>" contains no address, so the envelope sender becomes an
			// empty string.
			Match match = AddressRegex.Match(returnPath.Count > 0 ? returnPath[0] : message.From ?? String.Empty);
			return match.Success ? match.Value : String.Empty;
		}

		private static string TagSubject(string data, string tag)
		{
			// Multiline lets ^ match at each line start. A Subject line counts only when it lies
			// before the blank line that ends the headers.
			Match subject = Regex.Match(data, @"^Subject:[ \t]*", RegexOptions.IgnoreCase | RegexOptions.Multiline);
			int headerEnd = data.IndexOf("\r\n\r\n");
			if (subject.Success && (headerEnd < 0 || subject.Index < headerEnd))
				return data.Insert(subject.Index + subject.Length, tag + " ");
			return "Subject: " + tag + "\r\n" + data;
		}

		/// <summary>Copies the message into the delivery folder; false when no unused name was found in time.</summary>
		private static bool WriteToFolder(Pop3MailMessage message)
		{
			DateTime end = DateTime.Now + RandomFileNameTimeout;
			while (DateTime.Now < end)
			{
				// The random name keeps its random part and takes the .eml extension.
				string path = Path.Combine(Configuration.Folder, Path.GetFileNameWithoutExtension(Path.GetRandomFileName()) + ".eml");
				if (File.Exists(path))
					continue;
				// CreateNew throws IOException if the name was taken after the existence check, or
				// if the folder does not exist. DeliverMailToSmtp catches that and reports the
				// folder failure.
				using (FileStream stream = new FileStream(path, FileMode.CreateNew))
				{
					byte[] bytes = TextConnection.Latin1.GetBytes(message.MessageData);
					stream.Write(bytes, 0, bytes.Length);
				}
				return true;
			}
			return false;
		}

		/// <summary>Tells the administrator that a message could not be delivered.</summary>
		private void SendFailureReport(Pop3MailMessage message, string reason)
		{
			MailMessage report = new MailMessage(Configuration.AdministratorEmail, Configuration.AdministratorEmail);
			report.Subject = "TELTANOR Exchange Connector - Delivery Failure";
			report.Body = String.Format("A message in the mailbox {0} on the POP3 server {1} could not be delivered to the Exchange Server.\r\n\r\n" +
				"From: {2}\r\nSubject: {3}\r\nDate: {4}\r\nReason: {5}\r\n\r\nThe message stays on the POP3 server. This is reported only once.",
				mailbox.Name, mailbox.ServerName, message.From, message.Subject, message.DateSentString, reason);
			if (Configuration.IncludeMessageData)
				report.Attachments.Add(new Attachment(new MemoryStream(TextConnection.Latin1.GetBytes(message.MessageData)), "message.eml", "message/rfc822"));
			try
			{
				// The report goes through its own SmtpClient rather than the open SMTP connection,
				// using the same server, port and SSL settings.
				SmtpClient smtp = new SmtpClient(Configuration.ExchangeServer, Configuration.ExchangeSmtpPort);
				smtp.EnableSsl = Configuration.ExchangeSmtpUseSsl;
				smtp.Send(report);
			}
			catch (SmtpException ex)
			{
				// Only SmtpException is caught, so a failed report does not stop delivery. The
				// caller still adds the message to FailureHistory, so the report is not tried
				// again.
				ErrorReporting.ReportDeliveryError("Unable to send a delivery failure report to the administrator.", ex);
			}
		}
	}
}
