using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Text;

namespace TELTANOR.ExchangeConnector.BusinessLogic
{
	/// <summary>
	/// The reply of an SMTP server to one command.
	/// </summary>
	public class CommandResult
	{
		private readonly int code;
		private readonly string text;

		public CommandResult(int code, string text)
		{
			this.code = code;
			this.text = text;
		}

		/// <summary>True for a 2xx (or, after DATA, 3xx) reply.</summary>
		public bool Success { get { return code >= 200 && code < 400; } }

		public int Code { get { return code; } }

		/// <summary>The reply as the server wrote it, code included.</summary>
		public string Text { get { return text; } }

		/// <summary>Whether the server refused the recipient as not allowed (550 5.7.1).</summary>
		public bool IsAccessDenied { get { return code == 550 && text.Contains("5.7.1"); } }
	}

	/// <summary>
	/// An SMTP session with the Exchange server, used to test relaying and to deliver messages
	/// unchanged. Connection failures throw SmtpException, SSL failures AuthenticationException.
	/// </summary>
	public class SmtpConnection
	{
		private const int Timeout = 60000;

		private readonly string host;
		private readonly int port;
		private readonly bool useSsl;
		private readonly TextConnection connection = new TextConnection();

		public SmtpConnection(string host, int port, bool useSsl)
		{
			this.host = host;
			this.port = port;
			this.useSsl = useSsl;
		}

		public void Open()
		{
			try
			{
				connection.Open(host, port, false, Timeout);
				CommandResult result = Read();
				if (!result.Success)
					throw new SmtpException(result.Text);
				Hello();
				if (useSsl)
				{
					result = Send("STARTTLS");
					if (!result.Success)
						throw new SmtpException(result.Text);
					connection.StartSsl(host);
					Hello();
				}
			}
			catch (IOException ex)
			{
				connection.Close();
				throw new SmtpException(ex.Message, ex);
			}
			catch (SocketException ex)
			{
				connection.Close();
				throw new SmtpException(ex.Message, ex);
			}
		}

		private void Hello()
		{
			if (!Send("EHLO " + Dns.GetHostName()).Success)
			{
				CommandResult result = Send("HELO " + Dns.GetHostName());
				if (!result.Success)
					throw new SmtpException(result.Text);
			}
		}

		public CommandResult SetFromAddress(string address)
		{
			return Send(String.Format("MAIL FROM:<{0}>", address));
		}

		/// <param name="reset">True to end the transaction after this recipient (RSET), as when only
		/// testing whether the server accepts it.</param>
		public CommandResult SetToAddress(string address, bool reset)
		{
			CommandResult result = Send(String.Format("RCPT TO:<{0}>", address));
			if (reset)
				Reset();
			return result;
		}

		/// <summary>Sends the message text as it is (dot-stuffed on the wire) and ends it.</summary>
		public CommandResult SendData(string messageData)
		{
			CommandResult result = Send("DATA");
			if (result.Code != 354)
				return result;
			StringBuilder data = new StringBuilder();
			foreach (string line in messageData.Replace("\r\n", "\n").TrimEnd('\n').Split('\n'))
				data.Append(line.StartsWith(".") ? "." : String.Empty).Append(line).Append("\r\n");
			data.Append(".");
			return Send(data.ToString());
		}

		/// <summary>Ends the current transaction, so another message can follow.</summary>
		public CommandResult Reset()
		{
			return Send("RSET");
		}

		/// <summary>Says QUIT and closes; does nothing when Open failed.</summary>
		public void Close()
		{
			if (connection.IsOpen)
			{
				try
				{
					Send("QUIT");
				}
				catch (SmtpException)
				{
				}
				connection.Close();
			}
		}

		private CommandResult Send(string command)
		{
			if (!connection.IsOpen)
				throw new SmtpException("The connection to the Exchange Server is not open.");
			try
			{
				connection.Write(command + "\r\n");
				return Read();
			}
			catch (IOException ex)
			{
				connection.Close();
				throw new SmtpException(ex.Message, ex);
			}
		}

		private CommandResult Read()
		{
			StringBuilder text = new StringBuilder();
			string line;
			do
			{
				line = connection.ReadLine();
				text.Append(line).Append(' ');
			}
			while (line.Length > 3 && line[3] == '-');
			int code;
			Int32.TryParse(line.Length >= 3 ? line.Substring(0, 3) : line, out code);
			return new CommandResult(code, text.ToString().Trim());
		}
	}
}
