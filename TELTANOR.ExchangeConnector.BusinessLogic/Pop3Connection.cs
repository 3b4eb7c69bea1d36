using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace TELTANOR.ExchangeConnector.BusinessLogic
{
	/// <summary>
	/// A POP3 session. Network failures, time-outs and unexpected replies become Pop3Exception.
	/// </summary>
	public class Pop3Connection
	{
		private static DateTime timeLastDataReceived = DateTime.Now;

		private readonly string server;
		private readonly int port;
		private readonly bool useSsl;
		private readonly int timeout;
		private readonly bool disableAPop;
		private readonly TextConnection connection = new TextConnection();
		private string apopTimestamp;

		/// <param name="timeout">Seconds to wait for the server.</param>
		public Pop3Connection(string server, int port, bool useSsl, int timeout, bool disableAPop)
		{
			this.server = server;
			this.port = port;
			this.useSsl = useSsl;
			this.timeout = timeout;
			this.disableAPop = disableAPop;
			connection.LineReceived += delegate { timeLastDataReceived = DateTime.Now; };
		}

		/// <summary>When any connection last received data; the service's stall monitor reads it.</summary>
		public static DateTime TimeLastDataReceived
		{
			get { return timeLastDataReceived; }
		}

		/// <summary>Whether the server offered APOP and it is not disabled for this mailbox.</summary>
		public bool IsAPopSupported
		{
			get { return apopTimestamp != null && !disableAPop; }
		}

		public void Open()
		{
			try
			{
				connection.Open(server, port, useSsl, Math.Max(timeout, 1) * 1000);
			}
			catch (IOException ex)
			{
				throw ConnectFailed(ex);
			}
			catch (SocketException ex)
			{
				throw ConnectFailed(ex);
			}
			catch (AuthenticationException ex)
			{
				throw ConnectFailed(ex);
			}
			string greeting = ReadResponse(true);
			Match match = Regex.Match(greeting, @"<[^<>]+@[^<>]+>");
			apopTimestamp = match.Success ? match.Value : null;
		}

		private Pop3Exception ConnectFailed(Exception ex)
		{
			return new Pop3Exception(String.Format("Unable to connect to the POP3 server {0} on port {1}.\r\nDetails: {2}", server, port, ex.Message), ex);
		}

		/// <summary>True when the server accepts the login, false when it refuses it.</summary>
		public bool Login(string name, string password, bool useApop)
		{
			if (useApop && apopTimestamp != null)
			{
				byte[] hash = MD5.Create().ComputeHash(TextConnection.Latin1.GetBytes(apopTimestamp + password));
				StringBuilder digest = new StringBuilder();
				foreach (byte b in hash)
					digest.Append(b.ToString("x2"));
				return Send(String.Format("APOP {0} {1}", name, digest), false) != null;
			}
			if (Send("USER " + name, false) == null)
				return false;
			return Send("PASS " + password, false) != null;
		}

		public int GetMessageCount()
		{
			string[] parts = Send("STAT", true).Split(' ');
			return Int32.Parse(parts[1]);
		}

		/// <summary>The messages on the server, with their numbers, sizes and unique IDs.</summary>
		public Pop3MailMessage[] GetMessageList()
		{
			Send("LIST", true);
			List<Pop3MailMessage> messages = new List<Pop3MailMessage>();
			Dictionary<int, Pop3MailMessage> byNumber = new Dictionary<int, Pop3MailMessage>();
			foreach (string line in ReadLines())
			{
				string[] parts = line.Split(' ');
				Pop3MailMessage message = new Pop3MailMessage();
				message.Number = Int32.Parse(parts[0]);
				message.Size = Int32.Parse(parts[1]);
				messages.Add(message);
				byNumber[message.Number] = message;
			}
			Send("UIDL", true);
			foreach (string line in ReadLines())
			{
				string[] parts = line.Split(' ');
				Pop3MailMessage message;
				if (byNumber.TryGetValue(Int32.Parse(parts[0]), out message))
					message.ID = parts[1];
			}
			return messages.ToArray();
		}

		/// <summary>Reads the headers of message number and fills From, Subject and the date.</summary>
		public void GetMessageHeader(Pop3MailMessage message, int number)
		{
			Send(String.Format("TOP {0} 0", number), true);
			message.SetHeaders(String.Join("\r\n", ReadLines().ToArray()));
		}

		/// <summary>The unique ID of message number; null when the server has no such message.</summary>
		public string GetMessageIDByMessageNumber(int number)
		{
			string response = Send("UIDL " + number, false);
			if (response == null)
				return null;
			string[] parts = response.Split(' ');
			return parts.Length > 2 ? parts[2] : null;
		}

		public void GetMessageTop100Lines(Pop3MailMessage message)
		{
			Send(String.Format("TOP {0} 100", message.Number), true);
			message.MessageData = String.Join("\r\n", ReadLines().ToArray());
		}

		/// <summary>Reads the whole message into MessageData, as it is on the server.</summary>
		public void RetrieveMessage(Pop3MailMessage message)
		{
			Send("RETR " + message.Number, true);
			message.MessageData = String.Join("\r\n", ReadLines().ToArray()) + "\r\n";
		}

		/// <summary>Marks the message for deletion; the server removes it when the session ends.</summary>
		public void DeleteMessage(Pop3MailMessage message)
		{
			Send("DELE " + message.Number, true);
		}

		/// <summary>Says QUIT and closes; does nothing when the connection is not open.</summary>
		public void Close()
		{
			if (connection.IsOpen)
			{
				try
				{
					connection.Write("QUIT\r\n");
					connection.ReadLine();
				}
				catch (IOException)
				{
				}
				catch (SocketException)
				{
				}
				connection.Close();
			}
		}

		/// <summary>
		/// Sends a command and reads its reply: the +OK text, or null for -ERR unless required,
		/// when -ERR throws.
		/// </summary>
		private string Send(string command, bool required)
		{
			if (!connection.IsOpen)
				throw new Pop3Exception("The connection to the POP3 server is not open.");
			try
			{
				connection.Write(command + "\r\n");
			}
			catch (IOException ex)
			{
				throw Failure(ex);
			}
			return ReadResponse(required);
		}

		private string ReadResponse(bool required)
		{
			string line;
			try
			{
				line = connection.ReadLine();
			}
			catch (IOException ex)
			{
				throw Failure(ex);
			}
			if (line.StartsWith("+OK"))
				return line;
			if (line.StartsWith("-ERR") && !required)
				return null;
			throw new Pop3Exception(String.Format("The POP3 server {0} returned an unexpected response: {1}", server, line));
		}

		private List<string> ReadLines()
		{
			List<string> lines = new List<string>();
			try
			{
				for (string line = connection.ReadLine(); line != "."; line = connection.ReadLine())
					lines.Add(line.StartsWith(".") ? line.Substring(1) : line);
			}
			catch (IOException ex)
			{
				throw Failure(ex);
			}
			return lines;
		}

		private Pop3Exception Failure(IOException ex)
		{
			connection.Close();
			return new Pop3Exception(String.Format("The connection to the POP3 server {0} failed.\r\nDetails: {1}", server, ex.Message), ex);
		}
	}
}
