/*
 * Drives Pop3Connection against mailboxes created by Stubs.NewMailbox. It covers USER/PASS and
 * APOP login, message counts and listings, header parsing, reading the top of a message, deletion
 * and a failed connect. A connection is used in the order Open, Login, commands, Close. A deletion
 * is only checked from a new session.
 */
using System;
using TELTANOR.ExchangeConnector.BusinessLogic;
using Xunit;

namespace Tests
{
	public class Pop3ConnectionTests
	{
		/// <summary>
		/// First has a dotted body line and a date that can be parsed. Second's date cannot be
		/// parsed, which checks that DateSent stays null while the raw text is kept.
		/// </summary>
		private const string First = "From: Bob <bob@example.com>\nSubject: First\nDate: Tue, 15 Nov 1994 08:12:31 -0500\n\nline 1\n.dotted\n";
		private const string Second = "From: carol@example.com\nSubject: Second\nDate: sometime soon\n\nbody\n";

		private static Pop3Connection Connect(Pop3Mailbox mailbox, bool disableAPop)
		{
			// When disableAPop is true, the connection reports APOP as unsupported even though the
			// server offers it.
			Pop3Connection connection = new Pop3Connection(mailbox.ServerName, mailbox.ServerPort, false, 10, disableAPop);
			connection.Open();
			return connection;
		}

		[Fact]
		public void LoginWithUserPassAndApop()
		{
			Pop3Mailbox mailbox = Stubs.NewMailbox();

			Pop3Connection plain = Connect(mailbox, true);
			Assert.False(plain.IsAPopSupported);
			Assert.True(plain.Login(mailbox.Name, "secret", false));
			plain.Close();
			// Close is called twice to show that a second Close returns normally.
			plain.Close();

			Pop3Connection wrong = Connect(mailbox, false);
			// A wrong password makes Login return false rather than throw.
			Assert.False(wrong.Login(mailbox.Name, "wrong", false));
			wrong.Close();

			Pop3Connection apop = Connect(mailbox, false);
			Assert.True(apop.IsAPopSupported);
			Assert.True(apop.Login(mailbox.Name, "secret", true));
			apop.Close();
		}

		[Fact]
		public void ListHeadersTopAndDelete()
		{
			Pop3Mailbox mailbox = Stubs.NewMailbox(First, Second);
			Pop3Connection connection = Connect(mailbox, false);
			try
			{
				Assert.True(connection.Login(mailbox.Name, "secret", connection.IsAPopSupported));
				Assert.Equal(2, connection.GetMessageCount());
				Pop3MailMessage[] messages = connection.GetMessageList();
				Assert.Equal(new[] { 1, 2 }, Array.ConvertAll(messages, m => m.Number));
				// Size counts CRLF line endings, so the expected value is First's length with each
				// LF replaced by CRLF: one byte more for each of its lines.
				Assert.Equal(First.Replace("\n", "\r\n").Length, messages[0].Size);
				Assert.NotNull(messages[0].ID);
				Assert.NotEqual(messages[0].ID, messages[1].ID);

				connection.GetMessageHeader(messages[0], 1);
				Assert.Equal("Bob <bob@example.com>", messages[0].From);
				Assert.Equal("First", messages[0].Subject);
				// The -0500 offset turns 08:12:31 into 13:12:31 UTC, and DateSent gives that
				// instant in local time.
				Assert.Equal(new DateTime(1994, 11, 15, 13, 12, 31, DateTimeKind.Utc).ToLocalTime(), messages[0].DateSent);
				connection.GetMessageHeader(messages[1], 2);
				Assert.Null(messages[1].DateSent);
				Assert.Equal("sometime soon", messages[1].DateSentString);

				Assert.Equal(messages[1].ID, connection.GetMessageIDByMessageNumber(2));
				// Asking for message 3 when only two exist returns null instead of throwing.
				Assert.Null(connection.GetMessageIDByMessageNumber(3));

				connection.GetMessageTop100Lines(messages[0]);
				// The returned text lacks the final CRLF, and the dotted line reads back with a
				// single dot.
				Assert.EndsWith("line 1\r\n.dotted", messages[0].MessageData);

				connection.DeleteMessage(messages[0]);
			}
			finally
			{
				connection.Close();
			}

			// A fresh session counts one message, so the deletion made in the closed session was
			// kept.
			Pop3Connection again = Connect(mailbox, false);
			again.Login(mailbox.Name, "secret", true);
			Assert.Equal(1, again.GetMessageCount());
			again.Close();
		}

		[Fact]
		public void ClosedPortGivesPop3Exception()
		{
			// Open fails on port 1 with Pop3Exception, and Close after the failed Open still
			// returns normally.
			Pop3Connection connection = new Pop3Connection("127.0.0.1", 1, false, 5, false);
			Assert.Throws<Pop3Exception>(() => connection.Open());
			connection.Close();
		}
	}
}
