/*
 * Dialog for creating or editing one POP3 mailbox: server, login, message retention, timeout and
 * how downloaded messages are routed to directory recipients. Load copies the Mailbox's values
 * into the controls and queues a background recipient load. LoadRecipients runs on a thread-pool
 * thread and hands its results to ShowRecipients, which marshals onto the UI thread. Checking rows
 * in the list edits the working collection tempRecipients, and only the OK handler copies that
 * collection and every control value back into the Mailbox. The isLoadingMailboxes flag blocks a
 * second load while one runs and keeps programmatic row checks from editing tempRecipients; the
 * owner must be an OptionsForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using TELTANOR.Components.Windows.Forms;
using TELTANOR.ExchangeConnector.BusinessLogic;

namespace TELTANOR.ExchangeConnector.ServiceManager
{
	public class MailboxDetailsForm : Form
	{
		/// <summary>
		/// Mailbox being edited; null on load means a new one is created once OK passes validation.
		/// Its fields are written only in okButton_Click, so Cancel leaves it unchanged.
		/// </summary>
		private Pop3Mailbox mailbox;
		/// <summary>
		/// Index of the edited mailbox in the owner's mailbox list, or -1 for a new one; the
		/// duplicate check in okButton_Click ignores a match at this index so a mailbox does not
		/// collide with itself.
		/// </summary>
		private int editIndex = -1;
		/// <summary>
		/// True from the moment a recipient load is queued until ShowRecipients finishes on the UI
		/// thread. While set, RefreshRecipients does nothing and the ItemCheck handler ignores
		/// changes, so checks applied by ShowRecipients don't add to or remove from tempRecipients.
		/// </summary>
		private bool isLoadingMailboxes;
		/// <summary>
		/// Working set of selected recipients, filled from Mailbox.Recipients on load and edited by
		/// the list's check boxes; it is shared with the worker thread, which may remove entries
		/// that no longer validate.
		/// </summary>
		private ExchangeRecipientCollection tempRecipients = new ExchangeRecipientCollection();
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Label mailboxNameExampleLabel;
		private System.Windows.Forms.Label serverNameExampleLabel;
		private System.Windows.Forms.TextBox passwordTextBox;
		private System.Windows.Forms.TextBox serverNameTextBox;
		private System.Windows.Forms.Label serverNameLabel;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.TextBox mailboxNameTextBox;
		private System.Windows.Forms.Label mailboxNameLabel;
		private System.Windows.Forms.Button testButton;
		private EditBalloonToolTip editBalloonToolTip;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.CheckBox leaveOnServerCheckBox;
		private System.Windows.Forms.Label daysLabel;
		private System.Windows.Forms.NumericUpDown daysNumericUpDown;
		private ControlMnemonicProvider controlMnemonicProvider;
		private System.Windows.Forms.Button refreshRecipientsButton;
		private ExtendedListView recipientsExtendedListView;
		private ExtendedColumnHeader emailAddressesExtendedColumnHeader;
		private BalloonToolTip balloonToolTip;
		private System.Windows.Forms.RadioButton autoDetectRecipientsRadioButton;
		private System.Windows.Forms.RadioButton deliverToSpecifiedMailboxesRadioButton;
		private System.Windows.Forms.CheckBox unableToDetectCheckBox;
		private System.Windows.Forms.CheckBox deleteFromServerCheckBox;
		private System.Windows.Forms.NumericUpDown serverPortNumericUpDown;
		private System.Windows.Forms.Label serverPortLabel;
		private System.Windows.Forms.LinkLabel aboutAutoRecipientDetectionLinkLabel;
		private System.Windows.Forms.Button clearDownloadHistoryButton;
		private System.Windows.Forms.CheckBox useSslCheckBox;
		private System.Windows.Forms.TabPage pop3ServerTabPage;
		private System.Windows.Forms.TabPage recipientsTabPage;
		private System.Windows.Forms.GroupBox serverGroupBox;
		private System.Windows.Forms.GroupBox mailboxGroupBox;
		private System.Windows.Forms.GroupBox messageRetentionGroupBox;
		private System.Windows.Forms.TrackBar timeoutTrackBar;
		private System.Windows.Forms.CheckBox searchReceivedHeaderCheckBox;
		private System.Windows.Forms.Label shortLabel;
		private System.Windows.Forms.Label longLabel;
		private System.Windows.Forms.Label timeoutDurationLabel;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.CheckBox disableAPopCheckBox;
		private System.Windows.Forms.CheckBox showPublicFoldersCheckBox;
		private System.Windows.Forms.TextBox unableToDetectTextBox;
		private System.Windows.Forms.Button selectRecipientButton;
		private System.Windows.Forms.TextBox filterViewTextBox;
		private ExtendedColumnHeader recipientNameExtendedColumnHeader;
		private System.Windows.Forms.Label filterViewLabel;
		private System.Windows.Forms.Label filterHelpLabel;
		private TipLabel pageSizeWarningTipLabel;
		private System.Windows.Forms.CheckBox selectedRecipientsOnlyCheckBox;
		private System.Windows.Forms.Button deliveryFailureOptionsButton;
		private System.Windows.Forms.Label autoDetectNoteLabel;
		private System.Windows.Forms.CheckBox searchCustomHeadersCheckBox;
		private System.Windows.Forms.Button defineCustomHeadersButton;
		private System.Windows.Forms.TextBox customFieldsTextBox;
		private System.Windows.Forms.GroupBox connectionTimeoutGroupBox;

		/// <summary>
		/// The designer sizes the list at 88 for when the page-size warning shows; the dialog
		/// starts with the warning hidden and the list at its full 136 height.
		/// </summary>
		public MailboxDetailsForm()
		{
			InitializeComponent();

			pageSizeWarningTipLabel.Visible = false;
			recipientsExtendedListView.Height = 136;
		}
	
		/// <summary>
		/// Set before the dialog is shown; after OK it holds the created or updated mailbox.
		/// </summary>
		public Pop3Mailbox Mailbox
		{
			get { return mailbox; }
			set { mailbox = value; }
		}

		public int EditIndex
		{
			get { return editIndex; }
			set { editIndex = value; }
		}

		/// <summary>
		/// Only an empty string fails; a name made of spaces passes here and is trimmed when saved.
		/// On failure it switches to the server tab so the balloon or message points at a visible
		/// box, and returns false so okButton_Click and testButton_Click stop.
		/// </summary>
		private bool ValidateServerName()
		{
			if (serverNameTextBox.Text.Length == 0)
			{
				tabControl.SelectedTab = pop3ServerTabPage;

				if (EditBalloonToolTip.IsSupported)
					editBalloonToolTip.SetToolTip(serverNameTextBox, "You must enter the name of the POP3 server.");
				else
					MessageBox.Show("You must enter the name of the POP3 server.", Application.ProductName, MessageBoxButtons.OK);
				
				serverNameTextBox.Focus();
				return false;
			}
			else
				return true;
		}

		/// <summary>
		/// Same pattern as ValidateServerName; the mailbox name is saved untrimmed.
		/// </summary>
		private bool ValidateMailboxName()
		{
			if (mailboxNameTextBox.Text.Length == 0)
			{
				tabControl.SelectedTab = pop3ServerTabPage;

                if (EditBalloonToolTip.IsSupported)
					editBalloonToolTip.SetToolTip(mailboxNameTextBox, "You must enter the name of the mailbox.");
				else
					MessageBox.Show("You must enter the name of the mailbox.", Application.ProductName, MessageBoxButtons.OK);

				mailboxNameTextBox.Focus();
				return false;
			}
			else
				return true;
		}

		/// <summary>
		/// Recipients are required only when delivering to specified recipients. It counts checked
		/// rows in the list as currently shown, not the entries in tempRecipients. The balloon goes
		/// on the list view through balloonToolTip and is cleared when the tab changes.
		/// </summary>
		private bool ValidateRecipients()
		{
			if (!autoDetectRecipientsRadioButton.Checked && recipientsExtendedListView.CheckedItems.Count == 0)
			{
				tabControl.SelectedTab = recipientsTabPage;

				if (EditBalloonToolTip.IsSupported)
					balloonToolTip.SetToolTip(recipientsExtendedListView, "You must select at least one recipient.");
				else
					MessageBox.Show("You must select at least one recipient.", Application.ProductName, MessageBoxButtons.OK);
				return false;
			}
			else
				return true;
		}
		
		/// <summary>
		/// Runs on a thread-pool thread. On an initial load (Refresh false) it turns on public
		/// folders if any saved recipient is one, fetches recipients with the current public-folder
		/// and filter settings, drops saved recipients that no longer validate, and passes the
		/// results to ShowRecipients.
		/// </summary>
		private void LoadRecipients(object state)
		{
			LoadRecipientState loadRecipientState = (LoadRecipientState) state;

			if (!loadRecipientState.Refresh && loadRecipientState.SelectedRecipients != null)
			{
				foreach (ExchangeRecipient recipient in loadRecipientState.SelectedRecipients)
				{
					// Invoke waits until the box is checked, so the GetRecipients call below sees
					// it; the box's handler calls RefreshRecipients, which does nothing because
					// isLoadingMailboxes is already set.
					if (recipient.IsPublicFolder)
					{
						// The check box belongs to the UI thread.
						Invoke(new MethodInvoker(ShowPublicFolders));
						break;
					}
				}
			}

			// Both control values are read from this worker thread.
			ExchangeRecipientCollection recipients = ExchangeServer.GetRecipients(loadRecipientState.Refresh, showPublicFoldersCheckBox.Checked, filterViewTextBox.Text);
			
			// Remove any recipients that cannot be found
			if (!loadRecipientState.Refresh && loadRecipientState.SelectedRecipients != null && recipients.Count > 0)
			{
				// The recipients.Count > 0 condition keeps an empty result, such as from an
				// unreachable directory, from clearing the saved selection.
				lock (loadRecipientState.SelectedRecipients)
				{
					ExchangeRecipientCollection tempMailboxRecipients = new ExchangeRecipientCollection();

					foreach (ExchangeRecipient recipient in loadRecipientState.SelectedRecipients)
					{
						// Each saved recipient is checked by name, and one that fails is queued
						// for removal.
						if (!ExchangeServer.ValidateRecipient(recipient.Name))
							tempMailboxRecipients.Add(recipient);
					}

					// Removal happens in a second pass because removing inside the first loop
					// would change the collection it enumerates.
					foreach (ExchangeRecipient recipient in tempMailboxRecipients)
						loadRecipientState.SelectedRecipients.Remove(recipient);
				}
			}

			// ShowZeroWarning is true only for the initial load from MailboxDetailsForm_Load;
			// RefreshRecipients clears it.
			ShowRecipients(recipients, loadRecipientState.SelectedRecipients, loadRecipientState.ShowZeroWarning);
		}

		private void ShowPublicFolders()
		{
			showPublicFoldersCheckBox.Checked = true;
		}

		/// <summary>
		/// Called from the worker thread, in which case it re-enters itself on the UI thread
		/// through Invoke, and directly from selectedRecipientsOnlyCheckBox_CheckedChanged. Rows
		/// are appended to the existing list, so callers clear it first or start from an empty
		/// list.
		/// </summary>
		private void ShowRecipients(ExchangeRecipientCollection recipients, ExchangeRecipientCollection selectedRecipients, bool showZeroWarning)
		{
			// If the dialog is no longer visible the results are dropped and no controls are
			// touched.
			if (!this.Visible)
				return;

			if (InvokeRequired)
			{
				Invoke(new ShowRecipientsDelegate(ShowRecipients), new object[] {recipients, selectedRecipients, showZeroWarning});
				return;
			}

			if (recipients.Count == 0)
			{
				recipientsExtendedListView.EmptyText = "No valid recipients were found on the domain.";
				pageSizeWarningTipLabel.Visible = false;
				recipientsExtendedListView.Height = 136;
                
                if (showZeroWarning)
				{
					MessageBox.Show(String.Format("Unable to locate any Exchange recipients on the domain {0}.\r\nPlease check that the domain controller is operational, you are logged on using a domain account,\r\nand that mail-enabled users exist on the domain.", Configuration.DnsDomainName),
						Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				recipientsExtendedListView.EmptyText = String.Empty;
				// PageSizeReached means the server cut off the result; the list shrinks from 136
				// to 88 so its bottom (64 + 88 = 152) clears the warning label placed at 160.
				if (recipients.PageSizeReached)
				{
					pageSizeWarningTipLabel.Visible = true;
					recipientsExtendedListView.Height = 88;
				}
				else
				{
					pageSizeWarningTipLabel.Visible = false;
					recipientsExtendedListView.Height = 136;
				}

				recipientsExtendedListView.BeginUpdate();

				foreach (ExchangeRecipient recipient in recipients)
				{
					ListViewItem item = recipientsExtendedListView.Items.Add(recipient.Name);
					item.Tag = recipient;

					// If reading EmailAddress throws SmtpException, the message is shown and the
					// row is kept with only its name.
					try
					{
						if (recipient.EmailAddress != null)
							item.SubItems.Add(recipient.EmailAddress);
					}
					catch (System.Net.Mail.SmtpException ex)
					{
						MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}

					// Selection is matched by name, not by object. These checks raise ItemCheck:
					// during a background load the flag makes the handler ignore them, and
					// otherwise the name is already in the collection, so nothing is added.
					if (selectedRecipients != null && selectedRecipients.Contains(recipient.Name))
						item.Checked = true;
				}
                
				recipientsExtendedListView.EndUpdate();
			}

			// Cleared here on the UI thread, so the next load can start only after this one's rows
			// are on screen.
			isLoadingMailboxes = false;
		}

		/// <summary>
		/// Unchecking delete resets the days to 0, which okButton_Click saves as
		/// DaysToLeaveOnServer; MailboxDetailsForm_Load treats 0 as delete turned off.
		/// </summary>
		private void EnableDisableDays()
		{
			if (!deleteFromServerCheckBox.Checked)
				daysNumericUpDown.Value = 0;

			daysNumericUpDown.Enabled = deleteFromServerCheckBox.Checked;
			daysLabel.Enabled = deleteFromServerCheckBox.Checked;
		}

		private void EnableDisableUnableToDetect()
		{
			unableToDetectTextBox.Enabled = unableToDetectCheckBox.Checked;
			selectRecipientButton.Enabled = unableToDetectCheckBox.Checked;
		}

		/// <summary>
		/// Each track bar step is 120 seconds. Example: value 5 gives 600 s, so Minutes is 10 and
		/// Seconds 0, and the label reads "10 minutes"; value 1 gives "2 minutes". The same value *
		/// 120 is saved as Mailbox.Timeout and passed to the test dialog.
		/// </summary>
		public void SetTimeoutDuration()
		{
			TimeSpan t = TimeSpan.FromSeconds(timeoutTrackBar.Value * 120);

			if (t.Minutes == 0)
				timeoutDurationLabel.Text = string.Format("{0} seconds", t.Seconds);
			else if (t.Seconds == 0)
			{
				if (t.Minutes == 1)
					timeoutDurationLabel.Text = string.Format("1 minute");
				else
					timeoutDurationLabel.Text = string.Format("{0} minutes", t.Minutes);
			}
			else
			{
				if (t.Minutes == 1)
					timeoutDurationLabel.Text = string.Format("1 minute {0} seconds", t.Seconds);
				else
					timeoutDurationLabel.Text = string.Format("{0} minutes {1} seconds", t.Minutes, t.Seconds);
			}
		}

		/// <summary>
		/// Reloads with Refresh true, which skips public-folder detection and pruning of saved
		/// recipients and suppresses the zero-recipient message. While a load is in progress it
		/// does nothing, so a filter keystroke made during a load triggers no reload of its own.
		/// The list is cleared here on the UI thread before the worker starts.
		/// </summary>
		public void RefreshRecipients()
		{
			if (!isLoadingMailboxes)
			{
				isLoadingMailboxes = true;
				recipientsExtendedListView.Items.Clear();

				LoadRecipientState loadRecipientState = new LoadRecipientState();
				loadRecipientState.SelectedRecipients = tempRecipients;
				loadRecipientState.ShowZeroWarning = false;
				loadRecipientState.Refresh = true;
				ThreadPool.QueueUserWorkItem(new WaitCallback(LoadRecipients), loadRecipientState);
			}
		}

		/// <summary>
		/// Example: keys X-A and X-B give "X-A, X-B"; no keys give an empty box.
		/// </summary>
		private void ShowCustomHeaders()
		{
			string[] headers = new string[Configuration.CustomRecipientHeaders.Count];
			Configuration.CustomRecipientHeaders.Keys.CopyTo(headers, 0);
			customFieldsTextBox.Text = string.Join(", ", headers);
		}
		
		/// <summary>
		/// Carries one load request to LoadRecipients. SelectedRecipients stays null for a new
		/// mailbox, which turns off public-folder detection, pruning and pre-checking.
		/// </summary>
		private class LoadRecipientState
		{
			public bool Refresh;
			public ExchangeRecipientCollection SelectedRecipients;
			/// <summary>
			/// Stays true for MailboxDetailsForm_Load's request, so only the first load shows a
			/// message box when nothing is found.
			/// </summary>
			public bool ShowZeroWarning = true;
		}

		/// <summary>
		/// Signature ShowRecipients uses to marshal itself through Invoke.
		/// </summary>
		private delegate void ShowRecipientsDelegate(ExchangeRecipientCollection recipients, ExchangeRecipientCollection selectedRecipients, bool showZeroWarning);

		/// <summary>
		/// Fills controls from the mailbox, then starts the first recipient load. Setting the check
		/// boxes and radio buttons here runs their CheckedChanged handlers, which enable or disable
		/// dependent controls.
		/// </summary>
		private void MailboxDetailsForm_Load(object sender, System.EventArgs e)
		{
			this.ActiveControl = serverNameTextBox;

			if (mailbox != null)
			{
				serverNameTextBox.Text = mailbox.ServerName;
				serverPortNumericUpDown.Value = mailbox.ServerPort;
				useSslCheckBox.Checked = mailbox.UseSsl;
				disableAPopCheckBox.Checked = mailbox.DisableAPop;
				mailboxNameTextBox.Text = mailbox.Name;
				passwordTextBox.Text = mailbox.Password;
				leaveOnServerCheckBox.Checked = mailbox.LeaveMessagesOnServer;
				// The delete box is set before the day count because unchecking it through
				// EnableDisableDays resets the count to 0.
				deleteFromServerCheckBox.Checked = (mailbox.DaysToLeaveOnServer > 0);
				daysNumericUpDown.Value = mailbox.DaysToLeaveOnServer;
				// Reverses the value * 120 used when saving; a Timeout under 120 seconds,
				// including 0, is raised to the track bar minimum of 1 (2 minutes). Example: 600
				// gives 5.
				int durationMinutes = mailbox.Timeout / 120;

				if (durationMinutes < 1) durationMinutes = 1;
				timeoutTrackBar.Value = durationMinutes;
				SetTimeoutDuration();

				deliverToSpecifiedMailboxesRadioButton.Checked = !mailbox.AutoDetectRecipients;
				autoDetectRecipientsRadioButton.Checked = mailbox.AutoDetectRecipients;
				searchReceivedHeaderCheckBox.Checked = mailbox.SearchReceivedField;
				searchCustomHeadersCheckBox.Checked = mailbox.SearchCustomHeaders;
				unableToDetectCheckBox.Checked = (!String.IsNullOrEmpty(mailbox.UnableToDetectRecipient));

				if (mailbox.UnableToDetectRecipient != null)
					unableToDetectTextBox.Text = mailbox.UnableToDetectRecipient;
			}

			ShowCustomHeaders();

			// Set before queuing so that the public-folder box's handler, if the worker turns that
			// box on, starts no second load, and so rows checked while showing results leave
			// tempRecipients alone.
			isLoadingMailboxes = true;

            LoadRecipientState loadRecipientState = new LoadRecipientState();

			if (mailbox != null)
			{
				// Copies rather than shares Mailbox.Recipients, so list changes reach the mailbox
				// only through okButton_Click.
				foreach (ExchangeRecipient recipient in mailbox.Recipients)
					tempRecipients.Add(recipient);

				loadRecipientState.SelectedRecipients = tempRecipients;
			}
			
			loadRecipientState.Refresh = false;
			ThreadPool.QueueUserWorkItem(new WaitCallback(LoadRecipients), loadRecipientState);
		}

		/// <summary>
		/// Validation stops at the first failing field, and any failure leaves DialogResult None so
		/// the dialog stays open.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			if (ValidateServerName() && ValidateMailboxName() && ValidateRecipients())
			{
				// Make sure another mailbox doesn't already exist on the same server with the same name
				OptionsForm optionsForm = (OptionsForm)Owner;
				// The same name on the same trimmed server counts as a duplicate.
				int mailboxIndex = optionsForm.Mailboxes.IndexOf(mailboxNameTextBox.Text, serverNameTextBox.Text.Trim());

				if (mailboxIndex > -1 && mailboxIndex != editIndex)
				{
					MessageBox.Show("The specified mailbox already exists. You cannot have multiple\r\nmailboxes on the same server with the same name.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					// DialogResult None keeps the dialog open.
					DialogResult = DialogResult.None;
					serverNameTextBox.Focus();
					return;
				}

				// Create or update the mailbox
				if (mailbox == null)
				{
					mailbox = new Pop3Mailbox();
					// A new mailbox takes the next priority after the existing ones, e.g. 3 when
					// two exist; it is not added to the owner's list here.
					mailbox.Priority = optionsForm.Mailboxes.Count + 1;
				}

				mailbox.ServerName = serverNameTextBox.Text.Trim();
				mailbox.ServerPort = Convert.ToInt32(serverPortNumericUpDown.Value);
				mailbox.UseSsl = useSslCheckBox.Checked;
				mailbox.DisableAPop = disableAPopCheckBox.Checked;
				mailbox.Name = mailboxNameTextBox.Text;
				mailbox.Password = passwordTextBox.Text;
				mailbox.LeaveMessagesOnServer = leaveOnServerCheckBox.Checked;
				mailbox.DaysToLeaveOnServer = Convert.ToInt32(daysNumericUpDown.Value);
				mailbox.Timeout = timeoutTrackBar.Value * 120;

				// Mailbox.Recipients is replaced with tempRecipients' contents, including any
				// removals the worker made.
				mailbox.Recipients.Clear();
				foreach (ExchangeRecipient recipient in tempRecipients)
					mailbox.Recipients.Add(recipient);

				mailbox.AutoDetectRecipients = autoDetectRecipientsRadioButton.Checked;
				mailbox.SearchReceivedField = searchReceivedHeaderCheckBox.Checked;
				mailbox.SearchCustomHeaders = searchCustomHeadersCheckBox.Checked;

				// The fallback recipient is kept only in auto-detect mode with its box checked;
				// otherwise null, so MailboxDetailsForm_Load leaves the box unchecked next time.
				if (autoDetectRecipientsRadioButton.Checked && unableToDetectCheckBox.Checked)
					mailbox.UnableToDetectRecipient = unableToDetectTextBox.Text;
				else
					mailbox.UnableToDetectRecipient = null;

				// The dialog closes only here: Mono closes a modal form as soon as its button
				// sets DialogResult, before this handler could set it back to None.
				DialogResult = DialogResult.OK;
			}
			else
				DialogResult = DialogResult.None;
		}

		/// <summary>
		/// Tests the current, unsaved values; the mailbox itself is not changed.
		/// </summary>
		private void testButton_Click(object sender, System.EventArgs e)
		{
			if (ValidateServerName() && ValidateMailboxName())
			{
				TestConnectionForm connectionForm = new TestConnectionForm();
				connectionForm.MailboxName = mailboxNameTextBox.Text;
				connectionForm.ServerName = serverNameTextBox.Text;
				connectionForm.ServerPort = Convert.ToInt32(serverPortNumericUpDown.Value);
				connectionForm.UseSsl = useSslCheckBox.Checked;
				connectionForm.DisableAPop = disableAPopCheckBox.Checked;
				connectionForm.Timeout = timeoutTrackBar.Value * 120;
				connectionForm.Password = passwordTextBox.Text;
				connectionForm.ShowDialog();
				connectionForm.Dispose();
			}
		}

		private void refreshRecipientsButton_Click(object sender, System.EventArgs e)
		{
			RefreshRecipients();
		}

		/// <summary>
		/// Turning leave-on-server off zeroes and disables the days count but keeps the delete
		/// box's checked state; turning it back on reapplies that state through EnableDisableDays.
		/// </summary>
		private void leaveOnServerCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			deleteFromServerCheckBox.Enabled = leaveOnServerCheckBox.Checked;

			if (leaveOnServerCheckBox.Checked)
				EnableDisableDays();
			else
			{
				daysNumericUpDown.Value = 0;
				daysNumericUpDown.Enabled = false;
				daysLabel.Enabled = false;
			}
		}

		private void deleteFromServerCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDisableDays();
		}

		private void autoDetectRecipientsRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			searchReceivedHeaderCheckBox.Enabled = autoDetectRecipientsRadioButton.Checked;
			searchCustomHeadersCheckBox.Enabled = autoDetectRecipientsRadioButton.Checked;
			customFieldsTextBox.Enabled  = autoDetectRecipientsRadioButton.Checked;
			defineCustomHeadersButton.Enabled = autoDetectRecipientsRadioButton.Checked;
			unableToDetectCheckBox.Enabled = autoDetectRecipientsRadioButton.Checked;
			autoDetectNoteLabel.Enabled = autoDetectRecipientsRadioButton.Checked;
			deliveryFailureOptionsButton.Enabled = autoDetectRecipientsRadioButton.Checked;
			EnableDisableUnableToDetect();
		}

		private void unableToDetectCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDisableUnableToDetect();		
		}

		/// <summary>
		/// Requires the service to be stopped. The history entry is identified by a temporary
		/// mailbox holding only the name and server text as typed, and the history is loaded from
		/// XML on first use.
		/// </summary>
		private void clearDownloadHistoryButton_Click(object sender, System.EventArgs e)
		{
			ExchangeConnectorServiceController controller = new ExchangeConnectorServiceController();
			System.ServiceProcess.ServiceControllerStatus status;
			try
			{
				status = controller.Status;
			}
			catch (InvalidOperationException ex)
			{
				// The service is not installed.
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if (status != System.ServiceProcess.ServiceControllerStatus.Stopped)
			{
				string message = "The service must be stopped to clear the download history of a mailbox.";
				MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				string message = "Are you sure you want to clear the download history of this mailbox?";
				if (MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
				{
					Pop3Mailbox mailbox = new Pop3Mailbox();
					mailbox.Name = mailboxNameTextBox.Text;
					mailbox.ServerName = serverNameTextBox.Text;

					if (!DownloadHistory.HasLoaded)
						DownloadHistory.LoadXml();

					DownloadHistory.ClearMailbox(mailbox);
				}
			}
		}

		/// <summary>
		/// Switches only between the standard POP3 and POP3-over-SSL ports, 110 and 995; any other
		/// port the user typed is left alone.
		/// </summary>
		private void useSslCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (useSslCheckBox.Checked)
			{
				if (serverPortNumericUpDown.Value == 110)
					serverPortNumericUpDown.Value = 995;
			}
			else
			{
				if (serverPortNumericUpDown.Value == 995)
					serverPortNumericUpDown.Value = 110;
			}
		}

		private void timeoutTrackBar_Scroll(object sender, System.EventArgs e)
		{
			SetTimeoutDuration();
		}

		private void aboutAutoRecipientDetectionLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			UIHelpers.LaunchInternetExplorer("http://www.vendor.example/Support/KB/Article.aspx?ID=172");
		}

		/// <summary>
		/// Reloads from the server, subject to the in-progress check in RefreshRecipients.
		/// </summary>
		private void showPublicFoldersCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			RefreshRecipients();
		}

		private void filterViewTextBox_TextChanged(object sender, System.EventArgs e)
		{
			RefreshRecipients();
		}

		/// <summary>
		/// filterHelpLabel lies over the text box as a hint, shown only while the box is empty and
		/// unfocused.
		/// </summary>
		private void filterViewTextBox_Leave(object sender, System.EventArgs e)
		{
			if (filterViewTextBox.Text.Length == 0)
				filterHelpLabel.Show();
		}

		private void filterViewTextBox_Enter(object sender, System.EventArgs e)
		{
			filterHelpLabel.Hide();
		}

		private void filterHelpLabel_Click(object sender, System.EventArgs e)
		{
			filterHelpLabel.Hide();
			filterViewTextBox.Focus();
		}

		/// <summary>
		/// ItemCheck fires before the check state changes, so e.NewValue is used rather than the
		/// item's Checked property; the Contains test keeps duplicates out.
		/// </summary>
		private void recipientsExtendedListView_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (!isLoadingMailboxes)
			{
				ListViewItem listViewItem = recipientsExtendedListView.Items[e.Index];
				ExchangeRecipient recipient = (ExchangeRecipient)listViewItem.Tag;

				if (e.NewValue == CheckState.Checked)
				{
					if (!tempRecipients.Contains(recipient.Name))
						tempRecipients.Add(recipient);
				}
				else
					tempRecipients.Remove(recipient.Name);
			}
		}

		/// <summary>
		/// Showing selected recipients only passes tempRecipients as both the results and the
		/// selection, so every row is checked; the filter and public-folder controls don't apply to
		/// that list and are disabled. Unchecking reloads from the server.
		/// </summary>
		private void selectedRecipientsOnlyCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (selectedRecipientsOnlyCheckBox.Checked)
			{
				filterViewLabel.Enabled = false;
				filterHelpLabel.Visible = false;
				filterViewTextBox.Enabled = false;
				showPublicFoldersCheckBox.Enabled = false;
				recipientsExtendedListView.Items.Clear();
				ShowRecipients(tempRecipients, tempRecipients, false);
			}
			else
			{
				filterViewLabel.Enabled = true;
				filterHelpLabel.Visible = filterViewTextBox.Text.Length == 0;
				filterViewTextBox.Enabled = true;
				showPublicFoldersCheckBox.Enabled = true;
				RefreshRecipients();
			}
		}

		/// <summary>
		/// Clears the balloon set by ValidateRecipients so it doesn't stay over the list on another
		/// tab.
		/// </summary>
		private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			balloonToolTip.SetToolTip(recipientsExtendedListView, null);
		}

		private void deliveryFailureOptionsButton_Click(object sender, System.EventArgs e)
		{
			DeliveryFailureOptionsForm deliveryFailureOptionsForm = new DeliveryFailureOptionsForm();
			deliveryFailureOptionsForm.ShowDialog();
			deliveryFailureOptionsForm.Dispose();
		}

		/// <summary>
		/// Only the first picked object is used; it is written to the box only if it validates, and
		/// a COMException from validation is reported rather than thrown.
		/// </summary>
		private void selectRecipientButton_Click(object sender, System.EventArgs e)
		{
			ActiveDirectoryObjectPickerDialog pickerDialog = new ActiveDirectoryObjectPickerDialog();
			pickerDialog.ScopeType = ActiveDirectoryObjectPickerDialogScopeTypes.DownLevelDomain;
			pickerDialog.ScopeFormat |= ActiveDirectoryObjectPickerDialogScopeFormats.Flat | ActiveDirectoryObjectPickerDialogScopeFormats.DownLevelName;
			pickerDialog.UplevelFilter = ActiveDirectoryObjectPickerDialogUplevelFilters.User | ActiveDirectoryObjectPickerDialogUplevelFilters.WellKnownInternationalPrincipals;
			pickerDialog.DownlevelFilter = ActiveDirectoryObjectPickerDialogDownlevelFilters.User | ActiveDirectoryObjectPickerDialogDownlevelFilters.Group | ActiveDirectoryObjectPickerDialogDownlevelFilters.WellKnownPrincipals;

			if (pickerDialog.ShowDialog(this) == DialogResult.OK && pickerDialog.SelectedObjects.Count > 0)
			{
				string recipientName = pickerDialog.SelectedObjects[0].Name;
	
				try
				{
					if (ExchangeServer.ValidateRecipient(recipientName))
						unableToDetectTextBox.Text = recipientName;
					else
						MessageBox.Show("The selected user or group is not a valid Exchange recipient.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				catch (System.Runtime.InteropServices.COMException)
				{
					MessageBox.Show("An error occurred while validating the recipient. Please ensure that you have Administrative access to the domain.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			pickerDialog.Dispose();
		}

		/// <summary>
		/// The header text is refreshed only when the dialog returns OK.
		/// </summary>
		private void defineCustomHeadersButton_Click(object sender, EventArgs e)
		{
			DefineCustomHeadersForm defineCustomHeadersForm = new DefineCustomHeadersForm();

			if (defineCustomHeadersForm.ShowDialog() == DialogResult.OK)
				ShowCustomHeaders();
			defineCustomHeadersForm.Dispose();
		}

		/// <summary>
		/// components holds controlMnemonicProvider and balloonToolTip, which InitializeComponent
		/// creates with it.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Designer layout. Defaults set here: server port 110 (range 1 to 99999), days 1 (max 90)
		/// and disabled, timeout track bar at 5 with minimum 1, and specified-recipients mode
		/// selected. The OK button has no DialogResult, so okButton_Click decides whether the
		/// dialog closes.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailboxDetailsForm));
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.mailboxNameExampleLabel = new System.Windows.Forms.Label();
			this.serverNameExampleLabel = new System.Windows.Forms.Label();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.serverNameTextBox = new System.Windows.Forms.TextBox();
			this.serverNameLabel = new System.Windows.Forms.Label();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.mailboxNameTextBox = new System.Windows.Forms.TextBox();
			this.mailboxNameLabel = new System.Windows.Forms.Label();
			this.testButton = new System.Windows.Forms.Button();
			this.editBalloonToolTip = new TELTANOR.Components.Windows.Forms.EditBalloonToolTip();
			this.leaveOnServerCheckBox = new System.Windows.Forms.CheckBox();
			this.daysNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.daysLabel = new System.Windows.Forms.Label();
			this.controlMnemonicProvider = new TELTANOR.Components.Windows.Forms.ControlMnemonicProvider(this.components);
			this.timeoutDurationLabel = new System.Windows.Forms.Label();
			this.shortLabel = new System.Windows.Forms.Label();
			this.longLabel = new System.Windows.Forms.Label();
			this.pageSizeWarningTipLabel = new TELTANOR.Components.Windows.Forms.TipLabel();
			this.filterHelpLabel = new System.Windows.Forms.Label();
			this.recipientsExtendedListView = new TELTANOR.Components.Windows.Forms.ExtendedListView();
			this.recipientNameExtendedColumnHeader = new TELTANOR.Components.Windows.Forms.ExtendedColumnHeader();
			this.emailAddressesExtendedColumnHeader = new TELTANOR.Components.Windows.Forms.ExtendedColumnHeader();
			this.refreshRecipientsButton = new System.Windows.Forms.Button();
			this.aboutAutoRecipientDetectionLinkLabel = new System.Windows.Forms.LinkLabel();
			this.unableToDetectCheckBox = new System.Windows.Forms.CheckBox();
			this.autoDetectRecipientsRadioButton = new System.Windows.Forms.RadioButton();
			this.deliverToSpecifiedMailboxesRadioButton = new System.Windows.Forms.RadioButton();
			this.useSslCheckBox = new System.Windows.Forms.CheckBox();
			this.clearDownloadHistoryButton = new System.Windows.Forms.Button();
			this.serverPortLabel = new System.Windows.Forms.Label();
			this.deleteFromServerCheckBox = new System.Windows.Forms.CheckBox();
			this.serverPortNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.balloonToolTip = new TELTANOR.Components.Windows.Forms.BalloonToolTip(this.components);
			this.tabControl = new System.Windows.Forms.TabControl();
			this.pop3ServerTabPage = new System.Windows.Forms.TabPage();
			this.connectionTimeoutGroupBox = new System.Windows.Forms.GroupBox();
			this.timeoutTrackBar = new System.Windows.Forms.TrackBar();
			this.mailboxGroupBox = new System.Windows.Forms.GroupBox();
			this.disableAPopCheckBox = new System.Windows.Forms.CheckBox();
			this.serverGroupBox = new System.Windows.Forms.GroupBox();
			this.messageRetentionGroupBox = new System.Windows.Forms.GroupBox();
			this.recipientsTabPage = new System.Windows.Forms.TabPage();
			this.defineCustomHeadersButton = new System.Windows.Forms.Button();
			this.deliveryFailureOptionsButton = new System.Windows.Forms.Button();
			this.selectedRecipientsOnlyCheckBox = new System.Windows.Forms.CheckBox();
			this.filterViewTextBox = new System.Windows.Forms.TextBox();
			this.filterViewLabel = new System.Windows.Forms.Label();
			this.selectRecipientButton = new System.Windows.Forms.Button();
			this.customFieldsTextBox = new System.Windows.Forms.TextBox();
			this.unableToDetectTextBox = new System.Windows.Forms.TextBox();
			this.showPublicFoldersCheckBox = new System.Windows.Forms.CheckBox();
			this.searchCustomHeadersCheckBox = new System.Windows.Forms.CheckBox();
			this.searchReceivedHeaderCheckBox = new System.Windows.Forms.CheckBox();
			this.autoDetectNoteLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.daysNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.controlMnemonicProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.serverPortNumericUpDown)).BeginInit();
			this.tabControl.SuspendLayout();
			this.pop3ServerTabPage.SuspendLayout();
			this.connectionTimeoutGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timeoutTrackBar)).BeginInit();
			this.mailboxGroupBox.SuspendLayout();
			this.serverGroupBox.SuspendLayout();
			this.messageRetentionGroupBox.SuspendLayout();
			this.recipientsTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(408, 512);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(328, 512);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// mailboxNameExampleLabel
			// 
			this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.mailboxNameExampleLabel, true);
			this.mailboxNameExampleLabel.Location = new System.Drawing.Point(368, 27);
			this.mailboxNameExampleLabel.Name = "mailboxNameExampleLabel";
			this.mailboxNameExampleLabel.Size = new System.Drawing.Size(80, 16);
			this.mailboxNameExampleLabel.TabIndex = 2;
			this.mailboxNameExampleLabel.Text = "e.g. john.smith";
			// 
			// serverNameExampleLabel
			// 
			this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.serverNameExampleLabel, true);
			this.serverNameExampleLabel.Location = new System.Drawing.Point(368, 27);
			this.serverNameExampleLabel.Name = "serverNameExampleLabel";
			this.serverNameExampleLabel.Size = new System.Drawing.Size(88, 16);
			this.serverNameExampleLabel.TabIndex = 2;
			this.serverNameExampleLabel.Text = "e.g. mail.isp.com";
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new System.Drawing.Point(120, 48);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.Size = new System.Drawing.Size(240, 20);
			this.passwordTextBox.TabIndex = 4;
			this.passwordTextBox.UseSystemPasswordChar = true;
			// 
			// serverNameTextBox
			// 
			this.serverNameTextBox.Location = new System.Drawing.Point(120, 24);
			this.serverNameTextBox.Name = "serverNameTextBox";
			this.serverNameTextBox.Size = new System.Drawing.Size(240, 20);
			this.serverNameTextBox.TabIndex = 1;
			// 
			// serverNameLabel
			// 
			this.serverNameLabel.Location = new System.Drawing.Point(8, 27);
			this.serverNameLabel.Name = "serverNameLabel";
			this.serverNameLabel.Size = new System.Drawing.Size(96, 16);
			this.serverNameLabel.TabIndex = 0;
			this.serverNameLabel.Text = "Server Name / IP:";
			// 
			// passwordLabel
			// 
			this.passwordLabel.Location = new System.Drawing.Point(8, 51);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(64, 16);
			this.passwordLabel.TabIndex = 3;
			this.passwordLabel.Text = "Password:";
			// 
			// mailboxNameTextBox
			// 
			this.mailboxNameTextBox.Location = new System.Drawing.Point(120, 24);
			this.mailboxNameTextBox.Name = "mailboxNameTextBox";
			this.mailboxNameTextBox.Size = new System.Drawing.Size(240, 20);
			this.mailboxNameTextBox.TabIndex = 1;
			// 
			// mailboxNameLabel
			// 
			this.mailboxNameLabel.Location = new System.Drawing.Point(8, 27);
			this.mailboxNameLabel.Name = "mailboxNameLabel";
			this.mailboxNameLabel.Size = new System.Drawing.Size(88, 16);
			this.mailboxNameLabel.TabIndex = 0;
			this.mailboxNameLabel.Text = "Mailbox Name:";
			// 
			// testButton
			// 
			this.testButton.Location = new System.Drawing.Point(368, 48);
			this.testButton.Name = "testButton";
			this.testButton.Size = new System.Drawing.Size(75, 23);
			this.testButton.TabIndex = 5;
			this.testButton.Text = "Test";
			this.testButton.Click += new System.EventHandler(this.testButton_Click);
			// 
			// leaveOnServerCheckBox
			// 
			this.leaveOnServerCheckBox.Location = new System.Drawing.Point(8, 26);
			this.leaveOnServerCheckBox.Name = "leaveOnServerCheckBox";
			this.leaveOnServerCheckBox.Size = new System.Drawing.Size(160, 17);
			this.leaveOnServerCheckBox.TabIndex = 0;
			this.leaveOnServerCheckBox.Text = "Leave messages on server";
			this.leaveOnServerCheckBox.CheckedChanged += new System.EventHandler(this.leaveOnServerCheckBox_CheckedChanged);
			// 
			// daysNumericUpDown
			// 
			this.daysNumericUpDown.Enabled = false;
			this.daysNumericUpDown.Location = new System.Drawing.Point(184, 48);
			this.daysNumericUpDown.Maximum = new decimal(new int[] {
																																 90,
																																 0,
																																 0,
																																 0});
			this.daysNumericUpDown.Name = "daysNumericUpDown";
			this.daysNumericUpDown.Size = new System.Drawing.Size(56, 20);
			this.daysNumericUpDown.TabIndex = 2;
			this.daysNumericUpDown.Value = new decimal(new int[] {
																															 1,
																															 0,
																															 0,
																															 0});
			// 
			// daysLabel
			// 
			this.daysLabel.Enabled = false;
			this.daysLabel.Location = new System.Drawing.Point(248, 51);
			this.daysLabel.Name = "daysLabel";
			this.daysLabel.Size = new System.Drawing.Size(40, 16);
			this.daysLabel.TabIndex = 3;
			this.daysLabel.Text = "day(s)";
			// 
			// timeoutDurationLabel
			// 
			this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.timeoutDurationLabel, true);
			this.timeoutDurationLabel.Location = new System.Drawing.Point(48, 72);
			this.timeoutDurationLabel.Name = "timeoutDurationLabel";
			this.timeoutDurationLabel.Size = new System.Drawing.Size(376, 16);
			this.timeoutDurationLabel.TabIndex = 9;
			this.timeoutDurationLabel.Text = "10 minutes";
			// 
			// shortLabel
			// 
			this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.shortLabel, true);
			this.shortLabel.Location = new System.Drawing.Point(8, 32);
			this.shortLabel.Name = "shortLabel";
			this.shortLabel.Size = new System.Drawing.Size(40, 16);
			this.shortLabel.TabIndex = 6;
			this.shortLabel.Text = "Short";
			// 
			// longLabel
			// 
			this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.longLabel, true);
			this.longLabel.Location = new System.Drawing.Point(416, 32);
			this.longLabel.Name = "longLabel";
			this.longLabel.Size = new System.Drawing.Size(32, 16);
			this.longLabel.TabIndex = 8;
			this.longLabel.Text = "Long";
			// 
			// pageSizeWarningTipLabel
			// 
			this.pageSizeWarningTipLabel.BackColor = System.Drawing.Color.LightYellow;
			this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.pageSizeWarningTipLabel, true);
			this.pageSizeWarningTipLabel.ImageType = TELTANOR.Components.Windows.Forms.TipLabelImageType.Warning;
			this.pageSizeWarningTipLabel.Location = new System.Drawing.Point(32, 160);
			this.pageSizeWarningTipLabel.Name = "pageSizeWarningTipLabel";
			this.pageSizeWarningTipLabel.Size = new System.Drawing.Size(424, 40);
			this.pageSizeWarningTipLabel.TabIndex = 5;
			this.pageSizeWarningTipLabel.Text = "More than 100 recipients were detected, but only the first 100 are displayed. Ente" +
				"r a more specific filter to view hidden recipients.";
			// 
			// filterHelpLabel
			// 
			this.filterHelpLabel.BackColor = System.Drawing.SystemColors.Window;
			this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.filterHelpLabel, true);
			this.filterHelpLabel.ForeColor = System.Drawing.SystemColors.GrayText;
			this.filterHelpLabel.Location = new System.Drawing.Point(99, 43);
			this.filterHelpLabel.Name = "filterHelpLabel";
			this.filterHelpLabel.Size = new System.Drawing.Size(333, 16);
			this.filterHelpLabel.TabIndex = 3;
			this.filterHelpLabel.Text = "Enter the first few characters of the Recipient Name to filter the list";
			this.filterHelpLabel.Click += new System.EventHandler(this.filterHelpLabel_Click);
			// 
			// recipientsExtendedListView
			// 
			this.recipientsExtendedListView.CheckBoxes = true;
			this.recipientsExtendedListView.Columns.Add(this.recipientNameExtendedColumnHeader);
			this.recipientsExtendedListView.Columns.Add(this.emailAddressesExtendedColumnHeader);
			this.recipientsExtendedListView.FullRowSelect = true;
			this.recipientsExtendedListView.HideSelection = false;
			this.recipientsExtendedListView.Location = new System.Drawing.Point(32, 64);
			this.recipientsExtendedListView.Name = "recipientsExtendedListView";
			this.recipientsExtendedListView.Size = new System.Drawing.Size(424, 88);
			this.recipientsExtendedListView.SortColumn = 0;
			this.recipientsExtendedListView.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.recipientsExtendedListView.TabIndex = 4;
			this.recipientsExtendedListView.UseCompatibleStateImageBehavior = false;
			this.recipientsExtendedListView.View = System.Windows.Forms.View.Details;
			this.recipientsExtendedListView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.recipientsExtendedListView_ItemCheck);
			// 
			// recipientNameExtendedColumnHeader
			// 
			this.recipientNameExtendedColumnHeader.Text = "Recipient Name";
			this.recipientNameExtendedColumnHeader.Width = 150;
			// 
			// emailAddressesExtendedColumnHeader
			// 
			this.emailAddressesExtendedColumnHeader.Text = "Email Addresses";
			this.emailAddressesExtendedColumnHeader.Width = 249;
			// 
			// refreshRecipientsButton
			// 
			this.refreshRecipientsButton.Location = new System.Drawing.Point(32, 208);
			this.refreshRecipientsButton.Name = "refreshRecipientsButton";
			this.refreshRecipientsButton.Size = new System.Drawing.Size(112, 23);
			this.refreshRecipientsButton.TabIndex = 6;
			this.refreshRecipientsButton.Text = "Refresh Recipients";
			this.refreshRecipientsButton.Click += new System.EventHandler(this.refreshRecipientsButton_Click);
			// 
			// aboutAutoRecipientDetectionLinkLabel
			// 
			this.aboutAutoRecipientDetectionLinkLabel.Location = new System.Drawing.Point(32, 448);
			this.aboutAutoRecipientDetectionLinkLabel.Name = "aboutAutoRecipientDetectionLinkLabel";
			this.aboutAutoRecipientDetectionLinkLabel.Size = new System.Drawing.Size(176, 16);
			this.aboutAutoRecipientDetectionLinkLabel.TabIndex = 19;
			this.aboutAutoRecipientDetectionLinkLabel.TabStop = true;
			this.aboutAutoRecipientDetectionLinkLabel.Text = "About automatic recipient detection";
			this.aboutAutoRecipientDetectionLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.aboutAutoRecipientDetectionLinkLabel_LinkClicked);
			// 
			// unableToDetectCheckBox
			// 
			this.unableToDetectCheckBox.Enabled = false;
			this.unableToDetectCheckBox.Location = new System.Drawing.Point(32, 344);
			this.unableToDetectCheckBox.Name = "unableToDetectCheckBox";
			this.unableToDetectCheckBox.Size = new System.Drawing.Size(360, 17);
			this.unableToDetectCheckBox.TabIndex = 14;
			this.unableToDetectCheckBox.Text = "If the recipient cannot be detected, deliver messages to this recipient:";
			this.unableToDetectCheckBox.CheckedChanged += new System.EventHandler(this.unableToDetectCheckBox_CheckedChanged);
			// 
			// autoDetectRecipientsRadioButton
			// 
			this.autoDetectRecipientsRadioButton.Location = new System.Drawing.Point(8, 240);
			this.autoDetectRecipientsRadioButton.Name = "autoDetectRecipientsRadioButton";
			this.autoDetectRecipientsRadioButton.Size = new System.Drawing.Size(360, 17);
			this.autoDetectRecipientsRadioButton.TabIndex = 9;
			this.autoDetectRecipientsRadioButton.Text = "Automatically detect the recipients based on the To, Cc, and Bcc fields";
			this.autoDetectRecipientsRadioButton.CheckedChanged += new System.EventHandler(this.autoDetectRecipientsRadioButton_CheckedChanged);
			// 
			// deliverToSpecifiedMailboxesRadioButton
			// 
			this.deliverToSpecifiedMailboxesRadioButton.Checked = true;
			this.deliverToSpecifiedMailboxesRadioButton.Location = new System.Drawing.Point(8, 16);
			this.deliverToSpecifiedMailboxesRadioButton.Name = "deliverToSpecifiedMailboxesRadioButton";
			this.deliverToSpecifiedMailboxesRadioButton.Size = new System.Drawing.Size(328, 17);
			this.deliverToSpecifiedMailboxesRadioButton.TabIndex = 0;
			this.deliverToSpecifiedMailboxesRadioButton.TabStop = true;
			this.deliverToSpecifiedMailboxesRadioButton.Text = "Deliver all messages to the specified recipients (recommended):";
			// 
			// useSslCheckBox
			// 
			this.useSslCheckBox.Location = new System.Drawing.Point(8, 72);
			this.useSslCheckBox.Name = "useSslCheckBox";
			this.useSslCheckBox.Size = new System.Drawing.Size(120, 17);
			this.useSslCheckBox.TabIndex = 5;
			this.useSslCheckBox.Text = "Connect Using SSL";
			this.useSslCheckBox.CheckedChanged += new System.EventHandler(this.useSslCheckBox_CheckedChanged);
			// 
			// clearDownloadHistoryButton
			// 
			this.clearDownloadHistoryButton.Location = new System.Drawing.Point(8, 80);
			this.clearDownloadHistoryButton.Name = "clearDownloadHistoryButton";
			this.clearDownloadHistoryButton.Size = new System.Drawing.Size(131, 23);
			this.clearDownloadHistoryButton.TabIndex = 4;
			this.clearDownloadHistoryButton.Text = "Clear Download History";
			this.clearDownloadHistoryButton.Click += new System.EventHandler(this.clearDownloadHistoryButton_Click);
			// 
			// serverPortLabel
			// 
			this.serverPortLabel.Location = new System.Drawing.Point(8, 51);
			this.serverPortLabel.Name = "serverPortLabel";
			this.serverPortLabel.Size = new System.Drawing.Size(64, 16);
			this.serverPortLabel.TabIndex = 3;
			this.serverPortLabel.Text = "Server Port:";
			// 
			// deleteFromServerCheckBox
			// 
			this.deleteFromServerCheckBox.Enabled = false;
			this.deleteFromServerCheckBox.Location = new System.Drawing.Point(24, 50);
			this.deleteFromServerCheckBox.Name = "deleteFromServerCheckBox";
			this.deleteFromServerCheckBox.Size = new System.Drawing.Size(160, 17);
			this.deleteFromServerCheckBox.TabIndex = 1;
			this.deleteFromServerCheckBox.Text = "Delete from the server after";
			this.deleteFromServerCheckBox.CheckedChanged += new System.EventHandler(this.deleteFromServerCheckBox_CheckedChanged);
			// 
			// serverPortNumericUpDown
			// 
			this.serverPortNumericUpDown.Location = new System.Drawing.Point(120, 48);
			this.serverPortNumericUpDown.Maximum = new decimal(new int[] {
																																		 99999,
																																		 0,
																																		 0,
																																		 0});
			this.serverPortNumericUpDown.Minimum = new decimal(new int[] {
																																		 1,
																																		 0,
																																		 0,
																																		 0});
			this.serverPortNumericUpDown.Name = "serverPortNumericUpDown";
			this.serverPortNumericUpDown.Size = new System.Drawing.Size(56, 20);
			this.serverPortNumericUpDown.TabIndex = 4;
			this.serverPortNumericUpDown.Value = new decimal(new int[] {
																																		 110,
																																		 0,
																																		 0,
																																		 0});
			// 
			// balloonToolTip
			// 
			this.balloonToolTip.BalloonPosition = new System.Drawing.Point(0, 0);
			this.balloonToolTip.ShowAlways = true;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.pop3ServerTabPage);
			this.tabControl.Controls.Add(this.recipientsTabPage);
			this.tabControl.Location = new System.Drawing.Point(8, 8);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(480, 496);
			this.tabControl.TabIndex = 0;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// pop3ServerTabPage
			// 
			this.pop3ServerTabPage.Controls.Add(this.connectionTimeoutGroupBox);
			this.pop3ServerTabPage.Controls.Add(this.mailboxGroupBox);
			this.pop3ServerTabPage.Controls.Add(this.serverGroupBox);
			this.pop3ServerTabPage.Controls.Add(this.messageRetentionGroupBox);
			this.pop3ServerTabPage.Location = new System.Drawing.Point(4, 22);
			this.pop3ServerTabPage.Name = "pop3ServerTabPage";
			this.pop3ServerTabPage.Size = new System.Drawing.Size(472, 470);
			this.pop3ServerTabPage.TabIndex = 0;
			this.pop3ServerTabPage.Text = "POP3 Server";
			this.pop3ServerTabPage.UseVisualStyleBackColor = true;
			// 
			// connectionTimeoutGroupBox
			// 
			this.connectionTimeoutGroupBox.Controls.Add(this.timeoutDurationLabel);
			this.connectionTimeoutGroupBox.Controls.Add(this.timeoutTrackBar);
			this.connectionTimeoutGroupBox.Controls.Add(this.longLabel);
			this.connectionTimeoutGroupBox.Controls.Add(this.shortLabel);
			this.connectionTimeoutGroupBox.Location = new System.Drawing.Point(8, 336);
			this.connectionTimeoutGroupBox.Name = "connectionTimeoutGroupBox";
			this.connectionTimeoutGroupBox.Size = new System.Drawing.Size(456, 96);
			this.connectionTimeoutGroupBox.TabIndex = 3;
			this.connectionTimeoutGroupBox.TabStop = false;
			this.connectionTimeoutGroupBox.Text = "Connection Timeout";
			// 
			// timeoutTrackBar
			// 
			this.timeoutTrackBar.LargeChange = 2;
			this.timeoutTrackBar.Location = new System.Drawing.Point(48, 24);
			this.timeoutTrackBar.Minimum = 1;
			this.timeoutTrackBar.Name = "timeoutTrackBar";
			this.timeoutTrackBar.Size = new System.Drawing.Size(360, 45);
			this.timeoutTrackBar.TabIndex = 7;
			this.timeoutTrackBar.Value = 5;
			this.timeoutTrackBar.Scroll += new System.EventHandler(this.timeoutTrackBar_Scroll);
			// 
			// mailboxGroupBox
			// 
			this.mailboxGroupBox.Controls.Add(this.disableAPopCheckBox);
			this.mailboxGroupBox.Controls.Add(this.mailboxNameExampleLabel);
			this.mailboxGroupBox.Controls.Add(this.mailboxNameTextBox);
			this.mailboxGroupBox.Controls.Add(this.mailboxNameLabel);
			this.mailboxGroupBox.Controls.Add(this.testButton);
			this.mailboxGroupBox.Controls.Add(this.passwordLabel);
			this.mailboxGroupBox.Controls.Add(this.passwordTextBox);
			this.mailboxGroupBox.Location = new System.Drawing.Point(8, 112);
			this.mailboxGroupBox.Name = "mailboxGroupBox";
			this.mailboxGroupBox.Size = new System.Drawing.Size(456, 96);
			this.mailboxGroupBox.TabIndex = 1;
			this.mailboxGroupBox.TabStop = false;
			this.mailboxGroupBox.Text = "Login";
			// 
			// disableAPopCheckBox
			// 
			this.disableAPopCheckBox.Location = new System.Drawing.Point(8, 72);
			this.disableAPopCheckBox.Name = "disableAPopCheckBox";
			this.disableAPopCheckBox.Size = new System.Drawing.Size(176, 17);
			this.disableAPopCheckBox.TabIndex = 6;
			this.disableAPopCheckBox.Text = "Disable APOP Authentication";
			// 
			// serverGroupBox
			// 
			this.serverGroupBox.Controls.Add(this.useSslCheckBox);
			this.serverGroupBox.Controls.Add(this.serverNameExampleLabel);
			this.serverGroupBox.Controls.Add(this.serverPortLabel);
			this.serverGroupBox.Controls.Add(this.serverPortNumericUpDown);
			this.serverGroupBox.Controls.Add(this.serverNameTextBox);
			this.serverGroupBox.Controls.Add(this.serverNameLabel);
			this.serverGroupBox.Location = new System.Drawing.Point(8, 8);
			this.serverGroupBox.Name = "serverGroupBox";
			this.serverGroupBox.Size = new System.Drawing.Size(456, 96);
			this.serverGroupBox.TabIndex = 0;
			this.serverGroupBox.TabStop = false;
			this.serverGroupBox.Text = "Server";
			// 
			// messageRetentionGroupBox
			// 
			this.messageRetentionGroupBox.Controls.Add(this.leaveOnServerCheckBox);
			this.messageRetentionGroupBox.Controls.Add(this.daysNumericUpDown);
			this.messageRetentionGroupBox.Controls.Add(this.daysLabel);
			this.messageRetentionGroupBox.Controls.Add(this.deleteFromServerCheckBox);
			this.messageRetentionGroupBox.Controls.Add(this.clearDownloadHistoryButton);
			this.messageRetentionGroupBox.Location = new System.Drawing.Point(8, 216);
			this.messageRetentionGroupBox.Name = "messageRetentionGroupBox";
			this.messageRetentionGroupBox.Size = new System.Drawing.Size(456, 112);
			this.messageRetentionGroupBox.TabIndex = 2;
			this.messageRetentionGroupBox.TabStop = false;
			this.messageRetentionGroupBox.Text = "Message Retention";
			// 
			// recipientsTabPage
			// 
			this.recipientsTabPage.Controls.Add(this.defineCustomHeadersButton);
			this.recipientsTabPage.Controls.Add(this.deliveryFailureOptionsButton);
			this.recipientsTabPage.Controls.Add(this.selectedRecipientsOnlyCheckBox);
			this.recipientsTabPage.Controls.Add(this.pageSizeWarningTipLabel);
			this.recipientsTabPage.Controls.Add(this.filterHelpLabel);
			this.recipientsTabPage.Controls.Add(this.filterViewTextBox);
			this.recipientsTabPage.Controls.Add(this.filterViewLabel);
			this.recipientsTabPage.Controls.Add(this.selectRecipientButton);
			this.recipientsTabPage.Controls.Add(this.customFieldsTextBox);
			this.recipientsTabPage.Controls.Add(this.unableToDetectTextBox);
			this.recipientsTabPage.Controls.Add(this.showPublicFoldersCheckBox);
			this.recipientsTabPage.Controls.Add(this.searchCustomHeadersCheckBox);
			this.recipientsTabPage.Controls.Add(this.searchReceivedHeaderCheckBox);
			this.recipientsTabPage.Controls.Add(this.deliverToSpecifiedMailboxesRadioButton);
			this.recipientsTabPage.Controls.Add(this.autoDetectNoteLabel);
			this.recipientsTabPage.Controls.Add(this.recipientsExtendedListView);
			this.recipientsTabPage.Controls.Add(this.refreshRecipientsButton);
			this.recipientsTabPage.Controls.Add(this.aboutAutoRecipientDetectionLinkLabel);
			this.recipientsTabPage.Controls.Add(this.unableToDetectCheckBox);
			this.recipientsTabPage.Controls.Add(this.autoDetectRecipientsRadioButton);
			this.recipientsTabPage.Location = new System.Drawing.Point(4, 22);
			this.recipientsTabPage.Name = "recipientsTabPage";
			this.recipientsTabPage.Size = new System.Drawing.Size(472, 470);
			this.recipientsTabPage.TabIndex = 1;
			this.recipientsTabPage.Text = "Recipients";
			this.recipientsTabPage.UseVisualStyleBackColor = true;
			// 
			// defineCustomHeadersButton
			// 
			this.defineCustomHeadersButton.Enabled = false;
			this.defineCustomHeadersButton.Location = new System.Drawing.Point(312, 312);
			this.defineCustomHeadersButton.Name = "defineCustomHeadersButton";
			this.defineCustomHeadersButton.Size = new System.Drawing.Size(139, 23);
			this.defineCustomHeadersButton.TabIndex = 13;
			this.defineCustomHeadersButton.Text = "Define Custom Headers...";
			this.defineCustomHeadersButton.UseVisualStyleBackColor = true;
			this.defineCustomHeadersButton.Click += new System.EventHandler(this.defineCustomHeadersButton_Click);
			// 
			// deliveryFailureOptionsButton
			// 
			this.deliveryFailureOptionsButton.Enabled = false;
			this.deliveryFailureOptionsButton.Location = new System.Drawing.Point(264, 440);
			this.deliveryFailureOptionsButton.Name = "deliveryFailureOptionsButton";
			this.deliveryFailureOptionsButton.Size = new System.Drawing.Size(187, 23);
			this.deliveryFailureOptionsButton.TabIndex = 18;
			this.deliveryFailureOptionsButton.Text = "Delivery Failure Message Tagging...";
			this.deliveryFailureOptionsButton.UseVisualStyleBackColor = true;
			this.deliveryFailureOptionsButton.Click += new System.EventHandler(this.deliveryFailureOptionsButton_Click);
			// 
			// selectedRecipientsOnlyCheckBox
			// 
			this.selectedRecipientsOnlyCheckBox.Location = new System.Drawing.Point(280, 211);
			this.selectedRecipientsOnlyCheckBox.Name = "selectedRecipientsOnlyCheckBox";
			this.selectedRecipientsOnlyCheckBox.Size = new System.Drawing.Size(176, 17);
			this.selectedRecipientsOnlyCheckBox.TabIndex = 8;
			this.selectedRecipientsOnlyCheckBox.Text = "Show Selected Recipients Only";
			this.selectedRecipientsOnlyCheckBox.CheckedChanged += new System.EventHandler(this.selectedRecipientsOnlyCheckBox_CheckedChanged);
			// 
			// filterViewTextBox
			// 
			this.filterViewTextBox.Location = new System.Drawing.Point(96, 40);
			this.filterViewTextBox.MaxLength = 30;
			this.filterViewTextBox.Name = "filterViewTextBox";
			this.filterViewTextBox.Size = new System.Drawing.Size(360, 20);
			this.filterViewTextBox.TabIndex = 2;
			this.filterViewTextBox.TextChanged += new System.EventHandler(this.filterViewTextBox_TextChanged);
			this.filterViewTextBox.Leave += new System.EventHandler(this.filterViewTextBox_Leave);
			this.filterViewTextBox.Enter += new System.EventHandler(this.filterViewTextBox_Enter);
			// 
			// filterViewLabel
			// 
			this.filterViewLabel.Location = new System.Drawing.Point(32, 43);
			this.filterViewLabel.Name = "filterViewLabel";
			this.filterViewLabel.Size = new System.Drawing.Size(56, 16);
			this.filterViewLabel.TabIndex = 1;
			this.filterViewLabel.Text = "Filter View:";
			// 
			// selectRecipientButton
			// 
			this.selectRecipientButton.Enabled = false;
			this.selectRecipientButton.Location = new System.Drawing.Point(376, 368);
			this.selectRecipientButton.Name = "selectRecipientButton";
			this.selectRecipientButton.Size = new System.Drawing.Size(75, 23);
			this.selectRecipientButton.TabIndex = 16;
			this.selectRecipientButton.Text = "Select...";
			this.selectRecipientButton.Click += new System.EventHandler(this.selectRecipientButton_Click);
			// 
			// customFieldsTextBox
			// 
			this.customFieldsTextBox.Enabled = false;
			this.customFieldsTextBox.Location = new System.Drawing.Point(56, 312);
			this.customFieldsTextBox.Name = "customFieldsTextBox";
			this.customFieldsTextBox.ReadOnly = true;
			this.customFieldsTextBox.Size = new System.Drawing.Size(248, 20);
			this.customFieldsTextBox.TabIndex = 12;
			// 
			// unableToDetectTextBox
			// 
			this.unableToDetectTextBox.Enabled = false;
			this.unableToDetectTextBox.Location = new System.Drawing.Point(56, 368);
			this.unableToDetectTextBox.Name = "unableToDetectTextBox";
			this.unableToDetectTextBox.ReadOnly = true;
			this.unableToDetectTextBox.Size = new System.Drawing.Size(312, 20);
			this.unableToDetectTextBox.TabIndex = 15;
			// 
			// showPublicFoldersCheckBox
			// 
			this.showPublicFoldersCheckBox.Location = new System.Drawing.Point(152, 211);
			this.showPublicFoldersCheckBox.Name = "showPublicFoldersCheckBox";
			this.showPublicFoldersCheckBox.Size = new System.Drawing.Size(128, 17);
			this.showPublicFoldersCheckBox.TabIndex = 7;
			this.showPublicFoldersCheckBox.Text = "Show Public Folders";
			this.showPublicFoldersCheckBox.CheckedChanged += new System.EventHandler(this.showPublicFoldersCheckBox_CheckedChanged);
			// 
			// searchCustomHeadersCheckBox
			// 
			this.searchCustomHeadersCheckBox.Checked = true;
			this.searchCustomHeadersCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.searchCustomHeadersCheckBox.Enabled = false;
			this.searchCustomHeadersCheckBox.Location = new System.Drawing.Point(32, 288);
			this.searchCustomHeadersCheckBox.Name = "searchCustomHeadersCheckBox";
			this.searchCustomHeadersCheckBox.Size = new System.Drawing.Size(168, 17);
			this.searchCustomHeadersCheckBox.TabIndex = 11;
			this.searchCustomHeadersCheckBox.Text = "Also search Custom Headers:";
			// 
			// searchReceivedHeaderCheckBox
			// 
			this.searchReceivedHeaderCheckBox.Checked = true;
			this.searchReceivedHeaderCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.searchReceivedHeaderCheckBox.Enabled = false;
			this.searchReceivedHeaderCheckBox.Location = new System.Drawing.Point(32, 264);
			this.searchReceivedHeaderCheckBox.Name = "searchReceivedHeaderCheckBox";
			this.searchReceivedHeaderCheckBox.Size = new System.Drawing.Size(192, 17);
			this.searchReceivedHeaderCheckBox.TabIndex = 10;
			this.searchReceivedHeaderCheckBox.Text = "Also search the Received header";
			// 
			// autoDetectNoteLabel
			// 
			this.autoDetectNoteLabel.Enabled = false;
			this.autoDetectNoteLabel.Location = new System.Drawing.Point(32, 392);
			this.autoDetectNoteLabel.Name = "autoDetectNoteLabel";
			this.autoDetectNoteLabel.Size = new System.Drawing.Size(424, 40);
			this.autoDetectNoteLabel.TabIndex = 17;
			this.autoDetectNoteLabel.Text = resources.GetString("autoDetectNoteLabel.Text");
			// 
			// MailboxDetailsForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(496, 544);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MailboxDetailsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Mailbox Details";
			this.controlMnemonicProvider.SetUseAutoMnemonics(this, true);
			this.Load += new System.EventHandler(this.MailboxDetailsForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.daysNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.controlMnemonicProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.serverPortNumericUpDown)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.pop3ServerTabPage.ResumeLayout(false);
			this.connectionTimeoutGroupBox.ResumeLayout(false);
			this.connectionTimeoutGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.timeoutTrackBar)).EndInit();
			this.mailboxGroupBox.ResumeLayout(false);
			this.mailboxGroupBox.PerformLayout();
			this.serverGroupBox.ResumeLayout(false);
			this.serverGroupBox.PerformLayout();
			this.messageRetentionGroupBox.ResumeLayout(false);
			this.recipientsTabPage.ResumeLayout(false);
			this.recipientsTabPage.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
