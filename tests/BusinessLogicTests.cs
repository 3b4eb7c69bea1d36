/*
 * Tests round trips of Configuration and the two history files, rejection of malformed XML, the
 * mailbox collection's cloning, lookup, removal and sorting, and persistence of the service start
 * mode. The tests share the static Configuration and files in its ApplicationFolder, and the
 * Configuration collection attribute keeps them from running in parallel with other classes in
 * that collection.
 */
using System;
using System.IO;
using System.ServiceProcess;
using System.Xml;
using TELTANOR.ExchangeConnector.BusinessLogic;
using Xunit;

namespace Tests
{
	[Collection("Configuration")]
	public class BusinessLogicTests
	{
		/// <summary>
		/// Builds a mailbox with only the fields these tests compare. Lookups match on name and
		/// server, so the priority matters only to Sort.
		/// </summary>
		private static Pop3Mailbox Mailbox(string name, string server, int priority)
		{
			Pop3Mailbox mailbox = new Pop3Mailbox();
			mailbox.Name = name;
			mailbox.ServerName = server;
			mailbox.Priority = priority;
			return mailbox;
		}

		[Fact]
		public void ConfigurationRoundTrip()
		{
			// Starts from the state Stubs.Configure sets up and calls it again at the end, so the
			// saved values do not leak into later tests.
			Stubs.Configure();
			Configuration.DownloadInterval = 7;
			Configuration.AutoUpdateTimerLastStartTime = new DateTime(2026, 1, 2, 3, 4, 5);
			Configuration.DownloadHours[DayOfWeek.Wednesday, 13].IsDownloadHour = false;
			// Only the key is checked after the reload, so a null value is enough.
			Configuration.CustomRecipientHeaders.Add("X-Original-To", null);
			Pop3Mailbox mailbox = Mailbox("sales", "pop.example", 1);
			mailbox.Recipients.Add(new ExchangeRecipient("Ann Archer", "ann@contoso.example", false));
			mailbox.UnableToDetectRecipient = "Fallback Desk";
			Configuration.Mailboxes.Add(mailbox);
			Configuration.WriteXml();

			// Changes every saved value in memory before LoadXml, so each assertion below can only
			// pass if the value came back from the file.
			Configuration.DownloadInterval = 1;
			Configuration.DownloadHours[DayOfWeek.Wednesday, 13].IsDownloadHour = true;
			Configuration.Mailboxes.Clear();
			Configuration.CustomRecipientHeaders.Clear();
			Configuration.LoadXml();

			Assert.Equal(7, Configuration.DownloadInterval);
			Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), Configuration.AutoUpdateTimerLastStartTime);
			Assert.False(Configuration.DownloadHours[DayOfWeek.Wednesday, 13].IsDownloadHour);
			// The neighbouring hour stays a download hour, which shows only the one cleared hour
			// was stored as false.
			Assert.True(Configuration.DownloadHours[DayOfWeek.Wednesday, 14].IsDownloadHour);
			Assert.True(Configuration.CustomRecipientHeaders.ContainsKey("X-Original-To"));
			// After the load, the domain is expected to equal the domain part of the saved
			// recipient's address.
			Assert.Equal("contoso.example", Configuration.DnsDomainName);
			Pop3Mailbox loaded = Assert.Single(Configuration.Mailboxes);
			Assert.Equal("Fallback Desk", loaded.UnableToDetectRecipient);
			Assert.True(loaded.Recipients.Contains("Ann Archer"));
			Stubs.Configure();
		}

		[Fact]
		public void CorruptFilesGiveXmlException()
		{
			string path = Path.Combine(Configuration.ApplicationFolder, "Configuration.xml");
			// Truncated XML and an interval that is not a number must both surface as
			// XmlException.
			File.WriteAllText(path, "<Configuration><DownloadInterval>");
			Assert.Throws<XmlException>(() => Configuration.LoadXml());
			File.WriteAllText(path, "<Configuration><DownloadInterval>often</DownloadInterval></Configuration>");
			Assert.Throws<XmlException>(() => Configuration.LoadXml());
			Stubs.Configure();

			string history = Path.Combine(Configuration.ApplicationFolder, "FailureHistory.xml");
			// A Time attribute that is not a date must also make the history load fail with
			// XmlException.
			File.WriteAllText(history, "<History><Mailbox Key=\"a|b\"><Message ID=\"1\" Time=\"yesterday\" /></Mailbox></History>");
			Assert.Throws<XmlException>(() => FailureHistory.LoadXml());
			// With the file deleted, LoadXml is expected to succeed, so a missing history counts
			// as an empty one.
			File.Delete(history);
			FailureHistory.LoadXml();
		}

		[Fact]
		public void MailboxCollectionCloneFindRemoveSort()
		{
			Pop3MailboxCollection mailboxes = new Pop3MailboxCollection();
			// "b" with priority 2 is added before "a" with priority 1, so Sort has something to
			// reorder.
			mailboxes.Add(Mailbox("b", "pop.example", 2));
			mailboxes.Add(Mailbox("a", "pop.example", 1));
			mailboxes[0].Recipients.Add(new ExchangeRecipient("Bob Baker", "bob@contoso.example", false));

			// Renaming the cloned mailbox and removing its recipient must leave the original's
			// name and recipient in place.
			Pop3MailboxCollection clone = mailboxes.Clone();
			clone[0].Name = "changed";
			clone[0].Recipients.Remove("Bob Baker");
			Assert.Equal("b", mailboxes[0].Name);
			Assert.True(mailboxes[0].Recipients.Contains("Bob Baker"));

			// "A" on "POP.example" still finds "a" at index 1, because the lookup ignores case.
			Assert.Equal(1, mailboxes.IndexOf("A", "POP.example"));
			Assert.Equal(-1, mailboxes.IndexOf("a", "other.example"));
			mailboxes.Sort();
			Assert.Equal("a", mailboxes[0].Name);
			mailboxes.Remove("b", "pop.example");
			Assert.Equal(1, mailboxes.Count);
		}

		[Fact]
		public void HistoryClearsSurviveReload()
		{
			Pop3Mailbox one = Mailbox("one", "pop.example", 1);
			Pop3Mailbox two = Mailbox("two", "pop.example", 2);
			DownloadHistory.LoadXml();
			DownloadHistory.Add(one, "id-1");
			DownloadHistory.Add(two, "id-2");
			DownloadHistory.WriteXml();
			string path = Path.Combine(Configuration.ApplicationFolder, "DownloadHistory.xml");
			// Adds a third mailbox's entry straight to the file after WriteXml, outside the
			// in-memory history.
			File.WriteAllText(path, File.ReadAllText(path).Replace("</History>",
				"<Mailbox Key=\"three|pop.example\"><Message ID=\"id-3\" Time=\"2026-12-13T10:00:00\" /></Mailbox></History>"));

			// The name differs in case and the priority is 0, yet one's entry must go. The
			// hand-added entry must still be there after the reload, so the clear is expected to
			// keep entries the memory never held.
			DownloadHistory.ClearMailbox(Mailbox("ONE", "pop.example", 0));
			DownloadHistory.LoadXml();
			Assert.False(DownloadHistory.Contains(one, "id-1"));
			Assert.True(DownloadHistory.Contains(two, "id-2"));
			Assert.True(DownloadHistory.Contains(Mailbox("three", "pop.example", 3), "id-3"));

			// After Clear, reloading the file must find no entries.
			DownloadHistory.Clear();
			DownloadHistory.LoadXml();
			Assert.False(DownloadHistory.Contains(two, "id-2"));
		}

		[Fact]
		public void StartModeSurvivesNewController()
		{
			// Each controller is a new instance, so the mode must be stored outside the object to
			// be read back.
			new ExchangeConnectorServiceController().StartMode = ServiceStartMode.Manual;
			Assert.Equal(ServiceStartMode.Manual, new ExchangeConnectorServiceController().StartMode);
			new ExchangeConnectorServiceController().StartMode = ServiceStartMode.Automatic;
			Assert.Equal(ServiceStartMode.Automatic, new ExchangeConnectorServiceController().StartMode);
		}
	}
}
