/*
 * Runs DeliveryService end to end, from a POP3 mailbox to SMTP delivery, covering recipients that
 * are given or detected, fallback recipients, failure reports, leaving messages on the server, and
 * copies written to a folder. Each test instance gets its own marker, used as the message subject,
 * and Arrived keeps only deliveries that contain it. The tests also change static Configuration
 * settings, and the Configuration collection attribute keeps them from running in parallel with
 * other classes in that collection.
 */
using System;
using System.IO;
using System.Linq;
using TELTANOR.ExchangeConnector.BusinessLogic;
using Xunit;

namespace Tests
{
	[Collection("Configuration")]
	public class DeliveryTests
	{
		/// <summary>
		/// xUnit builds a new instance per test, so each test gets a fresh marker of 32 hex digits
		/// without hyphens.
		/// </summary>
		private readonly string marker = Guid.NewGuid().ToString("N");

		public DeliveryTests()
		{
			// Runs before every test, reloading configuration and both histories from their files.
			Stubs.Configure();
			DownloadHistory.LoadXml();
			FailureHistory.LoadXml();
		}

		private string Message(string headers)
		{
			// Lines end in bare \n. SmtpConnection.SendData turns them into \r\n on the wire,
			// which is why the body arrives as "Hello\r\n".
			return headers + "\nFrom: Dan <dan@outside.example>\nSubject: " + marker + "\n\nHello\n";
		}

		private static bool Run(Pop3Mailbox mailbox)
		{
			// Returns DeliverMailToSmtp's result for one pass over the mailbox.
			return new DeliveryService(mailbox).DeliverMailToSmtp(new Pop3Connection(mailbox.ServerName, mailbox.ServerPort, false, 10, false));
		}

		private static int CountOnServer(Pop3Mailbox mailbox)
		{
			// Logs in separately to count the messages still on the server after a run.
			Pop3Connection connection = new Pop3Connection(mailbox.ServerName, mailbox.ServerPort, false, 10, false);
			connection.Open();
			connection.Login(mailbox.Name, mailbox.Password, false);
			int count = connection.GetMessageCount();
			connection.Close();
			return count;
		}

		private string[] Arrived(string address)
		{
			return Stubs.Delivered(address).Where(m => m.Contains(marker)).ToArray();
		}

		private Pop3Mailbox AutoDetect(string headers)
		{
			Pop3Mailbox mailbox = Stubs.NewMailbox(Message(headers));
			mailbox.AutoDetectRecipients = true;
			return mailbox;
		}

		[Fact]
		public void SpecifiedRecipientsOnceAndDeletedFromServer()
		{
			Pop3Mailbox mailbox = Stubs.NewMailbox(Message("To: someone@outside.example"));
			mailbox.Recipients.Add(new ExchangeRecipient("Bob Baker", "bob@contoso.example", false));

			Assert.False(Run(mailbox));
			// A second message is added and LeaveMessagesOnServer is set, so the first message
			// must be gone and the second kept: one on the server, with two deliveries, each
			// arriving once.
			Stubs.AddMessage(mailbox, Message("To: other@outside.example"));
			mailbox.LeaveMessagesOnServer = true;
			Run(mailbox);

			Assert.Equal(2, Arrived("bob@contoso.example").Length);
			// The text after the first blank line is the body, which must arrive unchanged apart
			// from line endings.
			Assert.Equal("Hello\r\n", Arrived("bob@contoso.example")[0].Split(new[] { "\r\n\r\n" }, 2, StringSplitOptions.None)[1]);
			Assert.Equal(1, CountOnServer(mailbox));
		}

		[Fact]
		public void AutoDetectFromToAndCc()
		{
			// Only addresses in the local domain get a copy; the outside address in To gets
			// nothing.
			Run(AutoDetect("To: Ann <ann@contoso.example>, stranger@outside.example\nCc: bob@contoso.example"));

			Assert.Single(Arrived("ann@contoso.example"));
			Assert.Single(Arrived("bob@contoso.example"));
			Assert.Empty(Arrived("stranger@outside.example"));
		}

		[Fact]
		public void AutoDetectFromReceivedAndCustomHeaders()
		{
			// The Received header is folded onto a second line starting with a tab, and the
			// recipient must still be found in its "for" clause once SearchReceivedField is set.
			Pop3Mailbox received = AutoDetect("Received: from mx.outside.example by pop.example\n\tfor <accounts@contoso.example>; Sun, 13 Dec 2026 10:00:00 +0000\nTo: list@outside.example");
			received.SearchReceivedField = true;
			Run(received);
			Assert.Single(Arrived("accounts@contoso.example"));

			// The custom header is registered in Configuration before the run that searches it.
			Configuration.CustomRecipientHeaders.Add("X-Envelope-To", null);
			Pop3Mailbox custom = AutoDetect("X-Envelope-To: desk@contoso.example\nTo: list@outside.example");
			custom.SearchCustomHeaders = true;
			Run(custom);
			Assert.Single(Arrived("desk@contoso.example"));
		}

		[Fact]
		public void UndetectedGoesToTaggedFallbackElseReportedOnce()
		{
			Pop3Mailbox fallback = AutoDetect("To: list@outside.example");
			// The fallback is given as a recipient name, and the message must reach that person's
			// address with "[Undetected Recipient]" added to the subject.
			fallback.UnableToDetectRecipient = "Bob Baker";
			Run(fallback);
			Assert.Contains("Subject: [Undetected Recipient] " + marker, Assert.Single(Arrived("bob@contoso.example")));

			Pop3Mailbox none = AutoDetect("To: list@outside.example");
			Run(none);
			// Two runs on a message with no detectable recipient must send just one report to the
			// administrator and leave the message on the server.
			Run(none);
			Assert.Single(Arrived("administrator@contoso.example"));
			Assert.Equal(1, CountOnServer(none));
		}

		[Fact]
		public void LeftOnServerUntilTheAgeLimit()
		{
			Pop3Mailbox mailbox = Stubs.NewMailbox(Message("To: ann@contoso.example"));
			mailbox.Recipients.Add(new ExchangeRecipient("Ann Archer", "ann@contoso.example", false));
			mailbox.LeaveMessagesOnServer = true;
			// With a 3-day limit, two runs must each leave the message on the server and deliver
			// it only once.
			mailbox.DaysToLeaveOnServer = 3;
			Run(mailbox);
			Run(mailbox);
			Assert.Equal(1, CountOnServer(mailbox));

			// The history says it was first downloaded four days ago.
			DownloadHistory.WriteXml();
			string path = Path.Combine(Configuration.ApplicationFolder, "DownloadHistory.xml");
			// Keeps only the yyyy-MM-dd part, so the replace moves any entry stamped today back
			// four days, past the 3-day limit.
			string today = System.Xml.XmlConvert.ToString(DateTime.Now, System.Xml.XmlDateTimeSerializationMode.RoundtripKind).Substring(0, 10);
			string old = System.Xml.XmlConvert.ToString(DateTime.Now.AddDays(-4), System.Xml.XmlDateTimeSerializationMode.RoundtripKind).Substring(0, 10);
			File.WriteAllText(path, File.ReadAllText(path).Replace("Time=\"" + today, "Time=\"" + old));
			DownloadHistory.LoadXml();
			// After the reload the message counts as four days old, so this run deletes it without
			// delivering it again.
			Run(mailbox);

			Assert.Equal(0, CountOnServer(mailbox));
			Assert.Single(Arrived("ann@contoso.example"));
		}

		[Fact]
		public void RejectedDeletedOrReportedOnce()
		{
			Pop3Mailbox deleted = AutoDetect("To: ceo@contoso.example");
			// With DeleteRejectedMessages on, a rejected message must be removed from the server
			// and no report sent.
			Configuration.DeleteRejectedMessages = true;
			Run(deleted);
			Assert.Equal(0, CountOnServer(deleted));
			Assert.Empty(Arrived("administrator@contoso.example"));

			Configuration.DeleteRejectedMessages = false;
			// With deletion off and IncludeMessageData on, two runs must give one report with the
			// message attached as message/rfc822, and the message stays on the server.
			Configuration.IncludeMessageData = true;
			Pop3Mailbox reported = AutoDetect("To: ceo@contoso.example");
			Run(reported);
			Run(reported);
			Assert.Equal(1, CountOnServer(reported));
			Assert.Single(Arrived("administrator@contoso.example"), m => m.Contains("Delivery Failure") && m.Contains("message/rfc822") && m.Contains("ceo@contoso.example"));

			Configuration.IncludeMessageData = false;
			Pop3Mailbox plain = AutoDetect("To: ceo@contoso.example");
			// Counts earlier reports, so only the report for this mailbox is checked for the
			// missing attachment.
			int before = Stubs.Delivered("administrator@contoso.example").Length;
			Run(plain);
			string plainReport = Stubs.Delivered("administrator@contoso.example").Skip(before).Single();
			Assert.DoesNotContain("message/rfc822", plainReport);
		}

		[Fact]
		public void FolderCopyWritten()
		{
			string folder = Path.Combine(Path.GetTempPath(), marker);
			Directory.CreateDirectory(folder);
			Configuration.DeliverToFolder = true;
			// The path ends in a backslash.
			Configuration.Folder = folder + "\\";
			Pop3Mailbox mailbox = Stubs.NewMailbox(Message("To: ann@contoso.example"));
			mailbox.Recipients.Add(new ExchangeRecipient("Ann Archer", "ann@contoso.example", false));

			// The folder must then hold exactly one file, containing the marker, and the SMTP
			// delivery must still happen.
			Assert.False(Run(mailbox));

			Assert.Contains(marker, File.ReadAllText(Assert.Single(Directory.GetFiles(folder))));
			Assert.Single(Arrived("ann@contoso.example"));
		}
	}
}
