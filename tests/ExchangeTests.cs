/*
 * Tests the Exchange connector's SMTP and directory logic and the Options dialog's Test button
 * against the services Stubs.Configure sets up. It covers relay testing on three ports, how a
 * recipient refusal is reported, message text surviving SendData, and directory lookups with a
 * filter, public-folder flags and a page limit. The constructor runs Stubs.Configure before every
 * test. The Configuration collection stops xUnit from running these tests in parallel with the
 * other classes that change the same settings.
 */
using System.Net.Mail;
using System.Windows.Forms;
using TELTANOR.ExchangeConnector.BusinessLogic;
using TELTANOR.ExchangeConnector.ServiceManager;
using Xunit;

namespace Tests
{
	[Collection("Configuration")]
	public class ExchangeTests
	{
		public ExchangeTests()
		{
			Stubs.Configure();
		}

		/// <summary>The Options dialog's Test button, against the relaying and the refusing stand-in.</summary>
		[Fact]
		public void RelayTestPassesAndIsRefused()
		{
			using (OptionsForm form = new OptionsForm())
			{
				form.Show();
				// Each Test click reads the port control's current value, so setting Value is
				// enough to switch servers. No listener is expected on port 1, which gives the
				// connect-failure message.
				NumericUpDown port = Forms.Field<NumericUpDown>(form, "smtpPortNumericUpDown");
				port.Value = Stubs.RelaySmtpPort;
				Assert.Contains("Test connection succeeded.", Forms.CallAnsweringMessageBox(form, "testExchangeServerButton_Click"));
				port.Value = Stubs.SmtpPort;
				Assert.Contains("unable to relay", Forms.CallAnsweringMessageBox(form, "testExchangeServerButton_Click"));
				port.Value = 1;
				Assert.Contains("Unable to connect to the specified Exchange Server.", Forms.CallAnsweringMessageBox(form, "testExchangeServerButton_Click"));
			}
		}

		[Fact]
		public void RestrictedRecipientAndUnchangedData()
		{
			SmtpConnection connection = new SmtpConnection("127.0.0.1", Stubs.SmtpPort, false);
			connection.Open();
			try
			{
				connection.SetFromAddress("bob@outside.example");
				CommandResult restricted = connection.SetToAddress("ceo@contoso.example", false);
				Assert.False(restricted.Success);
				Assert.True(restricted.IsAccessDenied);
				// An unknown recipient is not flagged as access denied, so IsAccessDenied tells a
				// restricted recipient apart from other refusals.
				Assert.False(connection.SetToAddress("nobody@contoso.example", false).IsAccessDenied);

				string marker = System.Guid.NewGuid().ToString();
				// SMTP doubles a leading dot on the wire. The lines starting with one and two dots
				// must still arrive exactly as written for the whole-message Contains check to
				// pass.
				string message = "Subject: " + marker + "\r\n\r\n.leading dot\r\n..two dots\r\nend\r\n";
				Assert.True(connection.SetToAddress("bob@contoso.example", false).Success);
				Assert.True(connection.SendData(message).Success);
				Assert.Contains(message, Stubs.Delivered("bob@contoso.example"));
			}
			finally
			{
				connection.Close();
			}
		}

		[Fact]
		public void DirectoryFilterFoldersAndPageSize()
		{
			// An empty filter fills a full page: exactly 100 recipients, with PageSizeReached set.
			ExchangeRecipientCollection all = ExchangeServer.GetRecipients(true, false, "");
			Assert.Equal(100, all.Count);
			Assert.True(all.PageSizeReached);

			// Filtering on a keeps the matching people and lists while leaving out the public
			// folder, and the smaller result stays under the page size. The call with flags
			// (false, true) does return the folder.
			ExchangeRecipientCollection a = ExchangeServer.GetRecipients(true, false, "a");
			Assert.True(a.Contains("Ann Archer"));
			Assert.True(a.Contains("Accounts Team"));
			Assert.False(a.Contains("Archive Folder"));
			Assert.False(a.PageSizeReached);
			Assert.True(ExchangeServer.GetRecipients(false, true, "a").Contains("Archive Folder"));
		}

		[Fact]
		public void ValidateAndFindByProxyAddress()
		{
			Assert.True(ExchangeServer.ValidateRecipient("Bob Baker"));
			Assert.False(ExchangeServer.ValidateRecipient("Nobody (*)"));
			// FindRecipient locates a recipient by a proxy address and returns null when no one
			// has that address.
			Assert.Equal("Ann Archer", ExchangeServer.FindRecipient("Sales@Contoso.example").Name);
			Assert.Null(ExchangeServer.FindRecipient("nobody@contoso.example"));
		}
	}
}
