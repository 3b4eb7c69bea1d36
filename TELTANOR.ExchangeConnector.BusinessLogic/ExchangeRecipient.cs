using System;
using System.Collections;
using System.Collections.Generic;

namespace TELTANOR.ExchangeConnector.BusinessLogic
{
	/// <summary>
	/// A mail-enabled user, group or public folder of the Exchange organisation. It does not
	/// change once read, so copies of a mailbox may share it.
	/// </summary>
	public class ExchangeRecipient
	{
		private readonly string name;
		private readonly string emailAddress;
		private readonly bool isPublicFolder;

		public ExchangeRecipient(string name, string emailAddress, bool isPublicFolder)
		{
			this.name = name;
			this.emailAddress = emailAddress;
			this.isPublicFolder = isPublicFolder;
		}

		public string Name { get { return name; } }

		/// <summary>The primary SMTP address.</summary>
		public string EmailAddress { get { return emailAddress; } }

		public bool IsPublicFolder { get { return isPublicFolder; } }
	}

	/// <summary>
	/// Recipients, known by name. PageSizeReached tells that the directory held more than it gave.
	/// </summary>
	public class ExchangeRecipientCollection : IEnumerable<ExchangeRecipient>
	{
		private readonly List<ExchangeRecipient> list = new List<ExchangeRecipient>();
		private bool pageSizeReached;

		public int Count { get { return list.Count; } }

		public bool PageSizeReached
		{
			get { return pageSizeReached; }
			set { pageSizeReached = value; }
		}

		public void Add(ExchangeRecipient recipient) { list.Add(recipient); }

		public void Clear() { list.Clear(); }

		public void Remove(ExchangeRecipient recipient) { list.Remove(recipient); }

		public void Remove(string name)
		{
			list.RemoveAll(delegate(ExchangeRecipient r) { return String.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase); });
		}

		public bool Contains(string name)
		{
			return list.Exists(delegate(ExchangeRecipient r) { return String.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase); });
		}

		public IEnumerator<ExchangeRecipient> GetEnumerator() { return list.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
	}
}
