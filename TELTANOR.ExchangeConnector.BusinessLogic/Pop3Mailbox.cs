/*
 * Holds the settings for one POP3 mailbox and the list of recipients its mail is delivered to, and
 * writes and reads them as child elements of an XML element. ReadXml starts from a freshly
 * constructed mailbox, so each field's initializer is the default it passes for an element that is
 * missing. Pop3MailboxCollection keeps mailboxes in insertion order until Sort reorders them by
 * ascending Priority. It looks mailboxes up by name and server, ignoring case. Both Clone methods
 * give the copy its own recipient and mailbox lists, so removing from a copy leaves the source
 * untouched.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace TELTANOR.ExchangeConnector.BusinessLogic
{
	/// <summary>
	/// A POP3 mailbox the service downloads from, and where its mail goes.
	/// </summary>
	public class Pop3Mailbox
	{
		private string name = String.Empty;
		private string password = String.Empty;
		private string serverName = String.Empty;
		/// <summary>
		/// 110 is the standard plain POP3 port. Nothing here changes it when UseSsl is set.
		/// </summary>
		private int serverPort = 110;
		private bool useSsl;
		private bool disableAPop;
		private bool leaveMessagesOnServer;
		private int daysToLeaveOnServer;
		/// <summary>
		/// In seconds, per the Timeout property, so 600 is ten minutes.
		/// </summary>
		private int timeout = 600;
		/// <summary>
		/// Sort orders ascending, so a mailbox with priority 1 comes before one with 2.
		/// </summary>
		private int priority = 1;
		private bool enabled = true;
		private bool autoDetectRecipients;
		private bool searchReceivedField;
		private bool searchCustomHeaders;
		/// <summary>
		/// Starts as null. WriteXml omits the element when null and ReadXml reads it with a null
		/// default, so a null value survives a round trip.
		/// </summary>
		private string unableToDetectRecipient;
		/// <summary>
		/// There is no setter, so callers edit this collection in place. Clone is the one place
		/// that swaps it for another instance.
		/// </summary>
		private ExchangeRecipientCollection recipients = new ExchangeRecipientCollection();

		public string Name { get { return name; } set { name = value; } }
		public string Password { get { return password; } set { password = value; } }
		public string ServerName { get { return serverName; } set { serverName = value; } }
		public int ServerPort { get { return serverPort; } set { serverPort = value; } }
		public bool UseSsl { get { return useSsl; } set { useSsl = value; } }
		public bool DisableAPop { get { return disableAPop; } set { disableAPop = value; } }
		public bool LeaveMessagesOnServer { get { return leaveMessagesOnServer; } set { leaveMessagesOnServer = value; } }
		/// <summary>With messages left on the server, days after which they are deleted; 0 keeps them.</summary>
		public int DaysToLeaveOnServer { get { return daysToLeaveOnServer; } set { daysToLeaveOnServer = value; } }
		/// <summary>Seconds a POP3 command may take.</summary>
		public int Timeout { get { return timeout; } set { timeout = value; } }
		public int Priority { get { return priority; } set { priority = value; } }
		public bool Enabled { get { return enabled; } set { enabled = value; } }
		public bool AutoDetectRecipients { get { return autoDetectRecipients; } set { autoDetectRecipients = value; } }
		public bool SearchReceivedField { get { return searchReceivedField; } set { searchReceivedField = value; } }
		public bool SearchCustomHeaders { get { return searchCustomHeaders; } set { searchCustomHeaders = value; } }
		/// <summary>The fallback recipient when none is detected; null for none.</summary>
		public string UnableToDetectRecipient { get { return unableToDetectRecipient; } set { unableToDetectRecipient = value; } }
		/// <summary>
		/// Returns the live collection, so recipients added through it are the ones WriteXml saves.
		/// </summary>
		public ExchangeRecipientCollection Recipients { get { return recipients; } }

		public override string ToString()
		{
			// For example, "sales" on "pop.example" gives "sales on pop.example".
			return String.Format("{0} on {1}", name, serverName);
		}

		public Pop3Mailbox Clone()
		{
			// MemberwiseClone copies every field, including the recipients reference, so the next
			// line is needed to stop both mailboxes from sharing one list.
			Pop3Mailbox clone = (Pop3Mailbox)MemberwiseClone();
			clone.recipients = new ExchangeRecipientCollection();
			// The new list holds the same ExchangeRecipient instances. Removing one from the
			// clone's list leaves the original's list intact, but a change made to a shared
			// recipient object shows in both.
			foreach (ExchangeRecipient recipient in recipients)
				clone.recipients.Add(recipient);
			return clone;
		}

		/// <summary>
		/// Writes one child per setting under the given element, using the same names ReadXml looks
		/// up.
		/// </summary>
		internal void WriteXml(XmlElement element)
		{
			XmlHelper.Add(element, "Name", name);
			XmlHelper.Add(element, "Password", password);
			XmlHelper.Add(element, "ServerName", serverName);
			XmlHelper.Add(element, "ServerPort", serverPort);
			XmlHelper.Add(element, "UseSsl", useSsl);
			XmlHelper.Add(element, "DisableAPop", disableAPop);
			XmlHelper.Add(element, "LeaveMessagesOnServer", leaveMessagesOnServer);
			XmlHelper.Add(element, "DaysToLeaveOnServer", daysToLeaveOnServer);
			XmlHelper.Add(element, "Timeout", timeout);
			XmlHelper.Add(element, "Priority", priority);
			XmlHelper.Add(element, "Enabled", enabled);
			XmlHelper.Add(element, "AutoDetectRecipients", autoDetectRecipients);
			XmlHelper.Add(element, "SearchReceivedField", searchReceivedField);
			XmlHelper.Add(element, "SearchCustomHeaders", searchCustomHeaders);
			// Leaving the element out when the value is null is what lets ReadXml's null default
			// bring it back as null.
			if (unableToDetectRecipient != null)
				XmlHelper.Add(element, "UnableToDetectRecipient", unableToDetectRecipient);
			// The Recipients container is always written, even when empty, and the returned
			// element becomes the parent of each Recipient entry.
			XmlElement recipientsElement = XmlHelper.Add(element, "Recipients", null);
			foreach (ExchangeRecipient recipient in recipients)
			{
				XmlElement recipientElement = XmlHelper.Add(recipientsElement, "Recipient", null);
				XmlHelper.Add(recipientElement, "Name", recipient.Name);
				XmlHelper.Add(recipientElement, "EmailAddress", recipient.EmailAddress);
				XmlHelper.Add(recipientElement, "IsPublicFolder", recipient.IsPublicFolder);
			}
		}

		/// <summary>
		/// Reads a mailbox written by WriteXml. Each setting falls back to the value the new
		/// instance already holds, so a sparse element yields the constructor defaults, such as
		/// port 110 and timeout 600.
		/// </summary>
		internal static Pop3Mailbox ReadXml(XmlElement element)
		{
			Pop3Mailbox mailbox = new Pop3Mailbox();
			mailbox.name = XmlHelper.GetString(element, "Name", mailbox.name);
			mailbox.password = XmlHelper.GetString(element, "Password", mailbox.password);
			mailbox.serverName = XmlHelper.GetString(element, "ServerName", mailbox.serverName);
			mailbox.serverPort = XmlHelper.GetInt(element, "ServerPort", mailbox.serverPort);
			mailbox.useSsl = XmlHelper.GetBool(element, "UseSsl", mailbox.useSsl);
			mailbox.disableAPop = XmlHelper.GetBool(element, "DisableAPop", mailbox.disableAPop);
			mailbox.leaveMessagesOnServer = XmlHelper.GetBool(element, "LeaveMessagesOnServer", mailbox.leaveMessagesOnServer);
			mailbox.daysToLeaveOnServer = XmlHelper.GetInt(element, "DaysToLeaveOnServer", mailbox.daysToLeaveOnServer);
			mailbox.timeout = XmlHelper.GetInt(element, "Timeout", mailbox.timeout);
			mailbox.priority = XmlHelper.GetInt(element, "Priority", mailbox.priority);
			mailbox.enabled = XmlHelper.GetBool(element, "Enabled", mailbox.enabled);
			mailbox.autoDetectRecipients = XmlHelper.GetBool(element, "AutoDetectRecipients", mailbox.autoDetectRecipients);
			mailbox.searchReceivedField = XmlHelper.GetBool(element, "SearchReceivedField", mailbox.searchReceivedField);
			mailbox.searchCustomHeaders = XmlHelper.GetBool(element, "SearchCustomHeaders", mailbox.searchCustomHeaders);
			// The default here is null rather than the field, so a missing element yields no
			// fallback recipient.
			mailbox.unableToDetectRecipient = XmlHelper.GetString(element, "UnableToDetectRecipient", null);
			// The XPath is relative to element and matches only Recipient children of its
			// Recipients child. Without a Recipients element the loop does not run and the mailbox
			// has no recipients.
			foreach (XmlElement recipientElement in element.SelectNodes("Recipients/Recipient"))
			{
				// A missing Name becomes the empty string, a missing EmailAddress null, and a
				// missing IsPublicFolder false.
				ExchangeRecipient recipient = new ExchangeRecipient(XmlHelper.GetString(recipientElement, "Name", String.Empty),
					XmlHelper.GetString(recipientElement, "EmailAddress", null), XmlHelper.GetBool(recipientElement, "IsPublicFolder", false));
				mailbox.recipients.Add(recipient);
			}
			return mailbox;
		}
	}

	/// <summary>
	/// The mailboxes, in priority order once sorted. A mailbox is known by its name and server.
	/// </summary>
	public class Pop3MailboxCollection : IEnumerable<Pop3Mailbox>
	{
		/// <summary>
		/// Holds mailboxes in insertion order until Sort runs. Both indexers and enumeration expose
		/// this order.
		/// </summary>
		private readonly List<Pop3Mailbox> list = new List<Pop3Mailbox>();

		public int Count { get { return list.Count; } }

		public Pop3Mailbox this[int index] { get { return list[index]; } }

		public void Add(Pop3Mailbox mailbox) { list.Add(mailbox); }

		/// <summary>
		/// Adds the other collection's instances themselves, not copies, so both collections then
		/// share those mailbox objects.
		/// </summary>
		public void AddRange(Pop3MailboxCollection mailboxes) { list.AddRange(mailboxes.list); }

		public void Clear() { list.Clear(); }

		/// <summary>
		/// Pop3Mailbox does not override Equals, so this finds only the same instance; use the name
		/// and server overload to find an equal mailbox.
		/// </summary>
		public int IndexOf(Pop3Mailbox mailbox) { return list.IndexOf(mailbox); }

		/// <summary>
		/// Returns the index of the first mailbox whose Name and ServerName both match with ordinal
		/// case-insensitive comparison, or -1 if none does. For example, "A" on "POP.example" finds
		/// "a" on "pop.example", while "a" on "other.example" returns -1.
		/// </summary>
		public int IndexOf(string name, string serverName)
		{
			return list.FindIndex(delegate(Pop3Mailbox m)
			{
				return String.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase) && String.Equals(m.ServerName, serverName, StringComparison.OrdinalIgnoreCase);
			});
		}

		/// <summary>
		/// Removes only the first match. It does nothing when no mailbox matches.
		/// </summary>
		public void Remove(string name, string serverName)
		{
			int index = IndexOf(name, serverName);
			if (index > -1)
				list.RemoveAt(index);
		}

		/// <summary>Sorts by priority, keeping the order of equal priorities.</summary>
		public void Sort()
		{
			// The copy is needed because OrderBy is lazy and reads its source only when AddRange
			// enumerates it. Ordering the list itself would then read a list that had already been
			// cleared. OrderBy is stable, so priorities 2, 1, 1 become 1, 1, 2 with the two 1s in
			// their earlier order.
			List<Pop3Mailbox> sorted = new List<Pop3Mailbox>(list);
			list.Clear();
			list.AddRange(System.Linq.Enumerable.OrderBy(sorted, delegate(Pop3Mailbox m) { return m.Priority; }));
		}

		/// <summary>A deep copy: editing the copy's mailboxes leaves these untouched.</summary>
		public Pop3MailboxCollection Clone()
		{
			Pop3MailboxCollection clone = new Pop3MailboxCollection();
			foreach (Pop3Mailbox mailbox in list)
				clone.Add(mailbox.Clone());
			return clone;
		}

		public IEnumerator<Pop3Mailbox> GetEnumerator() { return list.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
	}
}
