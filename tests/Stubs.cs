using System;
using System.Diagnostics;
using System.IO;
using TELTANOR.ExchangeConnector.BusinessLogic;

namespace Tests
{
	/// <summary>
	/// Where the stand-ins started by run-tests listen and keep their files, and a configuration
	/// that points the product at them.
	/// </summary>
	internal static class Stubs
	{
		public const int Pop3Port = 1110;
		public const int SmtpPort = 2525;
		public const int RelaySmtpPort = 2526;
		public const string Domain = "contoso.example";

		public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "stubs"));
		public static readonly string Store = Path.Combine(Root, "run", "store");

		/// <summary>Writes and loads a configuration for the stand-ins, with no mailboxes.</summary>
		public static void Configure()
		{
			File.WriteAllText(Path.Combine(Configuration.ApplicationFolder, "Configuration.xml"),
				"<Configuration><ExchangeServer>127.0.0.1</ExchangeServer><ExchangeSmtpPort>" + SmtpPort + "</ExchangeSmtpPort>" +
				"<DirectoryServer>127.0.0.1:3890</DirectoryServer><DnsDomainName>" + Domain + "</DnsDomainName>" +
				"<AdministratorEmail>administrator@" + Domain + "</AdministratorEmail><DeleteRejectedMessages>false</DeleteRejectedMessages>" +
				"<DeliverToFolder>false</DeliverToFolder><EmailAdministrator>false</EmailAdministrator><IncludeMessageData>false</IncludeMessageData></Configuration>");
			Configuration.LoadXml();
			Configuration.CustomRecipientHeaders.Clear();
		}

		/// <summary>A new mailbox on the POP3 stand-in, holding the given messages.</summary>
		public static Pop3Mailbox NewMailbox(params string[] messages)
		{
			Pop3Mailbox mailbox = new Pop3Mailbox();
			mailbox.Name = "user" + Guid.NewGuid().ToString("N").Substring(0, 12);
			mailbox.Password = "secret";
			mailbox.ServerName = "127.0.0.1";
			mailbox.ServerPort = Pop3Port;
			mailbox.Timeout = 10;
			Run("pop3/add-mailbox", mailbox.Name + " secret");
			foreach (string message in messages)
				AddMessage(mailbox, message);
			return mailbox;
		}

		public static void AddMessage(Pop3Mailbox mailbox, string message)
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, message.Replace("\n", "\r\n"));
			Run("pop3/add-message", mailbox.Name + " " + file);
			File.Delete(file);
		}

		/// <summary>The messages the Exchange stand-in stored for an address, oldest first.</summary>
		public static string[] Delivered(string address)
		{
			string folder = Path.Combine(Store, address.ToLowerInvariant());
			if (!Directory.Exists(folder))
				return new string[0];
			string[] files = Directory.GetFiles(folder);
			Array.Sort(files);
			return Array.ConvertAll(files, File.ReadAllText);
		}

		private static void Run(string script, string arguments)
		{
			using (Process process = Process.Start(new ProcessStartInfo(Path.Combine(Root, script), arguments) { UseShellExecute = false }))
				process.WaitForExit();
		}
	}
}
