/*
 * Edits the connector's settings in a tabbed dialog. Load copies each value from the static
 * Configuration into the controls and takes a clone of the mailbox collection. The mailbox list
 * and its buttons then work only on that clone. Each list row's Tag holds one cloned Pop3Mailbox,
 * so the row handlers change mailbox objects directly and keep the shown priority numbers in step.
 * OK validates in a fixed order, copies the controls and the clone back into Configuration, and
 * calls WriteXml. If the service is running, OK then asks it over an IPC remoting endpoint to
 * reload. Cancel closes through its button's DialogResult without copying anything back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Net.Mail;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Security.Authentication;
using System.ServiceProcess;
using System.Web;
using TELTANOR.Components.Windows.Forms;
using TELTANOR.ExchangeConnector.BusinessLogic;
using TELTANOR.AutoUpdate.Windows.Forms;

namespace TELTANOR.ExchangeConnector.ServiceManager
{
  /// <summary>
  /// Besides direct construction, a single shared instance is handed out through DefaultInstance
  /// and dropped again when the form closes.
  /// </summary>
  public class OptionsForm : Form
  {
    #region Fields

    private IContainer components;
    private Button cancelButton;
    private Button okButton;
    private EditBalloonToolTip editBalloonToolTip;
    private TextBox administratorEmailTextBox;
    private ControlMnemonicProvider controlMnemonicProvider;
    private Label privacyLabel;
    private Label emailLabel;
    private CheckBox includeMessageDataCheckBox;
    private Button sendTestEmailButton;
    private CheckBox sendFatalErrorReportsCheckBox;
    private CheckBox emailAdministratorCheckBox;
    private TabControl tabControl;
    private TabPage mailDownloadTabPage;
    private TabPage errorReportingTabPage;
    private GroupBox sqlLoggingGroupBox;
    private GroupBox errorsGroupBox;
    private CheckBox enableSqlLoggingCheckBox;
    private DataSourcePicker dataSourcePicker;
    private TabPage autoUpdateTabPage;
    private CheckBox autoUpdateServiceManagerCheckBox;
    private CheckBox autoUpdateCheckBox;
    private Button checkForUpdatesNowButton;
    private GroupBox autoUpdateGroupBox;
    private Label daysLabel;
    private NumericUpDown autoUpdateNumericUpDown;
    private Label autoUpdateInfoLabel;
    private LinkLabel configuringSqlLoggingLinkLabel;
    private TabPage deliveryTabPage;
    private NumericUpDown maximumOutboundConnectionsNumericUpDown;
    private Button clearDownloadHistoryButton;
    private ExtendedListView mailboxesExtendedListView;
    private ExtendedColumnHeader priorityExtendedColumnHeader;
    private ExtendedColumnHeader mailboxNameExtendedColumnHeader;
    private ExtendedColumnHeader serverNameExtendedColumnHeader;
    private LinkLabel aboutOutboundConnectionsLinkLabel;
    private Button moveDownButton;
    private Button moveUpButton;
    private Button editMailboxButton;
    private Button addMailboxButton;
    private Button deleteMailboxButton;
    private Label downloadMailLabel;
    private Label minutesLabel;
    private NumericUpDown downloadIntervalNumericUpDown;
    private Button downloadHoursButton;
    private Label maximumOutboundConnectionsLabel;
    private GroupBox folderDeliveryGroupBox;
    private CheckBox deliverToFolderCheckBox;
    private TextBox folderTextBox;
    private Button browseButton;
    private Label folderLabel;
    private GroupBox smtpDeliveryGroupBox;
    private Label label1;
    private RadioButton deleteMessageRadioButton;
    private RadioButton sendDeliveryFailureReportRadioButton;
    private Label sendDeliveryFailureReportDescriptionLabel;
    private CheckBox useSslCheckBox;
    private NumericUpDown smtpPortNumericUpDown;
    private TextBox exchangeServerNameTextBox;
    private Label exchangeServerNameLabel;
    private Label smtpPortLabel;
    private LinkLabel configuringRelayLinkLabel;
    private Button testExchangeServerButton;
    private Label deleteMessageDescriptionLabel;
    private Label deleteMessagesWarningLabel;

    /// <summary>
    /// Backs DefaultInstance. OnClosed resets it to null, so the next access after a close builds a
    /// new form.
    /// </summary>
    private static OptionsForm defaultInstance;

    /// <summary>
    /// Working copy cloned in Load and null before Load runs. Every list row's Tag points at one of
    /// its mailboxes, and OK copies these objects into Configuration.Mailboxes.
    /// </summary>
    private Pop3MailboxCollection mailboxes;

    #endregion

    #region Constructors

    public OptionsForm()
    {
      InitializeComponent();
    }

    #endregion

    #region Properties

    /// <summary>
    /// Lazily creates the shared form on first access. After that form closes, the next access
    /// returns a brand-new instance with freshly loaded values.
    /// </summary>
    public static OptionsForm DefaultInstance
    {
      get
      {
        if (defaultInstance == null)
        {
          defaultInstance = new OptionsForm();
        }

        return defaultInstance;
      }
    }

    /// <summary>
    /// Exposes the working copy, including edits not yet accepted with OK.
    /// </summary>
    public Pop3MailboxCollection Mailboxes
    {
      get { return mailboxes; }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Reads only SelectedItems[0], which is enough because the list has MultiSelect off.
    /// Priorities run 1..Count, so with 3 mailboxes a selected priority 1 gets only Move Down,
    /// priority 3 gets only Move Up, and priority 2 gets both.
    /// </summary>
    private void EnableDisableMoveUpDownButtons()
    {
      if (mailboxesExtendedListView.SelectedItems.Count == 0)
      {
        deleteMailboxButton.Enabled = false;
        editMailboxButton.Enabled = false;
        moveUpButton.Enabled = false;
        moveDownButton.Enabled = false;
      }
      else
      {
        deleteMailboxButton.Enabled = true;
        editMailboxButton.Enabled = true;
        Pop3Mailbox selectedMailbox = (Pop3Mailbox)mailboxesExtendedListView.SelectedItems[0].Tag;
        moveUpButton.Enabled = selectedMailbox.Priority > 1;
        moveDownButton.Enabled = selectedMailbox.Priority < mailboxes.Count;
      }
    }

    /// <summary>
    /// Callers must make sure a row is selected. The details dialog receives the same mailbox
    /// object that sits in the working copy, along with its index there. On OK only the name and
    /// server columns of the row are redrawn; the priority text and check box are left as they
    /// were.
    /// </summary>
    private void EditMailbox()
    {
      ListViewItem lvItem = (ListViewItem)mailboxesExtendedListView.SelectedItems[0];
      Pop3Mailbox mailbox = (Pop3Mailbox)lvItem.Tag;

      MailboxDetailsForm mailboxDetailsForm = new MailboxDetailsForm();
      mailboxDetailsForm.Mailbox = mailbox;
      mailboxDetailsForm.EditIndex = mailboxes.IndexOf(mailbox);

      // Passing this makes the options form the owner of the details dialog.
      DialogResult dialogResult = mailboxDetailsForm.ShowDialog(this);
      if (dialogResult == DialogResult.OK)
      {
        lvItem.SubItems[1].Text = mailbox.Name;
        lvItem.SubItems[2].Text = mailbox.ServerName;
      }
    }

    /// <summary>
    /// Shared by every catch in sendTestEmailButton_Click. The exception's message is appended
    /// after a fixed line of text.
    /// </summary>
    private static void HandleTestMailError(Exception ex)
    {
      string errMessage = String.Format("Unable to send the test email message.\r\nDetails: {0}", ex.Message);
      MessageBox.Show(errMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    /// <summary>
    /// Constructing MailAddress is only a parse check: it throws FormatException on bad text and
    /// ArgumentException on empty text. The Error Reporting tab is brought forward so the balloon
    /// points at a visible box.
    /// </summary>
    private bool ValidateAdminEmailAddress()
    {
      string errMessage;

      try
      {
        MailAddress ma = new MailAddress(administratorEmailTextBox.Text);
        return true;
      }
      catch (FormatException)
      {
      }
      catch (ArgumentException)
      {
      }

      // OK calls this whether or not the administrator box is checked, so the stored address must
      // parse in either state.
      tabControl.SelectedTab = errorReportingTabPage;
      emailAdministratorCheckBox.Focus();

      errMessage = "The administrator email address (for error reporting) is invalid.\r\nYou must enter a valid address in the form user@domain.com.";

      // The same choice between a balloon on the edit box and a plain message box is used by each
      // check in okButton_Click.
      if (EditBalloonToolTip.IsSupported)
      {
        editBalloonToolTip.SetToolTip(administratorEmailTextBox, errMessage);
      }
      else
      {
        MessageBox.Show(errMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return false;
    }

    /// <summary>
    /// Runs once before the form is first shown. Setting a Checked property that differs from the
    /// designer default raises that box's CheckedChanged handler, and the handler enables or
    /// disables the dependent controls. An unchanged box keeps the designer's enabled state.
    /// </summary>
    private void OptionsForm_Load(object sender, EventArgs e)
    {
      // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum. The
      // ranges are 1-60 minutes, 1-300 connections and 1-65535 for the port, and 0-100 days for
      // auto update, which keeps the default limits.
      downloadIntervalNumericUpDown.Value = Configuration.DownloadInterval;
      maximumOutboundConnectionsNumericUpDown.Value = Configuration.MaximumOutboundConnections;
      exchangeServerNameTextBox.Text = Configuration.ExchangeServer;
      smtpPortNumericUpDown.Value = Configuration.ExchangeSmtpPort;
      useSslCheckBox.Checked = Configuration.ExchangeSmtpUseSsl;
      // The two radio buttons share a container, so checking this one unchecks the send-report
      // option. A false value leaves the designer default, sending a report, selected.
      deleteMessageRadioButton.Checked = Configuration.DeleteRejectedMessages;
      // The designer leaves this box unchecked, so the folder controls are enabled only when the
      // stored value is true and the handler fires.
      deliverToFolderCheckBox.Checked = Configuration.DeliverToFolder;
      folderTextBox.Text = Configuration.Folder;
      sendFatalErrorReportsCheckBox.Checked = Configuration.SendFatalErrorReports;
      // The designer checks this box, so a stored false raises the handler and disables the
      // address box, its label, the test button and the include-data box.
      emailAdministratorCheckBox.Checked = Configuration.EmailAdministrator;
      administratorEmailTextBox.Text = Configuration.AdministratorEmail;
      includeMessageDataCheckBox.Checked = Configuration.IncludeMessageData;
      enableSqlLoggingCheckBox.Checked = Configuration.EnableLogging;

      // The picker keeps its defaults unless a string is stored. On OK the picker's string is
      // written back even when logging is off.
      if (!String.IsNullOrEmpty(Configuration.SqlConnectionString))
      {
        dataSourcePicker.ConnectionString = Configuration.SqlConnectionString;
      }

      // The order of these two lines matters. When auto update is turned off here, the handler
      // first clears the service-manager box, and the next line then puts back the stored value.
      autoUpdateCheckBox.Checked = Configuration.AutoUpdateEnabled;
      autoUpdateServiceManagerCheckBox.Checked = Configuration.AutoUpdateServiceManagerEnabled;
      autoUpdateNumericUpDown.Value = Configuration.AutoUpdateInterval;

      // clone the collection in case it gets cancelled.
      mailboxes = Configuration.Mailboxes.Clone();

      // Rows are added in the collection's order, and each shows the mailbox's Priority as its
      // first column.
      foreach (Pop3Mailbox mailbox in mailboxes)
      {
        ListViewItem lvi = new ListViewItem();
        lvi.Tag = mailbox;
        lvi.Checked = mailbox.Enabled;
        lvi.Text = mailbox.Priority.ToString();
        lvi.SubItems.Add(mailbox.Name);
        lvi.SubItems.Add(mailbox.ServerName);
        mailboxesExtendedListView.Items.Add(lvi);
      }
    }

    /// <summary>
    /// Shown without an owner, and its result is not used by this form.
    /// </summary>
    private void downloadHoursButton_Click(object sender, EventArgs e)
    {
      DownloadHoursForm downloadHoursForm = new DownloadHoursForm();
      downloadHoursForm.ShowDialog();
    }

    /// <summary>
    /// The new mailbox is appended to the working copy. Its shown priority is the row count plus
    /// one, so adding to 3 rows labels the new row "4".
    /// </summary>
    private void addMailboxButton_Click(object sender, EventArgs e)
    {
      MailboxDetailsForm mailboxDetailsForm = new MailboxDetailsForm();
      DialogResult dialogResult = mailboxDetailsForm.ShowDialog(this);
      if (dialogResult == DialogResult.OK)
      {
        mailboxes.Add(mailboxDetailsForm.Mailbox);
        
        int newPriority = mailboxesExtendedListView.Items.Count + 1;
        ListViewItem lvItem = mailboxesExtendedListView.Items.Add(newPriority.ToString());
        // Checked is set before Tag. The ItemChecked handler therefore sees a null Tag and leaves
        // the new mailbox's Enabled value as the details dialog left it.
        lvItem.Checked = true;
        lvItem.Tag = mailboxDetailsForm.Mailbox;
        lvItem.SubItems.Add(mailboxDetailsForm.Mailbox.Name);
        lvItem.SubItems.Add(mailboxDetailsForm.Mailbox.ServerName);

        // The previous last row can now move down, so the buttons are re-evaluated.
        EnableDisableMoveUpDownButtons();
      }
    }

    /// <summary>
    /// The mailbox is found by the name and server text shown in the selected row, not by the row's
    /// Tag.
    /// </summary>
    private void deleteMailboxButton_Click(object sender, EventArgs e)
    {
      string name = mailboxesExtendedListView.SelectedItems[0].SubItems[1].Text;
      string serverName = mailboxesExtendedListView.SelectedItems[0].SubItems[2].Text;

      DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete the mailbox '" + name + "' on server '" + serverName + "'?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
      if (dialogResult == DialogResult.Yes)
      {
        mailboxes.Remove(name, serverName);
        // The collection is sorted before renumbering, so the new 1..n numbers follow its sorted
        // order.
        mailboxes.Sort();
    
        // Removes the selected row, which leaves no row selected.
        mailboxesExtendedListView.SelectedItems[0].Remove();
      
        // Reset the priority order
        int priority = 1;
        // Priorities are renumbered 1..n to close the gap, so deleting priority 2 of 4 turns 3 and
        // 4 into 2 and 3. Each row is relabelled with its own mailbox's priority, whatever the
        // view's order.
        foreach (Pop3Mailbox mailbox in this.mailboxes)
        {
          mailbox.Priority = priority;
          priority++;
        }

        // resort the lv control
        foreach (ListViewItem lvi in mailboxesExtendedListView.Items)
        {
          lvi.Text = ((Pop3Mailbox)lvi.Tag).Priority.ToString();
        }
      }
    }

    /// <summary>
    /// Keeps the delete, edit and move buttons in step with the selection.
    /// </summary>
    private void mailboxesExtendedListView_SelectedIndexChanged(object sender, EventArgs e)
    {
      EnableDisableMoveUpDownButtons();
    }

    /// <summary>
    /// Opens the editor only when the double click left a row selected.
    /// </summary>
    private void mailboxesExtendedListView_DoubleClick(object sender, EventArgs e)
    {
      if (mailboxesExtendedListView.SelectedItems.Count > 0)
      {
        EditMailbox();
      }
    }

    /// <summary>
    /// On the second click of a double click, this inverts the check of the row under the pointer,
    /// if there is one. Each change of check passes through mailboxesExtendedListView_ItemChecked
    /// into the mailbox's Enabled flag.
    /// </summary>
    private void mailboxesExtendedListView_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Clicks > 1)
      {
        ListViewItem lvItem = mailboxesExtendedListView.GetItemAt(e.X, e.Y);
        if (lvItem != null)
        {
          lvItem.Checked = !lvItem.Checked;
        }
      }
    }

    /// <summary>
    /// Re-evaluates the buttons after a header click. Their state depends on the selected mailbox's
    /// Priority, not on the row's position.
    /// </summary>
    private void mailboxesExtendedListView_ColumnClick(object sender, ColumnClickEventArgs e)
    {
      EnableDisableMoveUpDownButtons();
    }

    /// <summary>
    /// Copies the row's check state into its mailbox's Enabled flag. Rows without a Tag are
    /// skipped; one example is the moment in addMailboxButton_Click between setting Checked and
    /// setting Tag.
    /// </summary>
    private void mailboxesExtendedListView_ItemChecked(object sender, ItemCheckedEventArgs e)
    {
      if (e.Item.Tag != null)
      {
        Pop3Mailbox mailbox = (Pop3Mailbox)e.Item.Tag;
        mailbox.Enabled = e.Item.Checked;
      }
    }

    /// <summary>
    /// Leaving the box appends a trailing backslash to a path. Paths set by Load or Browse are not
    /// changed until the box is left, and an empty box stays empty.
    /// </summary>
    private void folderTextBox_Leave(object sender, EventArgs e)
    {
      if (folderTextBox.Text.Length > 0 && !folderTextBox.Text.EndsWith("\\"))
      {
        folderTextBox.Text += "\\";
      }
    }

    /// <summary>
    /// The form closes only when every check passes, through DialogResult.OK at the end; a failed
    /// check leaves DialogResult None, which keeps it open. The checks run in order: server name,
    /// then folder, then administrator address. The first failure switches to its tab and stops.
    /// </summary>
    private void okButton_Click(object sender, EventArgs e)
    {
      if (exchangeServerNameTextBox.Text.Trim().Length == 0)
      {
        tabControl.SelectedTab = deliveryTabPage;
        exchangeServerNameTextBox.Focus();
     
        string errorMessage = "The Exchange Server name is invalid.";
        if (EditBalloonToolTip.IsSupported)
        {
          editBalloonToolTip.SetToolTip(exchangeServerNameTextBox, errorMessage);
        }
        else
        {
          MessageBox.Show(errorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        // Resetting to None keeps the dialog open after a failed check.
        DialogResult = DialogResult.None;
        return;
      }

      // An empty or missing path blocks OK only when folder delivery is on. Otherwise the text is
      // cleared, so a stale path such as one to a deleted folder is saved as empty.
      if (!Directory.Exists(folderTextBox.Text))
      {
        if (deliverToFolderCheckBox.Checked)
        {
          tabControl.SelectedTab = deliveryTabPage;
          folderTextBox.Focus();
     
          string errorMessage = "The specified delivery folder does not exist.";
          if (EditBalloonToolTip.IsSupported)
          {
            editBalloonToolTip.SetToolTip(folderTextBox, errorMessage);
          }
          else
          {
            MessageBox.Show(errorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          }

          DialogResult = DialogResult.None;
          return;
        }
        else
        {
          folderTextBox.Text = String.Empty;
        }
      }

      if (!ValidateAdminEmailAddress())
      {
        DialogResult = DialogResult.None;
        return;
      }

      // earlier validation on the mailbox numeric updown control will ensure all these casts succeed.
      Configuration.DownloadInterval = Convert.ToInt32(downloadIntervalNumericUpDown.Value);
      Configuration.MaximumOutboundConnections = Convert.ToInt32(maximumOutboundConnectionsNumericUpDown.Value);
      // The server name is saved trimmed, so "  host " is stored as "host".
      Configuration.ExchangeServer = exchangeServerNameTextBox.Text.Trim();
      Configuration.ExchangeSmtpPort = Convert.ToInt32(smtpPortNumericUpDown.Value);
      Configuration.ExchangeSmtpUseSsl = useSslCheckBox.Checked;
      Configuration.DeleteRejectedMessages = deleteMessageRadioButton.Checked;
      Configuration.DeliverToFolder = deliverToFolderCheckBox.Checked;
      Configuration.Folder = folderTextBox.Text.Trim();
      Configuration.SendFatalErrorReports = sendFatalErrorReportsCheckBox.Checked;
      Configuration.EmailAdministrator = emailAdministratorCheckBox.Checked;
      Configuration.AdministratorEmail = administratorEmailTextBox.Text;
      Configuration.IncludeMessageData = includeMessageDataCheckBox.Checked;
      Configuration.EnableLogging = enableSqlLoggingCheckBox.Checked;
      Configuration.SqlConnectionString = dataSourcePicker.ConnectionString;

      // Turning auto update from on to off clears the stored last start time of its timer. Staying
      // off, or turning it on, leaves that time alone.
      if (!autoUpdateCheckBox.Checked && Configuration.AutoUpdateEnabled)
      {
        Configuration.AutoUpdateTimerLastStartTime = null;
      }

      Configuration.AutoUpdateEnabled = autoUpdateCheckBox.Checked;
      Configuration.AutoUpdateServiceManagerEnabled = autoUpdateServiceManagerCheckBox.Checked;
      Configuration.AutoUpdateInterval = Convert.ToInt32(autoUpdateNumericUpDown.Value);

      // After this step Configuration holds the same mailbox objects as the working copy, ordered
      // by the collection's Sort.
      Configuration.Mailboxes.Clear();
      Configuration.Mailboxes.AddRange(mailboxes);
      Configuration.Mailboxes.Sort();

      // Write failures are reported, but the method carries on. It still notifies the service and
      // closes with OK.
      try
      {
        Configuration.WriteXml();
      }
      catch (IOException ioEx)
      {
        MessageBox.Show(ioEx.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (XmlException xmlEx)
      {
        MessageBox.Show(xmlEx.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      // Any InvalidOperationException raised in this block, including one from reading the service
      // status, is caught below.
      try
      {
        // notify the windows service
        ExchangeConnectorServiceController controller = new ExchangeConnectorServiceController();
        if (controller.Status == ServiceControllerStatus.Running)
        {
          // Activator.GetObject only builds a proxy for this IPC endpoint. The connection is made
          // by RefreshConfiguration, which is where a RemotingException appears.
          string uriService = "ipc://TELTANORExchangeConnectorService/ServiceNotifications";
          try
          {
            IServiceNotifications notify = (IServiceNotifications)Activator.GetObject(typeof(IServiceNotifications), uriService);
            notify.RefreshConfiguration();
          }
          catch (System.Runtime.Remoting.RemotingException rEx)
          {
            string msg = String.Format("Unable to start refresh the configuration. The service must be restarted to apply the changes.\r\nDetails: {0}", rEx.Message);
            MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
      }
      catch (InvalidOperationException iopEx)
      {
        string errorMessage;

        // A Win32Exception inside the wrapper is preferred for its message. Otherwise the
        // wrapper's own message is shown.
        if (iopEx.InnerException is System.ComponentModel.Win32Exception)
        {
          errorMessage = iopEx.InnerException.Message;
        }
        else
        {
          errorMessage = iopEx.Message;
        }

        // Makes the message end in a period, so "Cannot open service" becomes "Cannot open
        // service.".
        if (errorMessage[errorMessage.Length - 1] != '.')
        {
          errorMessage += ".";
        }

        MessageBox.Show(errorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      // Closing here, not through the button's own DialogResult: Mono closes a modal form as soon
      // as a button sets it, before this handler could set it back to None.
      DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// The enabled Move Up button ensures Priority &gt; 1. Sorting the view by priority makes the
    /// row position match the collection position. The selected mailbox swaps priorities with its
    /// neighbour; for example, 3 becomes 2 and the former 2 becomes 3.
    /// </summary>
    private void moveUpButton_Click(object sender, EventArgs e)
    {
      // sort to ensure the list is sorted by priority
      mailboxesExtendedListView.SortColumn = 0;
      mailboxesExtendedListView.Sort();

      Pop3Mailbox selMailbox = (Pop3Mailbox)mailboxesExtendedListView.SelectedItems[0].Tag;

      selMailbox.Priority--;
      int selIndex = mailboxesExtendedListView.SelectedIndices[0];

      int index = mailboxes.IndexOf(selMailbox) - 1;
      Pop3Mailbox otherMailbox = mailboxes[index];
      otherMailbox.Priority++;

      mailboxes.Sort();

      // Painting is suspended while the two rows are taken out and put back.
      mailboxesExtendedListView.BeginUpdate();

      ListViewItem selItem = mailboxesExtendedListView.SelectedItems[0];
      selItem.Text = selMailbox.Priority.ToString();
      selItem.Remove();

      ListViewItem otherItem = null;
      foreach (ListViewItem lvi in mailboxesExtendedListView.Items)
      {
        if (lvi.Tag == otherMailbox)
        {
          otherItem = lvi;
          otherItem.Text = otherMailbox.Priority.ToString();
          otherItem.Remove();
          break;
        }
      }

      // Trace for rows [1,2,3] with row 2 selected: after both removals only row 0 is left. The
      // selected item goes back at index 1 and the neighbour at index 2.
      mailboxesExtendedListView.Items.Insert(selIndex - 1, selItem);
      if (otherItem != null)
      {
        mailboxesExtendedListView.Items.Insert(selIndex, otherItem);
      }
      
      // Reselecting and focusing the moved row lets repeated clicks keep moving the same mailbox.
      selItem.Focused = true;
      selItem.Selected = true;
      mailboxesExtendedListView.EndUpdate();

      mailboxesExtendedListView.Focus();
      EnableDisableMoveUpDownButtons();
    }

    /// <summary>
    /// Mirrors moveUpButton_Click. The selected mailbox gets Priority + 1 and the next one in the
    /// collection gets Priority - 1; for example, 2 becomes 3 and the former 3 becomes 2.
    /// </summary>
    private void moveDownButton_Click(object sender, EventArgs e)
    {
      // sort to ensure the list is sorted by priority
      mailboxesExtendedListView.SortColumn = 0;
      mailboxesExtendedListView.Sort();

      Pop3Mailbox selMailbox = (Pop3Mailbox)mailboxesExtendedListView.SelectedItems[0].Tag;

      selMailbox.Priority++;
      int selIndex = mailboxesExtendedListView.SelectedIndices[0];

      int index = mailboxes.IndexOf(selMailbox) + 1;
      Pop3Mailbox otherMailbox = mailboxes[index];
      otherMailbox.Priority--;

      mailboxes.Sort();

      mailboxesExtendedListView.BeginUpdate();

      ListViewItem selItem = mailboxesExtendedListView.SelectedItems[0];
      selItem.Text = selMailbox.Priority.ToString();
      selItem.Remove();

      ListViewItem otherItem = null;
      foreach (ListViewItem lvi in mailboxesExtendedListView.Items)
      {
        if (lvi.Tag == otherMailbox)
        {
          otherItem = lvi;
          otherItem.Text = otherMailbox.Priority.ToString();
          otherItem.Remove();
          break;
        }
      }

      // Trace for rows [1,2,3] with row 1 selected: after both removals only row 0 is left. The
      // neighbour goes back at index 1 and the selected item at index 2.
      if (otherItem != null)
      {
        mailboxesExtendedListView.Items.Insert(selIndex, otherItem);
      }
      
      mailboxesExtendedListView.Items.Insert(selIndex + 1, selItem);

      selItem.Focused = true;
      selItem.Selected = true;
      mailboxesExtendedListView.EndUpdate();

      mailboxesExtendedListView.Focus();
      EnableDisableMoveUpDownButtons();
    }

    private void editMailboxButton_Click(object sender, EventArgs e)
    {
      EditMailbox();
    }

    /// <summary>
    /// The folder label, box and Browse button are usable only while folder delivery is on.
    /// </summary>
    private void deliverToFolderCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      folderLabel.Enabled = deliverToFolderCheckBox.Checked;
      folderTextBox.Enabled = deliverToFolderCheckBox.Checked;
      browseButton.Enabled = deliverToFolderCheckBox.Checked;
    }

    /// <summary>
    /// The dialog starts at the current folder only if that folder exists. A chosen path gets its
    /// trailing backslash only when the text box is later left.
    /// </summary>
    private void browseButton_Click(object sender, EventArgs e)
    {
      FolderBrowserDialog fileDialog = new FolderBrowserDialog();

      if (folderTextBox.Text.Length > 0 && Directory.Exists(folderTextBox.Text))
      {
        fileDialog.SelectedPath = folderTextBox.Text;
      }

      if (fileDialog.ShowDialog() == DialogResult.OK)
      {
        folderTextBox.Text = fileDialog.SelectedPath;
      }
    }

    /// <summary>
    /// The address, its label, the test button and the include-data option follow the administrator
    /// check box.
    /// </summary>
    private void emailAdministratorCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      emailLabel.Enabled = emailAdministratorCheckBox.Checked;
      administratorEmailTextBox.Enabled = emailAdministratorCheckBox.Checked;
      sendTestEmailButton.Enabled = emailAdministratorCheckBox.Checked;
      includeMessageDataCheckBox.Enabled = emailAdministratorCheckBox.Checked;
    }

    /// <summary>
    /// Uses the unsaved server, port and SSL values from the Delivery tab and sends from and to the
    /// administrator address. A temporary text file goes along as an attachment. Only the four
    /// caught exception types are reported through HandleTestMailError.
    /// </summary>
    private void sendTestEmailButton_Click(object sender, EventArgs e)
    {
      if (ValidateAdminEmailAddress())
      {
        MailMessage mailMessage = new MailMessage();
        mailMessage.To.Add(administratorEmailTextBox.Text);
        mailMessage.From = new MailAddress(administratorEmailTextBox.Text);
        mailMessage.Subject = "TELTANOR Exchange Connector - Test email";
        mailMessage.Body = "This is a test email. If you received this email message successfully, then you should receive any delivery failure or fatal error reports successfully.";

        // Path.GetTempPath ends with a directory separator, so plain concatenation gives a full
        // file path. The GUID keeps repeated tests from sharing a file.
        string fileName = Guid.NewGuid().ToString() + ".txt";
        string tempFilePath = Path.GetTempPath() + fileName;

        try
        {
          // create a file awith a unique GUID as the name.
          StreamWriter writer = new StreamWriter(tempFilePath);
          writer.Write("This is a sample attachment.");
          writer.Close();

          Attachment attachment = new Attachment(tempFilePath);
          mailMessage.Attachments.Add(attachment);

          SmtpClient smtpClient = new SmtpClient();
          smtpClient.Host = exchangeServerNameTextBox.Text;
          // The explicit cast turns the decimal into an int, and the control keeps it within
          // 1..65535.
          smtpClient.Port = (int)smtpPortNumericUpDown.Value;
          smtpClient.EnableSsl = useSslCheckBox.Checked;
          smtpClient.Send(mailMessage);

          MessageBox.Show("The test email was sent successfully.\r\nPlease check the mailbox.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        catch (HttpException hEx)
        {
          HandleTestMailError(hEx);
        }
        catch (SmtpException sEx)
        {
          HandleTestMailError(sEx);
        }
        catch (IOException ioEx)
        {
          HandleTestMailError(ioEx);
        }
        catch (AuthenticationException authEx)
        {
          HandleTestMailError(authEx);
        }
        finally
        {
          // Disposing the message closes the attachment's file, which can then be deleted.
          mailMessage.Dispose();
          if (File.Exists(tempFilePath))
          {
            File.Delete(tempFilePath);
          }
        }
      }
    }

    /// <summary>
    /// Clearing is refused unless the service reports Stopped. An error while reading the status is
    /// shown and ends the method before the confirmation prompt.
    /// </summary>
    private void clearDownloadHistoryButton_Click(object sender, EventArgs e)
    {
      ExchangeConnectorServiceController controller = new ExchangeConnectorServiceController();
      ServiceControllerStatus status;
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

      if (status != ServiceControllerStatus.Stopped)
      {
        string strMessage = "The service must be stopped to clear the download history.";
        MessageBox.Show(strMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      string message = "Are you sure you want to clear the download history for all mailboxes?";
      DialogResult dialogResult = MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

      if (dialogResult == DialogResult.OK)
      {
        // History is loaded only when HasLoaded is false, then cleared.
        if (!DownloadHistory.HasLoaded)
        {
          DownloadHistory.LoadXml();
        }

        DownloadHistory.Clear();
      }
    }

    /// <summary>
    /// Checks both the connection and the relay permission with the values currently shown, not the
    /// saved ones. The wait cursor stays up until the method ends.
    /// </summary>
    private void testExchangeServerButton_Click(object sender, EventArgs e)
    {
      this.Cursor = Cursors.WaitCursor;

      int portNumber = Convert.ToInt32(smtpPortNumericUpDown.Value);
      SmtpConnection smtpConnection = new SmtpConnection(exchangeServerNameTextBox.Text, portNumber, useSslCheckBox.Checked);

      try
      {
        smtpConnection.Open();

        bool passed = false;

        // try a test relay with a from address from the local domain.
        CommandResult cResult = smtpConnection.SetFromAddress(String.Format("postmaster@{0}", Configuration.DnsDomainName));
        if (cResult.Success)
        {
          // if this succeeds, then we can try a test relay.
          CommandResult cResult2 = smtpConnection.SetToAddress("info@fabrikam.example", true);
          if (cResult2.Success)
          {
            MessageBox.Show("Test connection succeeded.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            passed = true;
          }
        }

        // if the test failed, we can't connect to SMTP or we can't authenticate, present a message
        // letting the user know how to configure SMTP relay settings (if they want to continue).
        if (!passed)
        {
          string message = "Exchange Connector successfully connected to the Exchange Server, but was unable to relay.\r\nExchange Connector must have relay permissions.\r\n\r\nWould you like to learn how to configure Exchange SMTP relay settings for Exchange Connector?";
          DialogResult dialogResult = MessageBox.Show(message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Error);
          if (dialogResult == DialogResult.Yes)
          {
            UIHelpers.LaunchInternetExplorer(@"http://www.fabrikam.example/Support/KB/Article.aspx?ID=50");
          }
        }
      }
      catch (System.Net.Mail.SmtpException smtpEx)
      {
        string errMessage = String.Format("Unable to connect to the specified Exchange Server.\r\nDetails: {0}", smtpEx.Message);
        MessageBox.Show(errMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (AuthenticationException authEx)
      {
        string errMessage = String.Format("Unable to connect to the specified Exchange Server.\r\nDetails: {0}", authEx.Message);
        MessageBox.Show(errMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
        // The connection is closed whether the test passed, failed or threw one of the two caught
        // exceptions.
        smtpConnection.Close();
      }

      this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// The connection picker can be edited only while SQL logging is on. Its string is saved on OK
    /// in either state.
    /// </summary>
    private void enableSqlLoggingCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      dataSourcePicker.Enabled = enableSqlLoggingCheckBox.Checked;
    }

    /// <summary>
    /// This handler and the next two each open a help article through UIHelpers and change no
    /// settings.
    /// </summary>
    private void aboutOutboundConnectionsLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      UIHelpers.LaunchInternetExplorer(@"http://www.fabrikam.example/Support/KB/Article.aspx?ID=170");
    }

    private void configuringRelayLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      UIHelpers.LaunchInternetExplorer(@"http://www.fabrikam.example/Support/KB/Article.aspx?ID=50");
    }

    private void configuringSqlLoggingLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      UIHelpers.LaunchInternetExplorer(@"http://www.fabrikam.example/Support/KB/Article.aspx?ID=24");
    }

    /// <summary>
    /// Runs an update check right away with this form as owner, apart from the saved auto-update
    /// settings.
    /// </summary>
    private void checkForUpdatesNowButton_Click(object sender, EventArgs e)
    {
      UpdateClient.CheckForUpdates(this, AssemblyInfo.ProductID);
    }

    /// <summary>
    /// The service-manager box and the interval follow the main box. Turning auto update off also
    /// unchecks the service-manager box, and turning it on checks it again, so any earlier choice
    /// there is replaced.
    /// </summary>
    private void autoUpdateCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      autoUpdateServiceManagerCheckBox.Enabled = autoUpdateCheckBox.Checked;
      autoUpdateNumericUpDown.Enabled = autoUpdateCheckBox.Checked;
      if (autoUpdateCheckBox.Checked)
      {
        autoUpdateServiceManagerCheckBox.Checked = true;
      }
      else
      {
        autoUpdateServiceManagerCheckBox.Checked = false;
      }
    }

    /// <summary>
    /// Brings a still-visible owner back to the front, then forgets the shared instance so
    /// DefaultInstance builds a new form next time.
    /// </summary>
    protected override void OnClosed(EventArgs e)
    {
      if (this.Owner != null && this.Owner.Visible)
      {
        this.Owner.Activate();
      }

      defaultInstance = null;
      base.OnClosed(e);
    }

    /// <summary>
    /// Disposes the designer container, which holds the mnemonic provider created with it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// The designer values are only defaults that Load overwrites from Configuration: 10 minutes, 5
    /// connections, port 25, localhost and 7 days. Only okButton is wired to a Click handler.
    /// cancelButton closes through its Cancel DialogResult, and the two buttons also serve as the
    /// form's AcceptButton and CancelButton.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
      this.cancelButton = new System.Windows.Forms.Button();
      this.okButton = new System.Windows.Forms.Button();
      this.editBalloonToolTip = new TELTANOR.Components.Windows.Forms.EditBalloonToolTip();
      this.sendTestEmailButton = new System.Windows.Forms.Button();
      this.emailLabel = new System.Windows.Forms.Label();
      this.includeMessageDataCheckBox = new System.Windows.Forms.CheckBox();
      this.administratorEmailTextBox = new System.Windows.Forms.TextBox();
      this.emailAdministratorCheckBox = new System.Windows.Forms.CheckBox();
      this.privacyLabel = new System.Windows.Forms.Label();
      this.sendFatalErrorReportsCheckBox = new System.Windows.Forms.CheckBox();
      this.controlMnemonicProvider = new TELTANOR.Components.Windows.Forms.ControlMnemonicProvider(this.components);
      this.tabControl = new System.Windows.Forms.TabControl();
      this.mailDownloadTabPage = new System.Windows.Forms.TabPage();
      this.maximumOutboundConnectionsNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.clearDownloadHistoryButton = new System.Windows.Forms.Button();
      this.mailboxesExtendedListView = new TELTANOR.Components.Windows.Forms.ExtendedListView();
      this.priorityExtendedColumnHeader = new TELTANOR.Components.Windows.Forms.ExtendedColumnHeader();
      this.mailboxNameExtendedColumnHeader = new TELTANOR.Components.Windows.Forms.ExtendedColumnHeader();
      this.serverNameExtendedColumnHeader = new TELTANOR.Components.Windows.Forms.ExtendedColumnHeader();
      this.aboutOutboundConnectionsLinkLabel = new System.Windows.Forms.LinkLabel();
      this.moveDownButton = new System.Windows.Forms.Button();
      this.moveUpButton = new System.Windows.Forms.Button();
      this.editMailboxButton = new System.Windows.Forms.Button();
      this.addMailboxButton = new System.Windows.Forms.Button();
      this.deleteMailboxButton = new System.Windows.Forms.Button();
      this.downloadMailLabel = new System.Windows.Forms.Label();
      this.minutesLabel = new System.Windows.Forms.Label();
      this.downloadIntervalNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.downloadHoursButton = new System.Windows.Forms.Button();
      this.maximumOutboundConnectionsLabel = new System.Windows.Forms.Label();
      this.deliveryTabPage = new System.Windows.Forms.TabPage();
      this.folderDeliveryGroupBox = new System.Windows.Forms.GroupBox();
      this.deliverToFolderCheckBox = new System.Windows.Forms.CheckBox();
      this.folderTextBox = new System.Windows.Forms.TextBox();
      this.browseButton = new System.Windows.Forms.Button();
      this.folderLabel = new System.Windows.Forms.Label();
      this.smtpDeliveryGroupBox = new System.Windows.Forms.GroupBox();
      this.deleteMessagesWarningLabel = new System.Windows.Forms.Label();
      this.deleteMessageDescriptionLabel = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.deleteMessageRadioButton = new System.Windows.Forms.RadioButton();
      this.sendDeliveryFailureReportRadioButton = new System.Windows.Forms.RadioButton();
      this.sendDeliveryFailureReportDescriptionLabel = new System.Windows.Forms.Label();
      this.useSslCheckBox = new System.Windows.Forms.CheckBox();
      this.smtpPortNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.exchangeServerNameTextBox = new System.Windows.Forms.TextBox();
      this.exchangeServerNameLabel = new System.Windows.Forms.Label();
      this.smtpPortLabel = new System.Windows.Forms.Label();
      this.configuringRelayLinkLabel = new System.Windows.Forms.LinkLabel();
      this.testExchangeServerButton = new System.Windows.Forms.Button();
      this.errorReportingTabPage = new System.Windows.Forms.TabPage();
      this.sqlLoggingGroupBox = new System.Windows.Forms.GroupBox();
      this.configuringSqlLoggingLinkLabel = new System.Windows.Forms.LinkLabel();
      this.enableSqlLoggingCheckBox = new System.Windows.Forms.CheckBox();
      this.dataSourcePicker = new TELTANOR.Components.Windows.Forms.DataSourcePicker();
      this.errorsGroupBox = new System.Windows.Forms.GroupBox();
      this.autoUpdateTabPage = new System.Windows.Forms.TabPage();
      this.autoUpdateGroupBox = new System.Windows.Forms.GroupBox();
      this.autoUpdateInfoLabel = new System.Windows.Forms.Label();
      this.daysLabel = new System.Windows.Forms.Label();
      this.autoUpdateNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.autoUpdateCheckBox = new System.Windows.Forms.CheckBox();
      this.checkForUpdatesNowButton = new System.Windows.Forms.Button();
      this.autoUpdateServiceManagerCheckBox = new System.Windows.Forms.CheckBox();
      ((System.ComponentModel.ISupportInitialize)(this.controlMnemonicProvider)).BeginInit();
      this.tabControl.SuspendLayout();
      this.mailDownloadTabPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.maximumOutboundConnectionsNumericUpDown)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.downloadIntervalNumericUpDown)).BeginInit();
      this.deliveryTabPage.SuspendLayout();
      this.folderDeliveryGroupBox.SuspendLayout();
      this.smtpDeliveryGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.smtpPortNumericUpDown)).BeginInit();
      this.errorReportingTabPage.SuspendLayout();
      this.sqlLoggingGroupBox.SuspendLayout();
      this.errorsGroupBox.SuspendLayout();
      this.autoUpdateTabPage.SuspendLayout();
      this.autoUpdateGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.autoUpdateNumericUpDown)).BeginInit();
      this.SuspendLayout();
      // 
      // cancelButton
      // 
      this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Location = new System.Drawing.Point(400, 472);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(75, 23);
      this.cancelButton.TabIndex = 2;
      this.cancelButton.Text = "Cancel";
      // 
      // okButton
      // 
      this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.okButton.Location = new System.Drawing.Point(320, 472);
      this.okButton.Name = "okButton";
      this.okButton.Size = new System.Drawing.Size(75, 23);
      this.okButton.TabIndex = 1;
      this.okButton.Text = "OK";
      this.okButton.Click += new System.EventHandler(this.okButton_Click);
      // 
      // sendTestEmailButton
      // 
      this.sendTestEmailButton.Location = new System.Drawing.Point(280, 104);
      this.sendTestEmailButton.Name = "sendTestEmailButton";
      this.sendTestEmailButton.Size = new System.Drawing.Size(107, 23);
      this.sendTestEmailButton.TabIndex = 5;
      this.sendTestEmailButton.Text = "Send Test Email";
      this.sendTestEmailButton.Click += new System.EventHandler(this.sendTestEmailButton_Click);
      // 
      // emailLabel
      // 
      this.emailLabel.Location = new System.Drawing.Point(32, 107);
      this.emailLabel.Name = "emailLabel";
      this.emailLabel.Size = new System.Drawing.Size(40, 16);
      this.emailLabel.TabIndex = 3;
      this.emailLabel.Text = "Email:";
      // 
      // includeMessageDataCheckBox
      // 
      this.includeMessageDataCheckBox.Checked = true;
      this.includeMessageDataCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.includeMessageDataCheckBox.Location = new System.Drawing.Point(32, 128);
      this.includeMessageDataCheckBox.Name = "includeMessageDataCheckBox";
      this.includeMessageDataCheckBox.Size = new System.Drawing.Size(272, 17);
      this.includeMessageDataCheckBox.TabIndex = 6;
      this.includeMessageDataCheckBox.Text = "Include message data in delivery failure reports";
      // 
      // administratorEmailTextBox
      // 
      this.administratorEmailTextBox.Location = new System.Drawing.Point(72, 104);
      this.administratorEmailTextBox.Name = "administratorEmailTextBox";
      this.administratorEmailTextBox.Size = new System.Drawing.Size(200, 20);
      this.administratorEmailTextBox.TabIndex = 4;
      this.administratorEmailTextBox.Text = "postmaster@yourdomain.com";
      // 
      // emailAdministratorCheckBox
      // 
      this.emailAdministratorCheckBox.Checked = true;
      this.emailAdministratorCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.emailAdministratorCheckBox.Location = new System.Drawing.Point(8, 80);
      this.emailAdministratorCheckBox.Name = "emailAdministratorCheckBox";
      this.emailAdministratorCheckBox.Size = new System.Drawing.Size(320, 17);
      this.emailAdministratorCheckBox.TabIndex = 2;
      this.emailAdministratorCheckBox.Text = "Email delivery failure and fatal error reports to an administrator";
      this.emailAdministratorCheckBox.CheckedChanged += new System.EventHandler(this.emailAdministratorCheckBox_CheckedChanged);
      // 
      // privacyLabel
      // 
      this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.privacyLabel, true);
      this.privacyLabel.Location = new System.Drawing.Point(32, 40);
      this.privacyLabel.Name = "privacyLabel";
      this.privacyLabel.Size = new System.Drawing.Size(408, 32);
      this.privacyLabel.TabIndex = 1;
      this.privacyLabel.Text = "No personally identifiable information will be sent. Fatal error reports never include message contents or email addresses.";
      // 
      // sendFatalErrorReportsCheckBox
      // 
      this.sendFatalErrorReportsCheckBox.Checked = true;
      this.sendFatalErrorReportsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.sendFatalErrorReportsCheckBox.Location = new System.Drawing.Point(8, 24);
      this.sendFatalErrorReportsCheckBox.Name = "sendFatalErrorReportsCheckBox";
      this.sendFatalErrorReportsCheckBox.Size = new System.Drawing.Size(376, 17);
      this.sendFatalErrorReportsCheckBox.TabIndex = 0;
      this.sendFatalErrorReportsCheckBox.Text = "Automatically send fatal error reports to Fabrikam Labs";
      // 
      // tabControl
      // 
      this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.tabControl.Controls.Add(this.mailDownloadTabPage);
      this.tabControl.Controls.Add(this.deliveryTabPage);
      this.tabControl.Controls.Add(this.errorReportingTabPage);
      this.tabControl.Controls.Add(this.autoUpdateTabPage);
      this.tabControl.Location = new System.Drawing.Point(8, 8);
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedIndex = 0;
      this.tabControl.Size = new System.Drawing.Size(472, 456);
      this.tabControl.TabIndex = 0;
      // 
      // mailDownloadTabPage
      // 
      this.mailDownloadTabPage.Controls.Add(this.maximumOutboundConnectionsNumericUpDown);
      this.mailDownloadTabPage.Controls.Add(this.clearDownloadHistoryButton);
      this.mailDownloadTabPage.Controls.Add(this.mailboxesExtendedListView);
      this.mailDownloadTabPage.Controls.Add(this.aboutOutboundConnectionsLinkLabel);
      this.mailDownloadTabPage.Controls.Add(this.moveDownButton);
      this.mailDownloadTabPage.Controls.Add(this.moveUpButton);
      this.mailDownloadTabPage.Controls.Add(this.editMailboxButton);
      this.mailDownloadTabPage.Controls.Add(this.addMailboxButton);
      this.mailDownloadTabPage.Controls.Add(this.deleteMailboxButton);
      this.mailDownloadTabPage.Controls.Add(this.downloadMailLabel);
      this.mailDownloadTabPage.Controls.Add(this.minutesLabel);
      this.mailDownloadTabPage.Controls.Add(this.downloadIntervalNumericUpDown);
      this.mailDownloadTabPage.Controls.Add(this.downloadHoursButton);
      this.mailDownloadTabPage.Controls.Add(this.maximumOutboundConnectionsLabel);
      this.mailDownloadTabPage.Location = new System.Drawing.Point(4, 22);
      this.mailDownloadTabPage.Name = "mailDownloadTabPage";
      this.mailDownloadTabPage.Size = new System.Drawing.Size(464, 430);
      this.mailDownloadTabPage.TabIndex = 0;
      this.mailDownloadTabPage.Text = "Mail Download";
      this.mailDownloadTabPage.UseVisualStyleBackColor = true;
      // 
      // maximumOutboundConnectionsNumericUpDown
      // 
      this.maximumOutboundConnectionsNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.maximumOutboundConnectionsNumericUpDown.Location = new System.Drawing.Point(152, 360);
      this.maximumOutboundConnectionsNumericUpDown.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
      this.maximumOutboundConnectionsNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.maximumOutboundConnectionsNumericUpDown.Name = "maximumOutboundConnectionsNumericUpDown";
      this.maximumOutboundConnectionsNumericUpDown.Size = new System.Drawing.Size(56, 20);
      this.maximumOutboundConnectionsNumericUpDown.TabIndex = 10;
      this.maximumOutboundConnectionsNumericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
      // 
      // clearDownloadHistoryButton
      // 
      this.clearDownloadHistoryButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.clearDownloadHistoryButton.Location = new System.Drawing.Point(120, 392);
      this.clearDownloadHistoryButton.Name = "clearDownloadHistoryButton";
      this.clearDownloadHistoryButton.Size = new System.Drawing.Size(131, 23);
      this.clearDownloadHistoryButton.TabIndex = 13;
      this.clearDownloadHistoryButton.Text = "Clear Download History";
      this.clearDownloadHistoryButton.Click += new System.EventHandler(this.clearDownloadHistoryButton_Click);
      // 
      // mailboxesExtendedListView
      // 
      this.mailboxesExtendedListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.mailboxesExtendedListView.CheckBoxes = true;
      this.mailboxesExtendedListView.Columns.Add(this.priorityExtendedColumnHeader);
      this.mailboxesExtendedListView.Columns.Add(this.mailboxNameExtendedColumnHeader);
      this.mailboxesExtendedListView.Columns.Add(this.serverNameExtendedColumnHeader);
      this.mailboxesExtendedListView.FullRowSelect = true;
      this.mailboxesExtendedListView.HideSelection = false;
      this.mailboxesExtendedListView.Location = new System.Drawing.Point(8, 8);
      this.mailboxesExtendedListView.MultiSelect = false;
      this.mailboxesExtendedListView.Name = "mailboxesExtendedListView";
      this.mailboxesExtendedListView.Size = new System.Drawing.Size(416, 288);
      this.mailboxesExtendedListView.TabIndex = 0;
      this.mailboxesExtendedListView.UseCompatibleStateImageBehavior = false;
      this.mailboxesExtendedListView.View = System.Windows.Forms.View.Details;
      this.mailboxesExtendedListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.mailboxesExtendedListView_ItemChecked);
      this.mailboxesExtendedListView.SelectedIndexChanged += new System.EventHandler(this.mailboxesExtendedListView_SelectedIndexChanged);
      this.mailboxesExtendedListView.DoubleClick += new System.EventHandler(this.mailboxesExtendedListView_DoubleClick);
      this.mailboxesExtendedListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.mailboxesExtendedListView_ColumnClick);
      this.mailboxesExtendedListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mailboxesExtendedListView_MouseDown);
      // 
      // priorityExtendedColumnHeader
      // 
      this.priorityExtendedColumnHeader.Text = "Priority";
      this.priorityExtendedColumnHeader.Width = 67;
      // 
      // mailboxNameExtendedColumnHeader
      // 
      this.mailboxNameExtendedColumnHeader.Text = "Mailbox Name";
      this.mailboxNameExtendedColumnHeader.Width = 162;
      // 
      // serverNameExtendedColumnHeader
      // 
      this.serverNameExtendedColumnHeader.Text = "Server Name";
      this.serverNameExtendedColumnHeader.Width = 162;
      // 
      // aboutOutboundConnectionsLinkLabel
      // 
      this.aboutOutboundConnectionsLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.aboutOutboundConnectionsLinkLabel.Location = new System.Drawing.Point(216, 363);
      this.aboutOutboundConnectionsLinkLabel.Name = "aboutOutboundConnectionsLinkLabel";
      this.aboutOutboundConnectionsLinkLabel.Size = new System.Drawing.Size(144, 16);
      this.aboutOutboundConnectionsLinkLabel.TabIndex = 11;
      this.aboutOutboundConnectionsLinkLabel.TabStop = true;
      this.aboutOutboundConnectionsLinkLabel.Text = "About outbound connections";
      this.aboutOutboundConnectionsLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.aboutOutboundConnectionsLinkLabel_LinkClicked);
      // 
      // moveDownButton
      // 
      this.moveDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.moveDownButton.Enabled = false;
      this.moveDownButton.Image = ((System.Drawing.Image)(resources.GetObject("moveDownButton.Image")));
      this.moveDownButton.Location = new System.Drawing.Point(432, 56);
      this.moveDownButton.Name = "moveDownButton";
      this.moveDownButton.Size = new System.Drawing.Size(24, 23);
      this.moveDownButton.TabIndex = 2;
      this.moveDownButton.Click += new System.EventHandler(this.moveDownButton_Click);
      // 
      // moveUpButton
      // 
      this.moveUpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.moveUpButton.Enabled = false;
      this.moveUpButton.Image = ((System.Drawing.Image)(resources.GetObject("moveUpButton.Image")));
      this.moveUpButton.Location = new System.Drawing.Point(432, 32);
      this.moveUpButton.Name = "moveUpButton";
      this.moveUpButton.Size = new System.Drawing.Size(24, 23);
      this.moveUpButton.TabIndex = 1;
      this.moveUpButton.Click += new System.EventHandler(this.moveUpButton_Click);
      // 
      // editMailboxButton
      // 
      this.editMailboxButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.editMailboxButton.Enabled = false;
      this.editMailboxButton.Location = new System.Drawing.Point(112, 304);
      this.editMailboxButton.Name = "editMailboxButton";
      this.editMailboxButton.Size = new System.Drawing.Size(99, 23);
      this.editMailboxButton.TabIndex = 4;
      this.editMailboxButton.Text = "Edit Mailbox...";
      this.editMailboxButton.Click += new System.EventHandler(this.editMailboxButton_Click);
      // 
      // addMailboxButton
      // 
      this.addMailboxButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.addMailboxButton.Location = new System.Drawing.Point(8, 304);
      this.addMailboxButton.Name = "addMailboxButton";
      this.addMailboxButton.Size = new System.Drawing.Size(99, 23);
      this.addMailboxButton.TabIndex = 3;
      this.addMailboxButton.Text = "Add Mailbox...";
      this.addMailboxButton.Click += new System.EventHandler(this.addMailboxButton_Click);
      // 
      // deleteMailboxButton
      // 
      this.deleteMailboxButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.deleteMailboxButton.Enabled = false;
      this.deleteMailboxButton.Location = new System.Drawing.Point(216, 304);
      this.deleteMailboxButton.Name = "deleteMailboxButton";
      this.deleteMailboxButton.Size = new System.Drawing.Size(99, 23);
      this.deleteMailboxButton.TabIndex = 5;
      this.deleteMailboxButton.Text = "Delete Mailbox...";
      this.deleteMailboxButton.Click += new System.EventHandler(this.deleteMailboxButton_Click);
      // 
      // downloadMailLabel
      // 
      this.downloadMailLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.downloadMailLabel.Location = new System.Drawing.Point(8, 339);
      this.downloadMailLabel.Name = "downloadMailLabel";
      this.downloadMailLabel.Size = new System.Drawing.Size(96, 16);
      this.downloadMailLabel.TabIndex = 6;
      this.downloadMailLabel.Text = "Download interval:";
      // 
      // minutesLabel
      // 
      this.minutesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.minutesLabel.Location = new System.Drawing.Point(216, 339);
      this.minutesLabel.Name = "minutesLabel";
      this.minutesLabel.Size = new System.Drawing.Size(48, 16);
      this.minutesLabel.TabIndex = 8;
      this.minutesLabel.Text = "minutes";
      // 
      // downloadIntervalNumericUpDown
      // 
      this.downloadIntervalNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.downloadIntervalNumericUpDown.Location = new System.Drawing.Point(152, 336);
      this.downloadIntervalNumericUpDown.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
      this.downloadIntervalNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.downloadIntervalNumericUpDown.Name = "downloadIntervalNumericUpDown";
      this.downloadIntervalNumericUpDown.Size = new System.Drawing.Size(56, 20);
      this.downloadIntervalNumericUpDown.TabIndex = 7;
      this.downloadIntervalNumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
      // 
      // downloadHoursButton
      // 
      this.downloadHoursButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.downloadHoursButton.Location = new System.Drawing.Point(8, 392);
      this.downloadHoursButton.Name = "downloadHoursButton";
      this.downloadHoursButton.Size = new System.Drawing.Size(107, 23);
      this.downloadHoursButton.TabIndex = 12;
      this.downloadHoursButton.Text = "Download Hours...";
      this.downloadHoursButton.Click += new System.EventHandler(this.downloadHoursButton_Click);
      // 
      // maximumOutboundConnectionsLabel
      // 
      this.maximumOutboundConnectionsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.maximumOutboundConnectionsLabel.Location = new System.Drawing.Point(8, 363);
      this.maximumOutboundConnectionsLabel.Name = "maximumOutboundConnectionsLabel";
      this.maximumOutboundConnectionsLabel.Size = new System.Drawing.Size(136, 16);
      this.maximumOutboundConnectionsLabel.TabIndex = 9;
      this.maximumOutboundConnectionsLabel.Text = "Max oubound connections:";
      // 
      // deliveryTabPage
      // 
      this.deliveryTabPage.Controls.Add(this.folderDeliveryGroupBox);
      this.deliveryTabPage.Controls.Add(this.smtpDeliveryGroupBox);
      this.deliveryTabPage.Location = new System.Drawing.Point(4, 22);
      this.deliveryTabPage.Name = "deliveryTabPage";
      this.deliveryTabPage.Padding = new System.Windows.Forms.Padding(3);
      this.deliveryTabPage.Size = new System.Drawing.Size(464, 430);
      this.deliveryTabPage.TabIndex = 4;
      this.deliveryTabPage.Text = "Delivery";
      this.deliveryTabPage.UseVisualStyleBackColor = true;
      // 
      // folderDeliveryGroupBox
      // 
      this.folderDeliveryGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.folderDeliveryGroupBox.Controls.Add(this.deliverToFolderCheckBox);
      this.folderDeliveryGroupBox.Controls.Add(this.folderTextBox);
      this.folderDeliveryGroupBox.Controls.Add(this.browseButton);
      this.folderDeliveryGroupBox.Controls.Add(this.folderLabel);
      this.folderDeliveryGroupBox.Location = new System.Drawing.Point(8, 336);
      this.folderDeliveryGroupBox.Name = "folderDeliveryGroupBox";
      this.folderDeliveryGroupBox.Size = new System.Drawing.Size(448, 80);
      this.folderDeliveryGroupBox.TabIndex = 1;
      this.folderDeliveryGroupBox.TabStop = false;
      this.folderDeliveryGroupBox.Text = "Folder Delivery";
      // 
      // deliverToFolderCheckBox
      // 
      this.deliverToFolderCheckBox.Location = new System.Drawing.Point(8, 24);
      this.deliverToFolderCheckBox.Name = "deliverToFolderCheckBox";
      this.deliverToFolderCheckBox.Size = new System.Drawing.Size(232, 17);
      this.deliverToFolderCheckBox.TabIndex = 0;
      this.deliverToFolderCheckBox.Text = "Deliver a copy of each message to a folder";
      this.deliverToFolderCheckBox.CheckedChanged += new System.EventHandler(this.deliverToFolderCheckBox_CheckedChanged);
      // 
      // folderTextBox
      // 
      this.folderTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.folderTextBox.Enabled = false;
      this.folderTextBox.Location = new System.Drawing.Point(80, 48);
      this.folderTextBox.Name = "folderTextBox";
      this.folderTextBox.Size = new System.Drawing.Size(272, 20);
      this.folderTextBox.TabIndex = 2;
      this.folderTextBox.Leave += new System.EventHandler(this.folderTextBox_Leave);
      // 
      // browseButton
      // 
      this.browseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.browseButton.Enabled = false;
      this.browseButton.Location = new System.Drawing.Point(360, 48);
      this.browseButton.Name = "browseButton";
      this.browseButton.Size = new System.Drawing.Size(75, 23);
      this.browseButton.TabIndex = 3;
      this.browseButton.Text = "Browse...";
      this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
      // 
      // folderLabel
      // 
      this.folderLabel.Enabled = false;
      this.folderLabel.Location = new System.Drawing.Point(32, 51);
      this.folderLabel.Name = "folderLabel";
      this.folderLabel.Size = new System.Drawing.Size(40, 16);
      this.folderLabel.TabIndex = 1;
      this.folderLabel.Text = "Folder:";
      // 
      // smtpDeliveryGroupBox
      // 
      this.smtpDeliveryGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.smtpDeliveryGroupBox.Controls.Add(this.deleteMessagesWarningLabel);
      this.smtpDeliveryGroupBox.Controls.Add(this.deleteMessageDescriptionLabel);
      this.smtpDeliveryGroupBox.Controls.Add(this.label1);
      this.smtpDeliveryGroupBox.Controls.Add(this.deleteMessageRadioButton);
      this.smtpDeliveryGroupBox.Controls.Add(this.sendDeliveryFailureReportRadioButton);
      this.smtpDeliveryGroupBox.Controls.Add(this.sendDeliveryFailureReportDescriptionLabel);
      this.smtpDeliveryGroupBox.Controls.Add(this.useSslCheckBox);
      this.smtpDeliveryGroupBox.Controls.Add(this.smtpPortNumericUpDown);
      this.smtpDeliveryGroupBox.Controls.Add(this.exchangeServerNameTextBox);
      this.smtpDeliveryGroupBox.Controls.Add(this.exchangeServerNameLabel);
      this.smtpDeliveryGroupBox.Controls.Add(this.smtpPortLabel);
      this.smtpDeliveryGroupBox.Controls.Add(this.configuringRelayLinkLabel);
      this.smtpDeliveryGroupBox.Controls.Add(this.testExchangeServerButton);
      this.smtpDeliveryGroupBox.Location = new System.Drawing.Point(8, 8);
      this.smtpDeliveryGroupBox.Name = "smtpDeliveryGroupBox";
      this.smtpDeliveryGroupBox.Size = new System.Drawing.Size(448, 320);
      this.smtpDeliveryGroupBox.TabIndex = 0;
      this.smtpDeliveryGroupBox.TabStop = false;
      this.smtpDeliveryGroupBox.Text = "SMTP Delivery";
      // 
      // deleteMessagesWarningLabel
      // 
      this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.deleteMessagesWarningLabel, true);
      this.deleteMessagesWarningLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.deleteMessagesWarningLabel.ForeColor = System.Drawing.Color.Red;
      this.deleteMessagesWarningLabel.Location = new System.Drawing.Point(24, 208);
      this.deleteMessagesWarningLabel.Name = "deleteMessagesWarningLabel";
      this.deleteMessagesWarningLabel.Size = new System.Drawing.Size(416, 32);
      this.deleteMessagesWarningLabel.TabIndex = 11;
      this.deleteMessagesWarningLabel.Text = "Warning: Test the mail flow with the first option before selecting this option to avoid accidental deletion of messages.";
      // 
      // deleteMessageDescriptionLabel
      // 
      this.controlMnemonicProvider.SetExcludeAutoMnemonics(this.deleteMessageDescriptionLabel, true);
      this.deleteMessageDescriptionLabel.Location = new System.Drawing.Point(24, 240);
      this.deleteMessageDescriptionLabel.Name = "deleteMessageDescriptionLabel";
      this.deleteMessageDescriptionLabel.Size = new System.Drawing.Size(416, 72);
      this.deleteMessageDescriptionLabel.TabIndex = 12;
      this.deleteMessageDescriptionLabel.Text = resources.GetString("deleteMessageDescriptionLabel.Text");
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(8, 96);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(360, 16);
      this.label1.TabIndex = 7;
      this.label1.Text = "If a message is rejected by Exchange with error 550 5.7.1 (not authorized):";
      // 
      // deleteMessageRadioButton
      // 
      this.deleteMessageRadioButton.Location = new System.Drawing.Point(8, 184);
      this.deleteMessageRadioButton.Name = "deleteMessageRadioButton";
      this.deleteMessageRadioButton.Size = new System.Drawing.Size(240, 17);
      this.deleteMessageRadioButton.TabIndex = 10;
      this.deleteMessageRadioButton.Text = "Delete the message permanently";
      this.deleteMessageRadioButton.UseVisualStyleBackColor = true;
      // 
      // sendDeliveryFailureReportRadioButton
      // 
      this.sendDeliveryFailureReportRadioButton.Checked = true;
      this.sendDeliveryFailureReportRadioButton.Location = new System.Drawing.Point(8, 120);
      this.sendDeliveryFailureReportRadioButton.Name = "sendDeliveryFailureReportRadioButton";
      this.sendDeliveryFailureReportRadioButton.Size = new System.Drawing.Size(256, 17);
      this.sendDeliveryFailureReportRadioButton.TabIndex = 8;
      this.sendDeliveryFailureReportRadioButton.TabStop = true;
      this.sendDeliveryFailureReportRadioButton.Text = "Send a delivery failure report to the administrator";
      this.sendDeliveryFailureReportRadioButton.UseVisualStyleBackColor = true;
      // 
      // sendDeliveryFailureReportDescriptionLabel
      // 
      this.sendDeliveryFailureReportDescriptionLabel.Location = new System.Drawing.Point(24, 144);
      this.sendDeliveryFailureReportDescriptionLabel.Name = "sendDeliveryFailureReportDescriptionLabel";
      this.sendDeliveryFailureReportDescriptionLabel.Size = new System.Drawing.Size(416, 32);
      this.sendDeliveryFailureReportDescriptionLabel.TabIndex = 9;
      this.sendDeliveryFailureReportDescriptionLabel.Text = "The message will remain on the POP3 server. The administrator email address can be configured on the Error Reporting/Logging tab.";
      // 
      // useSslCheckBox
      // 
      this.useSslCheckBox.Location = new System.Drawing.Point(224, 50);
      this.useSslCheckBox.Name = "useSslCheckBox";
      this.useSslCheckBox.Size = new System.Drawing.Size(120, 17);
      this.useSslCheckBox.TabIndex = 5;
      this.useSslCheckBox.Text = "Connect using SSL";
      // 
      // smtpPortNumericUpDown
      // 
      this.smtpPortNumericUpDown.Location = new System.Drawing.Point(152, 48);
      this.smtpPortNumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
      this.smtpPortNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.smtpPortNumericUpDown.Name = "smtpPortNumericUpDown";
      this.smtpPortNumericUpDown.Size = new System.Drawing.Size(56, 20);
      this.smtpPortNumericUpDown.TabIndex = 4;
      this.smtpPortNumericUpDown.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
      // 
      // exchangeServerNameTextBox
      // 
      this.exchangeServerNameTextBox.Location = new System.Drawing.Point(152, 24);
      this.exchangeServerNameTextBox.Name = "exchangeServerNameTextBox";
      this.exchangeServerNameTextBox.Size = new System.Drawing.Size(152, 20);
      this.exchangeServerNameTextBox.TabIndex = 1;
      this.exchangeServerNameTextBox.Text = "localhost";
      // 
      // exchangeServerNameLabel
      // 
      this.exchangeServerNameLabel.Location = new System.Drawing.Point(8, 27);
      this.exchangeServerNameLabel.Name = "exchangeServerNameLabel";
      this.exchangeServerNameLabel.Size = new System.Drawing.Size(128, 16);
      this.exchangeServerNameLabel.TabIndex = 0;
      this.exchangeServerNameLabel.Text = "Exchange Server name:";
      // 
      // smtpPortLabel
      // 
      this.smtpPortLabel.Location = new System.Drawing.Point(8, 51);
      this.smtpPortLabel.Name = "smtpPortLabel";
      this.smtpPortLabel.Size = new System.Drawing.Size(64, 16);
      this.smtpPortLabel.TabIndex = 3;
      this.smtpPortLabel.Text = "SMTP Port:";
      // 
      // configuringRelayLinkLabel
      // 
      this.configuringRelayLinkLabel.Location = new System.Drawing.Point(8, 72);
      this.configuringRelayLinkLabel.Name = "configuringRelayLinkLabel";
      this.configuringRelayLinkLabel.Size = new System.Drawing.Size(160, 16);
      this.configuringRelayLinkLabel.TabIndex = 6;
      this.configuringRelayLinkLabel.TabStop = true;
      this.configuringRelayLinkLabel.Text = "Configuring SMTP Relay settings";
      this.configuringRelayLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.configuringRelayLinkLabel_LinkClicked);
      // 
      // testExchangeServerButton
      // 
      this.testExchangeServerButton.Location = new System.Drawing.Point(312, 24);
      this.testExchangeServerButton.Name = "testExchangeServerButton";
      this.testExchangeServerButton.Size = new System.Drawing.Size(75, 23);
      this.testExchangeServerButton.TabIndex = 2;
      this.testExchangeServerButton.Text = "Test";
      this.testExchangeServerButton.Click += new System.EventHandler(this.testExchangeServerButton_Click);
      // 
      // errorReportingTabPage
      // 
      this.errorReportingTabPage.Controls.Add(this.sqlLoggingGroupBox);
      this.errorReportingTabPage.Controls.Add(this.errorsGroupBox);
      this.errorReportingTabPage.Location = new System.Drawing.Point(4, 22);
      this.errorReportingTabPage.Name = "errorReportingTabPage";
      this.errorReportingTabPage.Size = new System.Drawing.Size(464, 430);
      this.errorReportingTabPage.TabIndex = 2;
      this.errorReportingTabPage.Text = "Error Reporting / Logging";
      this.errorReportingTabPage.UseVisualStyleBackColor = true;
      // 
      // sqlLoggingGroupBox
      // 
      this.sqlLoggingGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.sqlLoggingGroupBox.Controls.Add(this.configuringSqlLoggingLinkLabel);
      this.sqlLoggingGroupBox.Controls.Add(this.enableSqlLoggingCheckBox);
      this.sqlLoggingGroupBox.Controls.Add(this.dataSourcePicker);
      this.sqlLoggingGroupBox.Location = new System.Drawing.Point(8, 168);
      this.sqlLoggingGroupBox.Name = "sqlLoggingGroupBox";
      this.sqlLoggingGroupBox.Size = new System.Drawing.Size(448, 256);
      this.sqlLoggingGroupBox.TabIndex = 1;
      this.sqlLoggingGroupBox.TabStop = false;
      this.sqlLoggingGroupBox.Text = "SQL Server Logging";
      // 
      // configuringSqlLoggingLinkLabel
      // 
      this.configuringSqlLoggingLinkLabel.AutoSize = true;
      this.configuringSqlLoggingLinkLabel.Location = new System.Drawing.Point(8, 48);
      this.configuringSqlLoggingLinkLabel.Name = "configuringSqlLoggingLinkLabel";
      this.configuringSqlLoggingLinkLabel.Size = new System.Drawing.Size(159, 13);
      this.configuringSqlLoggingLinkLabel.TabIndex = 1;
      this.configuringSqlLoggingLinkLabel.TabStop = true;
      this.configuringSqlLoggingLinkLabel.Text = "Configuring SQL Server Logging";
      this.configuringSqlLoggingLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.configuringSqlLoggingLinkLabel_LinkClicked);
      // 
      // enableSqlLoggingCheckBox
      // 
      this.enableSqlLoggingCheckBox.Location = new System.Drawing.Point(8, 24);
      this.enableSqlLoggingCheckBox.Name = "enableSqlLoggingCheckBox";
      this.enableSqlLoggingCheckBox.Size = new System.Drawing.Size(160, 17);
      this.enableSqlLoggingCheckBox.TabIndex = 0;
      this.enableSqlLoggingCheckBox.Text = "Enable SQL Server Logging";
      this.enableSqlLoggingCheckBox.CheckedChanged += new System.EventHandler(this.enableSqlLoggingCheckBox_CheckedChanged);
      // 
      // dataSourcePicker
      // 
      this.dataSourcePicker.Enabled = false;
      this.dataSourcePicker.Location = new System.Drawing.Point(8, 72);
      this.dataSourcePicker.Name = "dataSourcePicker";
      this.dataSourcePicker.ShowBrowse = false;
      this.dataSourcePicker.ShowProvider = false;
      this.dataSourcePicker.Size = new System.Drawing.Size(376, 176);
      this.dataSourcePicker.TabIndex = 2;
      this.dataSourcePicker.UseIntegratedSecurity = true;
      // 
      // errorsGroupBox
      // 
      this.errorsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.errorsGroupBox.Controls.Add(this.sendFatalErrorReportsCheckBox);
      this.errorsGroupBox.Controls.Add(this.administratorEmailTextBox);
      this.errorsGroupBox.Controls.Add(this.emailAdministratorCheckBox);
      this.errorsGroupBox.Controls.Add(this.emailLabel);
      this.errorsGroupBox.Controls.Add(this.includeMessageDataCheckBox);
      this.errorsGroupBox.Controls.Add(this.sendTestEmailButton);
      this.errorsGroupBox.Controls.Add(this.privacyLabel);
      this.errorsGroupBox.Location = new System.Drawing.Point(8, 8);
      this.errorsGroupBox.Name = "errorsGroupBox";
      this.errorsGroupBox.Size = new System.Drawing.Size(448, 152);
      this.errorsGroupBox.TabIndex = 0;
      this.errorsGroupBox.TabStop = false;
      this.errorsGroupBox.Text = "Errors";
      // 
      // autoUpdateTabPage
      // 
      this.autoUpdateTabPage.Controls.Add(this.autoUpdateGroupBox);
      this.autoUpdateTabPage.Location = new System.Drawing.Point(4, 22);
      this.autoUpdateTabPage.Name = "autoUpdateTabPage";
      this.autoUpdateTabPage.Padding = new System.Windows.Forms.Padding(3);
      this.autoUpdateTabPage.Size = new System.Drawing.Size(464, 430);
      this.autoUpdateTabPage.TabIndex = 3;
      this.autoUpdateTabPage.Text = "Auto Update";
      this.autoUpdateTabPage.UseVisualStyleBackColor = true;
      // 
      // autoUpdateGroupBox
      // 
      this.autoUpdateGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.autoUpdateGroupBox.Controls.Add(this.autoUpdateInfoLabel);
      this.autoUpdateGroupBox.Controls.Add(this.daysLabel);
      this.autoUpdateGroupBox.Controls.Add(this.autoUpdateNumericUpDown);
      this.autoUpdateGroupBox.Controls.Add(this.autoUpdateCheckBox);
      this.autoUpdateGroupBox.Controls.Add(this.checkForUpdatesNowButton);
      this.autoUpdateGroupBox.Controls.Add(this.autoUpdateServiceManagerCheckBox);
      this.autoUpdateGroupBox.Location = new System.Drawing.Point(8, 8);
      this.autoUpdateGroupBox.Name = "autoUpdateGroupBox";
      this.autoUpdateGroupBox.Size = new System.Drawing.Size(448, 152);
      this.autoUpdateGroupBox.TabIndex = 0;
      this.autoUpdateGroupBox.TabStop = false;
      this.autoUpdateGroupBox.Text = "Auto Update";
      // 
      // autoUpdateInfoLabel
      // 
      this.autoUpdateInfoLabel.Location = new System.Drawing.Point(8, 80);
      this.autoUpdateInfoLabel.Name = "autoUpdateInfoLabel";
      this.autoUpdateInfoLabel.Size = new System.Drawing.Size(432, 32);
      this.autoUpdateInfoLabel.TabIndex = 4;
      this.autoUpdateInfoLabel.Text = "Notification of updates will be provided via email to the Administrator email address, and via a pop-up message in the Service Manager application.";
      // 
      // daysLabel
      // 
      this.daysLabel.AutoSize = true;
      this.daysLabel.Location = new System.Drawing.Point(312, 27);
      this.daysLabel.Name = "daysLabel";
      this.daysLabel.Size = new System.Drawing.Size(29, 13);
      this.daysLabel.TabIndex = 2;
      this.daysLabel.Text = "days";
      // 
      // autoUpdateNumericUpDown
      // 
      this.autoUpdateNumericUpDown.Location = new System.Drawing.Point(256, 24);
      this.autoUpdateNumericUpDown.Name = "autoUpdateNumericUpDown";
      this.autoUpdateNumericUpDown.Size = new System.Drawing.Size(48, 20);
      this.autoUpdateNumericUpDown.TabIndex = 1;
      this.autoUpdateNumericUpDown.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
      // 
      // autoUpdateCheckBox
      // 
      this.autoUpdateCheckBox.AutoSize = true;
      this.autoUpdateCheckBox.Checked = true;
      this.autoUpdateCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.autoUpdateCheckBox.Location = new System.Drawing.Point(8, 26);
      this.autoUpdateCheckBox.Name = "autoUpdateCheckBox";
      this.autoUpdateCheckBox.Size = new System.Drawing.Size(249, 17);
      this.autoUpdateCheckBox.TabIndex = 0;
      this.autoUpdateCheckBox.Text = "Automatically check for software updates every";
      this.autoUpdateCheckBox.UseVisualStyleBackColor = true;
      this.autoUpdateCheckBox.CheckedChanged += new System.EventHandler(this.autoUpdateCheckBox_CheckedChanged);
      // 
      // checkForUpdatesNowButton
      // 
      this.checkForUpdatesNowButton.Location = new System.Drawing.Point(8, 120);
      this.checkForUpdatesNowButton.Name = "checkForUpdatesNowButton";
      this.checkForUpdatesNowButton.Size = new System.Drawing.Size(141, 23);
      this.checkForUpdatesNowButton.TabIndex = 5;
      this.checkForUpdatesNowButton.Text = "Check for Updates Now";
      this.checkForUpdatesNowButton.UseVisualStyleBackColor = true;
      this.checkForUpdatesNowButton.Click += new System.EventHandler(this.checkForUpdatesNowButton_Click);
      // 
      // autoUpdateServiceManagerCheckBox
      // 
      this.autoUpdateServiceManagerCheckBox.AutoSize = true;
      this.autoUpdateServiceManagerCheckBox.Checked = true;
      this.autoUpdateServiceManagerCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.autoUpdateServiceManagerCheckBox.Location = new System.Drawing.Point(8, 50);
      this.autoUpdateServiceManagerCheckBox.Name = "autoUpdateServiceManagerCheckBox";
      this.autoUpdateServiceManagerCheckBox.Size = new System.Drawing.Size(345, 17);
      this.autoUpdateServiceManagerCheckBox.TabIndex = 3;
      this.autoUpdateServiceManagerCheckBox.Text = "Automatically check for updates when starting the Service Manager";
      this.autoUpdateServiceManagerCheckBox.UseVisualStyleBackColor = true;
      // 
      // OptionsForm
      // 
      this.AcceptButton = this.okButton;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.CancelButton = this.cancelButton;
      this.ClientSize = new System.Drawing.Size(488, 504);
      this.Controls.Add(this.tabControl);
      this.Controls.Add(this.okButton);
      this.Controls.Add(this.cancelButton);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(496, 1200);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(496, 538);
      this.Name = "OptionsForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Options";
      this.controlMnemonicProvider.SetUseAutoMnemonics(this, true);
      this.Load += new System.EventHandler(this.OptionsForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.controlMnemonicProvider)).EndInit();
      this.tabControl.ResumeLayout(false);
      this.mailDownloadTabPage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.maximumOutboundConnectionsNumericUpDown)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.downloadIntervalNumericUpDown)).EndInit();
      this.deliveryTabPage.ResumeLayout(false);
      this.folderDeliveryGroupBox.ResumeLayout(false);
      this.folderDeliveryGroupBox.PerformLayout();
      this.smtpDeliveryGroupBox.ResumeLayout(false);
      this.smtpDeliveryGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.smtpPortNumericUpDown)).EndInit();
      this.errorReportingTabPage.ResumeLayout(false);
      this.sqlLoggingGroupBox.ResumeLayout(false);
      this.sqlLoggingGroupBox.PerformLayout();
      this.errorsGroupBox.ResumeLayout(false);
      this.errorsGroupBox.PerformLayout();
      this.autoUpdateTabPage.ResumeLayout(false);
      this.autoUpdateGroupBox.ResumeLayout(false);
      this.autoUpdateGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.autoUpdateNumericUpDown)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
