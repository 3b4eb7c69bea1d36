using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace TELTANOR.ExchangeConnector.BusinessLogic
{
	/// <summary>
	/// A message on a POP3 server: its number in the session, size, unique ID and what has been
	/// read of it.
	/// </summary>
	public class Pop3MailMessage
	{
		private static readonly Regex DateRegex = new Regex(@"(\d{1,2})\s+([A-Za-z]{3})\s+(\d{2,4})\s+(\d{1,2}):(\d{2})(?::(\d{2}))?\s*([+-]\d{4}|[A-Za-z]+)?");
		private const string Months = "JanFebMarAprMayJunJulAugSepOctNovDec";

		private int number;
		private int size;
		private string id;
		private string from;
		private string subject;
		private DateTime? dateSent;
		private string dateSentString;
		private string messageData;

		public int Number { get { return number; } set { number = value; } }
		public int Size { get { return size; } set { size = value; } }
		public string ID { get { return id; } set { id = value; } }
		public string From { get { return from; } set { from = value; } }
		public string Subject { get { return subject; } set { subject = value; } }
		/// <summary>The Date header as local time; null when it does not parse.</summary>
		public DateTime? DateSent { get { return dateSent; } set { dateSent = value; } }
		/// <summary>The Date header as written.</summary>
		public string DateSentString { get { return dateSentString; } set { dateSentString = value; } }
		/// <summary>The message text read from the server (all of it, or its top lines).</summary>
		public string MessageData { get { return messageData; } set { messageData = value; } }

		/// <summary>Fills From, Subject and the date from a header block.</summary>
		internal void SetHeaders(string text)
		{
			from = GetHeader(text, "From");
			subject = GetHeader(text, "Subject");
			dateSentString = GetHeader(text, "Date");
			dateSent = ParseDate(dateSentString);
		}

		private static string GetHeader(string text, string name)
		{
			List<string> values = GetHeaderValues(text, name);
			return values.Count > 0 ? values[0] : null;
		}

		/// <summary>Every value of the named header in the header block of text, unfolded.</summary>
		public static List<string> GetHeaderValues(string text, string name)
		{
			List<string> values = new List<string>();
			string current = null;
			foreach (string line in (text ?? String.Empty).Split('\n'))
			{
				string trimmed = line.TrimEnd('\r');
				if (trimmed.Length == 0)
					break;
				if ((trimmed[0] == ' ' || trimmed[0] == '\t') && current != null)
				{
					current += " " + trimmed.Trim();
					values[values.Count - 1] = current;
					continue;
				}
				current = null;
				int colon = trimmed.IndexOf(':');
				if (colon > 0 && String.Equals(trimmed.Substring(0, colon).Trim(), name, StringComparison.OrdinalIgnoreCase))
				{
					current = trimmed.Substring(colon + 1).Trim();
					values.Add(current);
				}
			}
			return values;
		}

		/// <summary>Parses an RFC 2822 date such as "Tue, 15 Nov 1994 08:12:31 -0500".</summary>
		internal static DateTime? ParseDate(string text)
		{
			Match match = DateRegex.Match(text ?? String.Empty);
			int month = match.Success ? Months.IndexOf(match.Groups[2].Value, StringComparison.OrdinalIgnoreCase) : -1;
			if (month < 0 || month % 3 != 0)
				return null;
			try
			{
				int year = Int32.Parse(match.Groups[3].Value);
				if (year < 100)
					year += year < 50 ? 2000 : 1900;
				int second = match.Groups[6].Success ? Int32.Parse(match.Groups[6].Value) : 0;
				DateTime time = new DateTime(year, month / 3 + 1, Int32.Parse(match.Groups[1].Value), Int32.Parse(match.Groups[4].Value), Int32.Parse(match.Groups[5].Value), second, DateTimeKind.Utc);
				string zone = match.Groups[7].Value;
				if (zone.Length == 5 && (zone[0] == '+' || zone[0] == '-'))
				{
					int offset = Int32.Parse(zone.Substring(1, 2), CultureInfo.InvariantCulture) * 60 + Int32.Parse(zone.Substring(3, 2), CultureInfo.InvariantCulture);
					time = time.AddMinutes(zone[0] == '+' ? -offset : offset);
				}
				return time.ToLocalTime();
			}
			catch (ArgumentOutOfRangeException)
			{
				return null;
			}
		}
	}
}
