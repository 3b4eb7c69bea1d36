/*
 * Opens the Service Manager's dialogs, sets their private controls and calls their click handlers
 * by reflection through Forms. It then checks Configuration, the saved Configuration.xml or the
 * mail in Stubs.Delivered. The constructor resets shared static state before every test:
 * Stubs.Configure, an empty mailbox list and every hour of every day marked for download. Lists
 * that fill in the background are waited on with Forms.PumpUntil. The Configuration collection
 * keeps these tests apart from the other classes that touch the same configuration.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TELTANOR.Components.Windows.Forms;
using TELTANOR.ExchangeConnector.BusinessLogic;
using TELTANOR.ExchangeConnector.ServiceManager;
using Xunit;

namespace Tests
{
	[Collection("Configuration")]
	public class ServiceManagerTests
	{
		public ServiceManagerTests()
		{
			Stubs.Configure();
			Configuration.Mailboxes.Clear();
			// Seven days by 24 hours: all 168 cells are set, which undoes any grid an earlier test
			// saved.
			for (int hour = 0; hour < 24; hour++)
				foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
					Configuration.DownloadHours[day, hour].IsDownloadHour = true;
		}

		/// <summary>
		/// Reads the file that saving writes, so the checks see what was persisted and not only the
		/// in-memory values.
		/// </summary>
		private static string SavedConfiguration
		{
			get { return File.ReadAllText(Path.Combine(Configuration.ApplicationFolder, "Configuration.xml")); }
		}

		[Fact]
		public void DownloadHoursRowColumnAllAndOk()
		{
			// Clearing one cell before the form opens shows that the check boxes are loaded from
			// Configuration.
			Configuration.DownloadHours[DayOfWeek.Sunday, 5].IsDownloadHour = false;
			using (DownloadHoursForm form = new DownloadHoursForm())
			{
				form.Show();
				Assert.False(Forms.Field<CheckBox>(form, "sun5CheckBox").Checked);

				// Each day or hour button turns its row or column on if any box in it is clear,
				// and off if all are set. Sunday, with one box clear, fills its row. Hour 0 clears
				// its full column. Saturday, then Friday, refill their rows. All sets everything.
				// The final Friday click empties Friday, which the checks after saving rely on.
				Forms.Call(form, "sundayButton_Click");
				Assert.True(Forms.Field<CheckBox>(form, "sun5CheckBox").Checked);
				Forms.Call(form, "T0Button_Click");
				Assert.False(Forms.Field<CheckBox>(form, "fri0CheckBox").Checked);
				Forms.Call(form, "saturdayButton_Click");
				Assert.True(Forms.Field<CheckBox>(form, "sat0CheckBox").Checked);
				Forms.Call(form, "fridayButton_Click");
				Assert.True(Forms.Field<CheckBox>(form, "fri0CheckBox").Checked);
				Forms.Call(form, "allButton_Click");
				Assert.True(Forms.Field<CheckBox>(form, "mon0CheckBox").Checked);
				Forms.Call(form, "fridayButton_Click");

				Forms.Call(form, "okButton_Click");
			}
			// Reloading from the XML proves that OK wrote the grid to disk.
			Configuration.LoadXml();
			Assert.True(Configuration.DownloadHours[DayOfWeek.Sunday, 5].IsDownloadHour);
			Assert.False(Configuration.DownloadHours[DayOfWeek.Friday, 13].IsDownloadHour);
			Assert.True(Configuration.DownloadHours[DayOfWeek.Thursday, 13].IsDownloadHour);
		}

		[Fact]
		public void OptionsOkSavesCancelKeepsAndBadInputRefused()
		{
			Pop3Mailbox mailbox = new Pop3Mailbox { Name = "sales", ServerName = "pop.example" };
			Configuration.Mailboxes.Add(mailbox);
			Configuration.Mailboxes.Add(new Pop3Mailbox { Name = "orders", ServerName = "pop.example", Priority = 2 });

			// Unchecking a mailbox and closing without OK leaves the Pop3Mailbox enabled.
			OptionsForm cancelled = new OptionsForm();
			cancelled.Show();
			Forms.Field<ExtendedListView>(cancelled, "mailboxesExtendedListView").Items[0].Checked = false;
			cancelled.Close();
			Assert.True(mailbox.Enabled);

			OptionsForm form = new OptionsForm();
			form.Show();
			// A blank server name, then an invalid administrator address, then an empty one: each
			// keeps DialogResult at None, so the dialog stays open and the bad address is never
			// saved.
			Forms.Field<TextBox>(form, "exchangeServerNameTextBox").Text = " ";
			Forms.Call(form, "okButton_Click");
			Assert.Equal(DialogResult.None, form.DialogResult);
			Forms.Field<TextBox>(form, "exchangeServerNameTextBox").Text = "127.0.0.1";
			Forms.Field<TextBox>(form, "administratorEmailTextBox").Text = "not an address";
			Forms.Call(form, "okButton_Click");
			Assert.Equal(DialogResult.None, form.DialogResult);
			Assert.DoesNotContain("not an address", SavedConfiguration);
			Forms.Field<TextBox>(form, "administratorEmailTextBox").Text = "";
			Forms.Call(form, "okButton_Click");
			Assert.Equal(DialogResult.None, form.DialogResult);

			Forms.Field<TextBox>(form, "administratorEmailTextBox").Text = "administrator@contoso.example";
			Forms.Field<NumericUpDown>(form, "downloadIntervalNumericUpDown").Value = 30;
			ExtendedListView list = Forms.Field<ExtendedListView>(form, "mailboxesExtendedListView");
			// Disabling the first mailbox and moving the second up are saved together: orders
			// comes first, and sales, now second, is disabled.
			list.Items[0].Checked = false;
			list.Items[1].Selected = true;
			Forms.Call(form, "moveUpButton_Click");
			Forms.Call(form, "okButton_Click");
			form.Close();

			Assert.Contains("<DownloadInterval>30</DownloadInterval>", SavedConfiguration);
			Assert.Equal(new[] { "orders", "sales" }, Configuration.Mailboxes.Select(m => m.Name));
			Assert.False(Configuration.Mailboxes[1].Enabled);
		}

		[Fact]
		public void MailboxDetailsRecipientsFilterAndOk()
		{
			// A mailbox with this name and server already exists, so the first OK below is refused
			// with a message box.
			Configuration.Mailboxes.Add(new Pop3Mailbox { Name = "orders", ServerName = "127.0.0.1" });
			OptionsForm options = new OptionsForm();
			options.Show();
			MailboxDetailsForm details = new MailboxDetailsForm();
			details.Owner = options;
			details.Show();
			// With the recipients tab selected, the list fills in the background. It is pumped
			// until rows appear: 100 of them, with the page-size warning shown.
			Forms.Field<TabControl>(details, "tabControl").SelectedTab = Forms.Field<TabPage>(details, "recipientsTabPage");
			ExtendedListView recipients = Forms.Field<ExtendedListView>(details, "recipientsExtendedListView");
			Forms.PumpUntil(() => recipients.Items.Count > 0);
			Assert.Equal(100, recipients.Items.Count);
			Assert.True(Forms.Field<TipLabel>(details, "pageSizeWarningTipLabel").Visible);

			// Waiting for exactly one row covers the delay before the filtered result replaces the
			// full list.
			Forms.Field<TextBox>(details, "filterViewTextBox").Text = "Ann";
			Forms.PumpUntil(() => recipients.Items.Count == 1);
			Assert.Equal(new[] { "Ann Archer" }, recipients.Items.Cast<ListViewItem>().Select(i => i.Text));
			recipients.Items[0].Checked = true;

			Forms.Field<TextBox>(details, "serverNameTextBox").Text = "127.0.0.1";
			Forms.Field<TextBox>(details, "mailboxNameTextBox").Text = "orders";
			// Track bar position 2 is stored as a Timeout of 240, which is checked after the
			// successful OK.
			Forms.Field<TrackBar>(details, "timeoutTrackBar").Value = 2;
			Forms.CallAnsweringMessageBox(details, "okButton_Click");
			Assert.Null(details.Mailbox);
			Assert.Equal(DialogResult.None, details.DialogResult);

			// On the retry the server is pop.example, so the name and server pair no longer
			// matches the existing mailbox and OK succeeds.
			Forms.Field<TextBox>(details, "mailboxNameTextBox").Text = "orders";
			Forms.Field<TextBox>(details, "serverNameTextBox").Text = "pop.example";
			Forms.Call(details, "okButton_Click");
			Assert.Equal(DialogResult.OK, details.DialogResult);

			Assert.Equal("orders", details.Mailbox.Name);
			Assert.Equal(240, details.Mailbox.Timeout);
			Assert.True(details.Mailbox.Recipients.Contains("Ann Archer"));
			details.Close();
			options.Close();
		}

		[Fact]
		public void MailboxDetailsDropsAStaleRecipientOnlyOnOk()
		{
			// One saved recipient is a public folder the directory lists; the other is a name it
			// does not list. The stale one disappears only when OK applies the form to the
			// mailbox.
			Pop3Mailbox mailbox = new Pop3Mailbox { Name = "orders", ServerName = "127.0.0.1" };
			mailbox.Recipients.Add(new ExchangeRecipient("Archive Folder", "archive@contoso.example", true));
			mailbox.Recipients.Add(new ExchangeRecipient("Gone Person", "gone@contoso.example", false));
			Configuration.Mailboxes.Add(mailbox);
			OptionsForm options = new OptionsForm();
			options.Show();
			MailboxDetailsForm details = new MailboxDetailsForm { Owner = options, Mailbox = mailbox, EditIndex = 0 };
			details.Show();
			ExtendedListView recipients = Forms.Field<ExtendedListView>(details, "recipientsExtendedListView");
			Forms.PumpUntil(() => recipients.Items.Count > 0);

			// The saved public folder turns public folders on; the mailbox is unchanged until OK.
			Assert.True(Forms.Field<CheckBox>(details, "showPublicFoldersCheckBox").Checked);
			Assert.True(mailbox.Recipients.Contains("Gone Person"));
			Forms.Call(details, "okButton_Click");
			Assert.Equal(DialogResult.OK, details.DialogResult);
			Assert.False(mailbox.Recipients.Contains("Gone Person"));
			Assert.True(mailbox.Recipients.Contains("Archive Folder"));
			details.Close();
			options.Close();
		}

		[Fact]
		public void DeliveryFailureTaggingSaved()
		{
			using (DeliveryFailureOptionsForm form = new DeliveryFailureOptionsForm())
			{
				// Single() assumes the form has exactly one text box, the one holding the tag.
				form.Controls.OfType<TextBox>().Single().Text = "[Unknown]";
				Forms.Call(form, "okButton_Click");
			}
			Assert.Contains("<DeliveryFailureTag>[Unknown]</DeliveryFailureTag>", SavedConfiguration);
			// After the saved value has been checked, the in-memory tag is put back to [Undetected
			// Recipient].
			Configuration.DeliveryFailureTag = "[Undetected Recipient]";
		}

		[Fact]
		public void ServerMessageViewListsAndPreviews()
		{
			// Two messages with different subjects and bodies: the list's third column shows the
			// subjects, and selecting a row loads its body into the preview.
			Pop3Mailbox mailbox = Stubs.NewMailbox("From: a@outside.example\nSubject: One\n\nfirst body\n", "From: b@outside.example\nSubject: Two\n\nsecond\n");
			Configuration.Mailboxes.Add(mailbox);
			ServerMessageViewForm closed;
			// closed keeps a reference to the form after the using block disposes it, for the
			// worker call below.
			using (ServerMessageViewForm form = closed = new ServerMessageViewForm())
			{
				form.Show();
				Forms.Field<ComboBox>(form, "mailboxComboBox").SelectedIndex = 0;
				Forms.Call(form, "connectButton_Click");
				ExtendedListView messages = Forms.Field<ExtendedListView>(form, "messagesExtendedListView");
				Forms.PumpUntil(() => messages.Items.Count == 2);
				Assert.Equal(new[] { "One", "Two" }, messages.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));

				messages.Items[0].Selected = true;
				Forms.Pump(500);
				Assert.Contains("first body", Forms.Field<TextBox>(form, "messageDataTextBox").Text);
			}

			// A worker that ends after the form was closed updates no status, and does not throw.
			Exception thrown = null;
			// Forms.Call passes the two given arguments, null and 0, to UpdateStatus on the
			// disposed form from another thread. Any exception is caught and stored, because one
			// thrown on the worker would not fail the test by itself.
			System.Threading.Thread worker = new System.Threading.Thread(() =>
			{
				try { Forms.Call(closed, "UpdateStatus", null, 0); }
				catch (Exception ex) { thrown = ex; }
			});
			worker.Start();
			worker.Join();
			Assert.Null(thrown);
		}

		[Fact]
		public void MessageComparerOrdersDateSizeAndText()
		{
			// Each row carries its Pop3MailMessage in Tag. The date and size columns hold empty
			// text, so any order for columns 3 and 4 has to come from the Tag.
			Func<string, DateTime?, int, ListViewItem> item = (subject, date, size) =>
			{
				ListViewItem i = new ListViewItem(new[] { "id", "from", subject, "", "" });
				i.Tag = new Pop3MailMessage { Subject = subject, DateSent = date, Size = size };
				return i;
			};
			ListViewItem a = item("beta", new DateTime(2026, 1, 2), 900);
			ListViewItem b = item("Alpha", null, 10000);

			// A dated message sorts after one with no date. Sizes compare as numbers, since 900
			// before 10000 would fail as text. Descending reverses the sign.
			Assert.True(new MessageListViewItemComparer(3, SortOrder.Ascending).Compare(a, b) > 0);
			Assert.True(new MessageListViewItemComparer(4, SortOrder.Ascending).Compare(a, b) < 0);
			Assert.True(new MessageListViewItemComparer(4, SortOrder.Descending).Compare(a, b) > 0);
			Assert.True(new MessageListViewItemComparer(2, SortOrder.Ascending).Compare(a, b) > 0);
		}

		[Fact]
		public void MainWindowShowsTheServiceStatus()
		{
			// With the service stopped, the status bar starts with Stopped and this machine's
			// name, Start is enabled and Stop is disabled.
			MainForm form = new MainForm();
			Assert.True(form.RefreshServiceStatus());
			Assert.StartsWith("Stopped - \\\\" + Environment.MachineName, Forms.Field<StatusBar>(form, "statusBar").Panels[0].Text);
			Assert.True(Forms.Field<Button>(form, "startContinueButton").Enabled);
			Assert.False(Forms.Field<Button>(form, "stopButton").Enabled);

			// The service is uninstalled while the Service Manager runs.
			string servicePath = ExchangeConnectorServiceController.ServicePath;
			// Moving the file at ServicePath makes the service look uninstalled. The finally block
			// moves it back for the other tests.
			File.Move(servicePath, servicePath + ".off");
			try
			{
				// Stop reports the missing service in a message box, while the Activated handler
				// returns null from the helper, meaning it showed no box.
				Assert.Contains("not installed", Forms.CallAnsweringMessageBox(form, "stopMenuItem_Click"));
				Assert.Null(Forms.CallAnsweringMessageBox(form, "MainForm_Activated"));
			}
			finally
			{
				File.Move(servicePath + ".off", servicePath);
			}
			form.Exit();
		}

		[Fact]
		public void CrashDialogSendsTheReport()
		{
			string marker = Guid.NewGuid().ToString();
			// The dialog's type is fetched by name from the exception-handling Forms assembly.
			// Passing true lets Activator use a non-public constructor.
			Type formType = typeof(TELTANOR.Components.ExceptionHandling.Windows.Forms.WindowsExceptionHandler).Assembly
				.GetType("TELTANOR.Components.ExceptionHandling.Windows.Forms.SendErrorReportForm");
			using (Form form = (Form)Activator.CreateInstance(formType, true))
			{
				formType.GetProperty("Exception").SetValue(form, new InvalidOperationException(marker));
				Forms.Call(form, "sendErrorReportButton_Click");
			}
			// The marker and the Error Report title pick out this test's report among the mail
			// delivered to the fixed address.
			Assert.Contains(Stubs.Delivered("info@northwindlabs.example"), m => m.Contains(marker) && m.Contains("Error Report"));
		}
	}
}
