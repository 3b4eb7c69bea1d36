/*
 * Keeps the product's settings in static fields that start with built-in defaults, and reads and
 * writes them as Configuration.xml beside the assembly. LoadXml overwrites each field whose
 * element is present, leaves the others untouched, and rebuilds the header set, the download hours
 * and the mailbox list. WriteXml builds a fresh document from the current fields, using the same
 * element names, and overwrites the file. XmlHelper converts single elements: values are written
 * as invariant or XmlConvert text and parsed back with XmlConvert, and an unparsable int or bool
 * surfaces as XmlException. The mailbox list is the only state locked while it is refilled or
 * written.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Xml;

namespace TELTANOR.ExchangeConnector.BusinessLogic
{
	/// <summary>
	/// The settings shared by the service and the Service Manager, kept in Configuration.xml in
	/// the application folder. A missing file leaves the defaults.
	/// </summary>
	public static class Configuration
	{
		private const string FileName = "Configuration.xml";

		private static int downloadInterval = 15;
		private static int maximumOutboundConnections = 5;
		private static string exchangeServer = "localhost";
		private static int exchangeSmtpPort = 25;
		private static bool exchangeSmtpUseSsl;
		private static bool deleteRejectedMessages;
		private static bool deliverToFolder;
		private static string folder = String.Empty;
		private static bool sendFatalErrorReports = true;
		private static bool emailAdministrator;
		private static string administratorEmail = String.Empty;
		private static bool includeMessageData;
		private static bool enableLogging;
		private static string sqlConnectionString = String.Empty;
		private static bool autoUpdateEnabled = true;
		private static bool autoUpdateServiceManagerEnabled = true;
		private static int autoUpdateInterval = 7;
		/// <summary>
		/// Null means the update timer has never started. WriteXml writes it as an empty element,
		/// and LoadXml reads that back as null.
		/// </summary>
		private static DateTime? autoUpdateTimerLastStartTime;
		private static bool isFirstRun = true;
		private static bool showBalloon = true;
		private static bool tagDeliveryFailureMessages = true;
		private static string deliveryFailureTag = "[Undetected Recipient]";
		/// <summary>
		/// Null or empty means no server was configured, so DirectoryServer falls back to the DNS
		/// domain.
		/// </summary>
		private static string directoryServer;
		private static string dnsDomainName;
		private static readonly Pop3MailboxCollection mailboxes = new Pop3MailboxCollection();
		/// <summary>
		/// LoadXml stores only keys with null values, and WriteXml writes only the keys, so this
		/// dictionary serves as a set of header names.
		/// </summary>
		private static readonly Dictionary<string, string> customRecipientHeaders = new Dictionary<string, string>();
		private static readonly DownloadHours downloadHours = new DownloadHours();
		/// <summary>
		/// The level of this switch comes from the "TraceSwitch" entry in the application's
		/// configuration file.
		/// </summary>
		private static readonly TraceSwitch traceSwitch = new TraceSwitch("TraceSwitch", "Exchange Connector tracing");

		/// <summary>The folder of the installed product, where both programs keep their files.</summary>
		public static string ApplicationFolder
		{
			get { return Path.GetDirectoryName(typeof(Configuration).Assembly.Location); }
		}

		public static int DownloadInterval { get { return downloadInterval; } set { downloadInterval = value; } }
		public static int MaximumOutboundConnections { get { return maximumOutboundConnections; } set { maximumOutboundConnections = value; } }
		public static string ExchangeServer { get { return exchangeServer; } set { exchangeServer = value; } }
		public static int ExchangeSmtpPort { get { return exchangeSmtpPort; } set { exchangeSmtpPort = value; } }
		public static bool ExchangeSmtpUseSsl { get { return exchangeSmtpUseSsl; } set { exchangeSmtpUseSsl = value; } }
		public static bool DeleteRejectedMessages { get { return deleteRejectedMessages; } set { deleteRejectedMessages = value; } }
		public static bool DeliverToFolder { get { return deliverToFolder; } set { deliverToFolder = value; } }
		public static string Folder { get { return folder; } set { folder = value; } }
		public static bool SendFatalErrorReports { get { return sendFatalErrorReports; } set { sendFatalErrorReports = value; } }
		public static bool EmailAdministrator { get { return emailAdministrator; } set { emailAdministrator = value; } }
		public static string AdministratorEmail { get { return administratorEmail; } set { administratorEmail = value; } }
		public static bool IncludeMessageData { get { return includeMessageData; } set { includeMessageData = value; } }
		public static bool EnableLogging { get { return enableLogging; } set { enableLogging = value; } }
		public static string SqlConnectionString { get { return sqlConnectionString; } set { sqlConnectionString = value; } }
		public static bool AutoUpdateEnabled { get { return autoUpdateEnabled; } set { autoUpdateEnabled = value; } }
		public static bool AutoUpdateServiceManagerEnabled { get { return autoUpdateServiceManagerEnabled; } set { autoUpdateServiceManagerEnabled = value; } }
		/// <summary>Days between update checks.</summary>
		public static int AutoUpdateInterval { get { return autoUpdateInterval; } set { autoUpdateInterval = value; } }
		public static DateTime? AutoUpdateTimerLastStartTime { get { return autoUpdateTimerLastStartTime; } set { autoUpdateTimerLastStartTime = value; } }
		public static bool IsFirstRun { get { return isFirstRun; } set { isFirstRun = value; } }
		public static bool ShowBalloon { get { return showBalloon; } set { showBalloon = value; } }
		/// <summary>Whether the subject of a message sent to the fallback recipient is tagged.</summary>
		public static bool TagDeliveryFailureMessages { get { return tagDeliveryFailureMessages; } set { tagDeliveryFailureMessages = value; } }
		public static string DeliveryFailureTag { get { return deliveryFailureTag; } set { deliveryFailureTag = value; } }
		public static Pop3MailboxCollection Mailboxes { get { return mailboxes; } }
		public static Dictionary<string, string> CustomRecipientHeaders { get { return customRecipientHeaders; } }
		public static DownloadHours DownloadHours { get { return downloadHours; } }
		public static TraceSwitch TraceSwitch { get { return traceSwitch; } }

		/// <summary>Time since the update timer last started; zero when it never has.</summary>
		public static TimeSpan AutoUpdateIntervalElapsed
		{
			// The value is measured against the local clock. If the stored start time is later
			// than now, for example after a clock change, the result is negative.
			get { return autoUpdateTimerLastStartTime.HasValue ? DateTime.Now - autoUpdateTimerLastStartTime.Value : TimeSpan.Zero; }
		}

		/// <summary>The domain controller: named in the file, else the DNS domain itself.</summary>
		public static string DirectoryServer
		{
			// The lookup falls through in order: directoryServer, then dnsDomainName, then the
			// domain the computer itself reports.
			get { return String.IsNullOrEmpty(directoryServer) ? DnsDomainName : directoryServer; }
		}

		/// <summary>The DNS domain: named in the file, else the computer's own.</summary>
		public static string DnsDomainName
		{
			get { return String.IsNullOrEmpty(dnsDomainName) ? IPGlobalProperties.GetIPGlobalProperties().DomainName : dnsDomainName; }
		}

		public static void LoadXml()
		{
			string path = Path.Combine(ApplicationFolder, FileName);
			// Without a file, every field keeps its current value, whether that is a built-in
			// default or something set earlier in the process.
			if (!File.Exists(path))
				return;

			XmlDocument document = new XmlDocument();
			// A malformed file throws XmlException here, and the exception is not caught, so it
			// reaches the caller.
			document.Load(path);
			XmlElement root = document.DocumentElement;

			// Each read passes the field's current value as its default, so an element absent from
			// the file changes nothing.
			downloadInterval = XmlHelper.GetInt(root, "DownloadInterval", downloadInterval);
			maximumOutboundConnections = XmlHelper.GetInt(root, "MaximumOutboundConnections", maximumOutboundConnections);
			exchangeServer = XmlHelper.GetString(root, "ExchangeServer", exchangeServer);
			exchangeSmtpPort = XmlHelper.GetInt(root, "ExchangeSmtpPort", exchangeSmtpPort);
			exchangeSmtpUseSsl = XmlHelper.GetBool(root, "ExchangeSmtpUseSsl", exchangeSmtpUseSsl);
			deleteRejectedMessages = XmlHelper.GetBool(root, "DeleteRejectedMessages", deleteRejectedMessages);
			deliverToFolder = XmlHelper.GetBool(root, "DeliverToFolder", deliverToFolder);
			folder = XmlHelper.GetString(root, "Folder", folder);
			sendFatalErrorReports = XmlHelper.GetBool(root, "SendFatalErrorReports", sendFatalErrorReports);
			emailAdministrator = XmlHelper.GetBool(root, "EmailAdministrator", emailAdministrator);
			administratorEmail = XmlHelper.GetString(root, "AdministratorEmail", administratorEmail);
			includeMessageData = XmlHelper.GetBool(root, "IncludeMessageData", includeMessageData);
			enableLogging = XmlHelper.GetBool(root, "EnableLogging", enableLogging);
			sqlConnectionString = XmlHelper.GetString(root, "SqlConnectionString", sqlConnectionString);
			autoUpdateEnabled = XmlHelper.GetBool(root, "AutoUpdateEnabled", autoUpdateEnabled);
			autoUpdateServiceManagerEnabled = XmlHelper.GetBool(root, "AutoUpdateServiceManagerEnabled", autoUpdateServiceManagerEnabled);
			autoUpdateInterval = XmlHelper.GetInt(root, "AutoUpdateInterval", autoUpdateInterval);
			string lastStart = XmlHelper.GetString(root, "AutoUpdateTimerLastStartTime", null);
			// RoundtripKind keeps the Kind that WriteXml stored, so a value ending in "Z" comes
			// back as UTC. An unparsable date throws FormatException directly, because this path
			// does not go through XmlHelper.Get.
			autoUpdateTimerLastStartTime = String.IsNullOrEmpty(lastStart) ? (DateTime?)null : XmlConvert.ToDateTime(lastStart, XmlDateTimeSerializationMode.RoundtripKind);
			isFirstRun = XmlHelper.GetBool(root, "IsFirstRun", isFirstRun);
			showBalloon = XmlHelper.GetBool(root, "ShowBalloon", showBalloon);
			tagDeliveryFailureMessages = XmlHelper.GetBool(root, "TagDeliveryFailureMessages", tagDeliveryFailureMessages);
			deliveryFailureTag = XmlHelper.GetString(root, "DeliveryFailureTag", deliveryFailureTag);
			// These two default to null, not to the current value, so removing the element from
			// the file clears the setting and brings back the fallbacks.
			directoryServer = XmlHelper.GetString(root, "DirectoryServer", null);
			dnsDomainName = XmlHelper.GetString(root, "DnsDomainName", null);

			// The set is cleared first so that headers removed from the file do not survive a
			// reload. Duplicate names collapse into one key, compared case-sensitively.
			customRecipientHeaders.Clear();
			foreach (XmlElement header in root.SelectNodes("CustomRecipientHeaders/Header"))
				customRecipientHeaders[header.InnerText] = null;

			// When the file has no DownloadHours element, the as-cast passes null.
			downloadHours.ReadXml(root.SelectSingleNode("DownloadHours") as XmlElement);

			// The lock is held across clearing, filling and sorting, so code that also locks the
			// collection never sees it half-loaded.
			lock (mailboxes)
			{
				mailboxes.Clear();
				foreach (XmlElement element in root.SelectNodes("Mailboxes/Mailbox"))
					mailboxes.Add(Pop3Mailbox.ReadXml(element));
				mailboxes.Sort();
			}
		}

		/// <summary>
		/// Every field is written in a fixed order under the element names LoadXml reads, so one
		/// write followed by one load reproduces the same values.
		/// </summary>
		public static void WriteXml()
		{
			XmlDocument document = new XmlDocument();
			XmlElement root = document.CreateElement("Configuration");
			document.AppendChild(root);

			XmlHelper.Add(root, "DownloadInterval", downloadInterval);
			XmlHelper.Add(root, "MaximumOutboundConnections", maximumOutboundConnections);
			XmlHelper.Add(root, "ExchangeServer", exchangeServer);
			XmlHelper.Add(root, "ExchangeSmtpPort", exchangeSmtpPort);
			XmlHelper.Add(root, "ExchangeSmtpUseSsl", exchangeSmtpUseSsl);
			XmlHelper.Add(root, "DeleteRejectedMessages", deleteRejectedMessages);
			XmlHelper.Add(root, "DeliverToFolder", deliverToFolder);
			XmlHelper.Add(root, "Folder", folder);
			XmlHelper.Add(root, "SendFatalErrorReports", sendFatalErrorReports);
			XmlHelper.Add(root, "EmailAdministrator", emailAdministrator);
			XmlHelper.Add(root, "AdministratorEmail", administratorEmail);
			XmlHelper.Add(root, "IncludeMessageData", includeMessageData);
			XmlHelper.Add(root, "EnableLogging", enableLogging);
			XmlHelper.Add(root, "SqlConnectionString", sqlConnectionString);
			XmlHelper.Add(root, "AutoUpdateEnabled", autoUpdateEnabled);
			XmlHelper.Add(root, "AutoUpdateServiceManagerEnabled", autoUpdateServiceManagerEnabled);
			XmlHelper.Add(root, "AutoUpdateInterval", autoUpdateInterval);
			XmlHelper.Add(root, "AutoUpdateTimerLastStartTime", autoUpdateTimerLastStartTime.HasValue ? XmlConvert.ToString(autoUpdateTimerLastStartTime.Value, XmlDateTimeSerializationMode.RoundtripKind) : String.Empty);
			XmlHelper.Add(root, "IsFirstRun", isFirstRun);
			XmlHelper.Add(root, "ShowBalloon", showBalloon);
			XmlHelper.Add(root, "TagDeliveryFailureMessages", tagDeliveryFailureMessages);
			XmlHelper.Add(root, "DeliveryFailureTag", deliveryFailureTag);
			// These elements are omitted when empty, so the next load yields null and the
			// fallbacks stay live instead of freezing the computer's current domain into the file.
			if (!String.IsNullOrEmpty(directoryServer))
				XmlHelper.Add(root, "DirectoryServer", directoryServer);
			if (!String.IsNullOrEmpty(dnsDomainName))
				XmlHelper.Add(root, "DnsDomainName", dnsDomainName);

			// Passing a null value creates an empty element that serves as a container for child
			// elements.
			XmlElement headers = XmlHelper.Add(root, "CustomRecipientHeaders", null);
			foreach (string header in customRecipientHeaders.Keys)
				XmlHelper.Add(headers, "Header", header);

			downloadHours.WriteXml(XmlHelper.Add(root, "DownloadHours", null));

			XmlElement mailboxesElement = XmlHelper.Add(root, "Mailboxes", null);
			lock (mailboxes)
			{
				foreach (Pop3Mailbox mailbox in mailboxes)
					mailbox.WriteXml(XmlHelper.Add(mailboxesElement, "Mailbox", null));
			}

			// Save replaces the whole file, and I/O errors propagate to the caller.
			document.Save(Path.Combine(ApplicationFolder, FileName));
		}
	}

	/// <summary>
	/// Reads and writes the simple elements of the product's XML files.
	/// </summary>
	internal static class XmlHelper
	{
		/// <summary>
		/// Creates a child element of parent with value as its text. A null value leaves the
		/// element empty.
		/// </summary>
		public static XmlElement Add(XmlElement parent, string name, object value)
		{
			XmlElement element = parent.OwnerDocument.CreateElement(name);
			// Bools need XmlConvert because Convert.ToString would write "True", which
			// XmlConvert.ToBoolean in GetBool rejects.
			if (value is bool)
				element.InnerText = XmlConvert.ToString((bool)value);
			else if (value != null)
				element.InnerText = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
			parent.AppendChild(element);
			return element;
		}

		public static string GetString(XmlElement parent, string name, string defaultValue)
		{
			// name is evaluated as a relative XPath. An element that is present but empty returns
			// "", not defaultValue.
			XmlNode node = parent.SelectSingleNode(name);
			return node == null ? defaultValue : node.InnerText;
		}

		public static int GetInt(XmlElement parent, string name, int defaultValue)
		{
			return Get(parent, name, defaultValue, XmlConvert.ToInt32);
		}

		public static bool GetBool(XmlElement parent, string name, bool defaultValue)
		{
			return Get(parent, name, defaultValue, XmlConvert.ToBoolean);
		}

		/// <summary>A value that does not parse makes the file corrupt: XmlException.</summary>
		private static T Get<T>(XmlElement parent, string name, T defaultValue, Func<string, T> parse)
		{
			// Only FormatException is wrapped. A number out of range, such as "2147483648" for an
			// int, makes XmlConvert.ToInt32 throw OverflowException, and that exception passes
			// through unchanged.
			XmlNode node = parent.SelectSingleNode(name);
			try
			{
				return node == null ? defaultValue : parse(node.InnerText);
			}
			catch (FormatException ex)
			{
				throw new XmlException(String.Format("The value of {0} is not valid.", name), ex);
			}
		}
	}
}
