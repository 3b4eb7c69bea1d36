using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.DirectoryServices;
using System.Text;

namespace TELTANOR.ExchangeConnector.BusinessLogic
{
	/// <summary>
	/// Looks up the Exchange recipients (mail-enabled users, groups and public folders) in the
	/// domain's directory over LDAP. The directory server and domain come from the configuration.
	/// </summary>
	public static class ExchangeServer
	{
		private const int PageSize = 100;
		private const string RecipientFilter = "(&(mailNickname=*)(|(objectClass=user)(objectClass=group)(objectClass=publicFolder)))";

		private static List<ExchangeRecipient> cache;

		/// <summary>
		/// The recipients whose name begins with filter, at most 100 (PageSizeReached tells that
		/// there were more), public folders only when asked. Refresh reads the directory again;
		/// otherwise the last reading is used. An unreachable directory gives none.
		/// </summary>
		public static ExchangeRecipientCollection GetRecipients(bool refresh, bool showPublicFolders, string filter)
		{
			List<ExchangeRecipient> all = cache;
			if (refresh || all == null)
				cache = all = Search(RecipientFilter);

			ExchangeRecipientCollection recipients = new ExchangeRecipientCollection();
			foreach (ExchangeRecipient recipient in all)
			{
				if ((showPublicFolders || !recipient.IsPublicFolder) && recipient.Name.StartsWith(filter ?? String.Empty, StringComparison.OrdinalIgnoreCase))
				{
					if (recipients.Count == PageSize)
					{
						recipients.PageSizeReached = true;
						break;
					}
					recipients.Add(recipient);
				}
			}
			return recipients;
		}

		/// <summary>Whether a mail-enabled recipient has this name (display name or alias).</summary>
		public static bool ValidateRecipient(string name)
		{
			return GetRecipient(name) != null;
		}

		/// <summary>The mail-enabled recipient of this name (display name or alias); null when none.</summary>
		public static ExchangeRecipient GetRecipient(string name)
		{
			List<ExchangeRecipient> found = Search(String.Format("(&{0}(|(displayName={1})(mailNickname={1})))", RecipientFilter, Escape(name)));
			return found.Count > 0 ? found[0] : null;
		}

		/// <summary>The recipient that owns this SMTP address, primary or proxy; null when none.</summary>
		public static ExchangeRecipient FindRecipient(string emailAddress)
		{
			List<ExchangeRecipient> found = Search(String.Format("(&{0}(|(mail={1})(proxyAddresses=smtp:{1})))", RecipientFilter, Escape(emailAddress)));
			return found.Count > 0 ? found[0] : null;
		}

		private static List<ExchangeRecipient> Search(string filter)
		{
			List<ExchangeRecipient> recipients = new List<ExchangeRecipient>();
			string baseDN = "DC=" + Configuration.DnsDomainName.Replace(".", ",DC=");
			try
			{
				using (DirectoryEntry root = new DirectoryEntry(String.Format("LDAP://{0}/{1}", Configuration.DirectoryServer, baseDN)))
				using (DirectorySearcher searcher = new DirectorySearcher(root, filter, new string[] { "displayName", "mail", "objectClass" }, SearchScope.Subtree))
				{
					foreach (SearchResult result in searcher.FindAll())
					{
						string name = First(result, "displayName");
						if (name == null)
							continue;
						bool isPublicFolder = false;
						foreach (object objectClass in result.Properties["objectClass"])
							isPublicFolder |= String.Equals(objectClass.ToString(), "publicFolder", StringComparison.OrdinalIgnoreCase);
						recipients.Add(new ExchangeRecipient(name, First(result, "mail"), isPublicFolder));
					}
				}
			}
			catch (Exception ex)
			{
				// An unreachable or refusing directory leaves the list empty; the callers say so.
				if (Configuration.TraceSwitch.TraceWarning)
					Trace.WriteLine(String.Format("The directory {0} could not be searched: {1}", Configuration.DirectoryServer, ex.Message));
				recipients.Clear();
			}
			recipients.Sort(delegate(ExchangeRecipient a, ExchangeRecipient b) { return String.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase); });
			return recipients;
		}

		private static string First(SearchResult result, string property)
		{
			ResultPropertyValueCollection values = result.Properties[property];
			return values.Count > 0 ? values[0].ToString() : null;
		}

		/// <summary>Escapes a value for an LDAP search filter (RFC 4515).</summary>
		private static string Escape(string value)
		{
			StringBuilder escaped = new StringBuilder();
			foreach (char c in value)
			{
				if (c == '*' || c == '(' || c == ')' || c == '\\' || c == '\0')
					escaped.AppendFormat("\\{0:x2}", (int)c);
				else
					escaped.Append(c);
			}
			return escaped.ToString();
		}
	}
}
