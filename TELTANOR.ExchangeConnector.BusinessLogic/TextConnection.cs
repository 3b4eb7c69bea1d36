using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;

namespace TELTANOR.ExchangeConnector.BusinessLogic
{
	/// <summary>
	/// A line-based TCP connection, optionally over SSL, as POP3 and SMTP use. Text goes through
	/// ISO-8859-1 so that every byte of a message passes unchanged.
	/// </summary>
	internal class TextConnection
	{
		internal static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

		private TcpClient client;
		private Stream stream;
		private StreamReader reader;

		/// <summary>Raised on every line received.</summary>
		public event EventHandler LineReceived;

		public bool IsOpen { get { return client != null; } }

		/// <summary>Connects; IOException, SocketException or AuthenticationException on failure.</summary>
		public void Open(string host, int port, bool useSsl, int timeoutMilliseconds)
		{
			client = new TcpClient();
			try
			{
				IAsyncResult result = client.BeginConnect(host, port, null, null);
				if (!result.AsyncWaitHandle.WaitOne(timeoutMilliseconds))
					throw new IOException(String.Format("The connection to {0}:{1} timed out.", host, port));
				client.EndConnect(result);
				client.ReceiveTimeout = timeoutMilliseconds;
				client.SendTimeout = timeoutMilliseconds;
				stream = client.GetStream();
				reader = new StreamReader(stream, Latin1);
				if (useSsl)
					StartSsl(host);
			}
			catch
			{
				Close();
				throw;
			}
		}

		/// <summary>Continues the connection over SSL (at once for POP3, after STARTTLS for SMTP).</summary>
		public void StartSsl(string host)
		{
			SslStream sslStream = new SslStream(stream);
			sslStream.AuthenticateAsClient(host);
			stream = sslStream;
			reader = new StreamReader(stream, Latin1);
		}

		public string ReadLine()
		{
			string line = reader.ReadLine();
			if (line == null)
				throw new IOException("The server closed the connection.");
			if (LineReceived != null)
				LineReceived(this, EventArgs.Empty);
			return line;
		}

		public void Write(string text)
		{
			byte[] bytes = Latin1.GetBytes(text);
			stream.Write(bytes, 0, bytes.Length);
			stream.Flush();
		}

		public void Close()
		{
			if (client != null)
			{
				client.Close();
				client = null;
				stream = null;
				reader = null;
			}
		}
	}
}
