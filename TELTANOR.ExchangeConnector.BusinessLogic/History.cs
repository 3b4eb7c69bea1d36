/*
 * Keeps, per mailbox, a map from message ID to the time it was first added, held in memory and
 * saved to an XML file in the application folder. DownloadHistory and FailureHistory each own one
 * MessageHistory with its own file name and lock, and simply forward to it. LoadXml replaces
 * memory with the file and sets HasLoaded; until then lookups see an empty history. Changes stay
 * in memory until WriteXml, Clear or ClearMailbox saves them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace TELTANOR.ExchangeConnector.BusinessLogic
{
	/// <summary>
	/// Message IDs per mailbox with the time each was first recorded, kept in one XML file of the
	/// application folder. Every member locks the history, so workers may share it.
	/// </summary>
	internal class MessageHistory
	{
		private readonly string fileName;
		/// <summary>
		/// Outer key comes from Key(mailbox); the inner map goes from message ID to the time it was
		/// first added.
		/// </summary>
		private readonly Dictionary<string, Dictionary<string, DateTime>> mailboxes = new Dictionary<string, Dictionary<string, DateTime>>();
		private bool hasLoaded;
		/// <summary>
		/// Public so callers can hold the lock across several calls; the members' own locks nest,
		/// since Monitor locks are reentrant.
		/// </summary>
		public readonly object SyncRoot = new object();

		public MessageHistory(string fileName)
		{
			this.fileName = fileName;
		}

		public bool HasLoaded { get { return hasLoaded; } }

		/// <summary>
		/// Name "Sales" and ServerName "MAIL1" give "sales|mail1", so a mailbox matches whatever
		/// the case of its name or server.
		/// </summary>
		private static string Key(Pop3Mailbox mailbox)
		{
			return (mailbox.Name + "|" + mailbox.ServerName).ToLowerInvariant();
		}

		/// <summary>
		/// A missing mailbox gets an empty entry even on a lookup such as Contains, and WriteXml
		/// then saves it as an empty Mailbox element.
		/// </summary>
		private Dictionary<string, DateTime> Messages(Pop3Mailbox mailbox)
		{
			Dictionary<string, DateTime> messages;
			if (!mailboxes.TryGetValue(Key(mailbox), out messages))
			{
				messages = new Dictionary<string, DateTime>();
				mailboxes.Add(Key(mailbox), messages);
			}
			return messages;
		}

		public bool Contains(Pop3Mailbox mailbox, string messageID)
		{
			lock (SyncRoot)
				return Messages(mailbox).ContainsKey(messageID);
		}

		public void Add(Pop3Mailbox mailbox, string messageID)
		{
			lock (SyncRoot)
			{
				// Adding an ID again keeps its first time.
				if (!Messages(mailbox).ContainsKey(messageID))
					Messages(mailbox).Add(messageID, DateTime.Now);
			}
		}

		public void Remove(Pop3Mailbox mailbox, string messageID)
		{
			lock (SyncRoot)
				Messages(mailbox).Remove(messageID);
		}

		/// <summary>When the message was first recorded; null when it never was.</summary>
		public DateTime? GetTime(Pop3Mailbox mailbox, string messageID)
		{
			DateTime time;
			lock (SyncRoot)
				return Messages(mailbox).TryGetValue(messageID, out time) ? time : (DateTime?)null;
		}

		public void Clear()
		{
			lock (SyncRoot)
			{
				// Memory is emptied without loading, and the file is overwritten with an empty
				// History element.
				mailboxes.Clear();
				WriteXml();
			}
		}

		public void ClearMailbox(Pop3Mailbox mailbox)
		{
			lock (SyncRoot)
			{
				// Reloading first keeps the other mailboxes as the file holds them, but drops any
				// unsaved changes in memory.
				LoadXml();
				mailboxes.Remove(Key(mailbox));
				WriteXml();
			}
		}

		public void LoadXml()
		{
			lock (SyncRoot)
			{
				// A missing file leaves an empty history that still counts as loaded.
				mailboxes.Clear();
				string path = Path.Combine(Configuration.ApplicationFolder, fileName);
				if (File.Exists(path))
				{
					XmlDocument document = new XmlDocument();
					// A malformed file throws XmlException here, and a bad time is rethrown as
					// XmlException below, so callers catch one type for a corrupt file.
					document.Load(path);
					foreach (XmlElement mailbox in document.DocumentElement.SelectNodes("Mailbox"))
					{
						Dictionary<string, DateTime> messages = new Dictionary<string, DateTime>();
						foreach (XmlElement message in mailbox.SelectNodes("Message"))
						{
							try
							{
								// RoundtripKind keeps the DateTimeKind that was written; a
								// repeated ID keeps the last time read.
								messages[message.GetAttribute("ID")] = XmlConvert.ToDateTime(message.GetAttribute("Time"), XmlDateTimeSerializationMode.RoundtripKind);
							}
							catch (FormatException ex)
							{
								throw new XmlException(String.Format("The time of message {0} is not valid.", message.GetAttribute("ID")), ex);
							}
						}
						// The Key attribute is used as written, and a repeated key replaces the
						// earlier one.
						mailboxes[mailbox.GetAttribute("Key")] = messages;
					}
				}
				// Reached only when loading did not throw.
				hasLoaded = true;
			}
		}

		public void WriteXml()
		{
			lock (SyncRoot)
			{
				XmlDocument document = new XmlDocument();
				document.AppendChild(document.CreateElement("History"));
				foreach (KeyValuePair<string, Dictionary<string, DateTime>> mailbox in mailboxes)
				{
					XmlElement mailboxElement = XmlHelper.Add(document.DocumentElement, "Mailbox", null);
					mailboxElement.SetAttribute("Key", mailbox.Key);
					foreach (KeyValuePair<string, DateTime> message in mailbox.Value)
					{
						XmlElement messageElement = XmlHelper.Add(mailboxElement, "Message", null);
						messageElement.SetAttribute("ID", message.Key);
						messageElement.SetAttribute("Time", XmlConvert.ToString(message.Value, XmlDateTimeSerializationMode.RoundtripKind));
					}
				}
				// Saving replaces the whole file with what is in memory.
				document.Save(Path.Combine(Configuration.ApplicationFolder, fileName));
			}
		}
	}

	/// <summary>
	/// The messages already downloaded from each mailbox, and when they first were.
	/// </summary>
	public static class DownloadHistory
	{
		private static readonly MessageHistory history = new MessageHistory("DownloadHistory.xml");

		public static object SyncRoot { get { return history.SyncRoot; } }
		public static bool HasLoaded { get { return history.HasLoaded; } }
		public static void LoadXml() { history.LoadXml(); }
		public static void WriteXml() { history.WriteXml(); }
		/// <summary>Forgets every mailbox's history and saves.</summary>
		public static void Clear() { history.Clear(); }
		/// <summary>Forgets the history of the mailbox with this name and server, keeps the others as the file holds them, and saves.</summary>
		public static void ClearMailbox(Pop3Mailbox mailbox) { history.ClearMailbox(mailbox); }
		public static bool Contains(Pop3Mailbox mailbox, string messageID) { return history.Contains(mailbox, messageID); }
		public static void Add(Pop3Mailbox mailbox, string messageID) { history.Add(mailbox, messageID); }
		public static void Remove(Pop3Mailbox mailbox, string messageID) { history.Remove(mailbox, messageID); }
		public static DateTime? GetDownloadTime(Pop3Mailbox mailbox, string messageID) { return history.GetTime(mailbox, messageID); }
	}

	/// <summary>
	/// The rejected messages of each mailbox already reported to the administrator.
	/// </summary>
	public static class FailureHistory
	{
		/// <summary>
		/// Its own instance and lock, separate from the download history.
		/// </summary>
		private static readonly MessageHistory history = new MessageHistory("FailureHistory.xml");

		public static object SyncRoot { get { return history.SyncRoot; } }
		public static bool HasLoaded { get { return history.HasLoaded; } }
		public static void LoadXml() { history.LoadXml(); }
		public static void WriteXml() { history.WriteXml(); }
		public static bool Contains(Pop3Mailbox mailbox, string messageID) { return history.Contains(mailbox, messageID); }
		public static void Add(Pop3Mailbox mailbox, string messageID) { history.Add(mailbox, messageID); }
	}
}
