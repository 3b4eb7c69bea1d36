/*
 * Shows the messages held on a configured POP3 mailbox, lets the user read the start of one
 * message, and lets the user delete a message from the server. Connect starts a background thread
 * that opens a connection, logs in and adds up to 100 message headers to the list, marshalling
 * every control update back to the UI thread through Invoke. Selecting or deleting a message opens
 * a separate connection on the UI thread. Before acting, it checks that the server still maps the
 * stored message number to the same ID. The volatile isDownloading flag is shared by both threads:
 * the worker keeps adding headers and reporting errors only while it is true, and cancelling
 * clears it before aborting the thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TELTANOR.ExchangeConnector.BusinessLogic;

namespace TELTANOR.ExchangeConnector.ServiceManager
{
    public class ServerMessageViewForm : Form
    {
        /// <summary>
        /// True from just before a worker starts until its cleanup runs. Cleared early by
        /// CancelActiveDownloads, which stops the header loop and suppresses error boxes from a
        /// cancelled load.
        /// </summary>
        private volatile bool isDownloading = false;
        /// <summary>
        /// The thread running LoadMessages for the latest Connect. CancelActiveDownloads aborts it
        /// while it is alive.
        /// </summary>
        private Thread workerThread;

        /// <summary>
        /// Disposing the components container also disposes the mnemonic provider, which was
        /// created with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a horizontal split with the mailbox picker and message list above,
        /// and the message text and delete button below. The list, Delete and Cancel start
        /// disabled, and the status label and progress bar start hidden until UpdateStatus shows
        /// them. Enter triggers Connect and Esc triggers Close.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerMessageViewForm));
            this.closeButton = new System.Windows.Forms.Button();
            this.controlMnemonicProvider = new TELTANOR.Components.Windows.Forms.ControlMnemonicProvider(this.components);
            this.messageDataTextBox = new System.Windows.Forms.TextBox();
            this.messageDataLabel = new System.Windows.Forms.Label();
            this.deleteButton = new System.Windows.Forms.Button();
            this.connectButton = new System.Windows.Forms.Button();
            this.mailboxComboBox = new System.Windows.Forms.ComboBox();
            this.messagesExtendedListView = new TELTANOR.Components.Windows.Forms.ExtendedListView();
            this.idExtendedColumnHeader = new TELTANOR.Components.Windows.Forms.ExtendedColumnHeader();
            this.fromExtendedColumnHeader = new TELTANOR.Components.Windows.Forms.ExtendedColumnHeader();
            this.subjectExtendedColumnHeader = new TELTANOR.Components.Windows.Forms.ExtendedColumnHeader();
            this.dateExtendedColumnHeader = new TELTANOR.Components.Windows.Forms.ExtendedColumnHeader();
            this.sizeColumnHeader = new TELTANOR.Components.Windows.Forms.ExtendedColumnHeader();
            this.mailboxLabel = new System.Windows.Forms.Label();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.cancelButton = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.statusLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.controlMnemonicProvider)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(750, 157);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // messageDataTextBox
            // 
            this.messageDataTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.messageDataTextBox.Location = new System.Drawing.Point(8, 24);
            this.messageDataTextBox.Multiline = true;
            this.messageDataTextBox.Name = "messageDataTextBox";
            this.messageDataTextBox.ReadOnly = true;
            this.messageDataTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.messageDataTextBox.Size = new System.Drawing.Size(822, 125);
            this.messageDataTextBox.TabIndex = 1;
            // 
            // messageDataLabel
            // 
            this.messageDataLabel.Location = new System.Drawing.Point(8, 8);
            this.messageDataLabel.Name = "messageDataLabel";
            this.messageDataLabel.Size = new System.Drawing.Size(100, 16);
            this.messageDataLabel.TabIndex = 0;
            this.messageDataLabel.Text = "Message data:";
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.deleteButton.Enabled = false;
            this.deleteButton.Location = new System.Drawing.Point(8, 157);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(104, 23);
            this.deleteButton.TabIndex = 2;
            this.deleteButton.Text = "Delete Message";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // connectButton
            // 
            this.connectButton.Location = new System.Drawing.Point(384, 16);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(75, 23);
            this.connectButton.TabIndex = 2;
            this.connectButton.Text = "Connect";
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            // 
            // mailboxComboBox
            // 
            this.mailboxComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mailboxComboBox.Location = new System.Drawing.Point(64, 16);
            this.mailboxComboBox.Name = "mailboxComboBox";
            this.mailboxComboBox.Size = new System.Drawing.Size(312, 21);
            this.mailboxComboBox.TabIndex = 1;
            this.mailboxComboBox.SelectedIndexChanged += new System.EventHandler(this.mailboxComboBox_SelectedIndexChanged);
            // 
            // messagesExtendedListView
            // 
            this.messagesExtendedListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.messagesExtendedListView.Columns.Add(this.idExtendedColumnHeader);
            this.messagesExtendedListView.Columns.Add(this.fromExtendedColumnHeader);
            this.messagesExtendedListView.Columns.Add(this.subjectExtendedColumnHeader);
            this.messagesExtendedListView.Columns.Add(this.dateExtendedColumnHeader);
            this.messagesExtendedListView.Columns.Add(this.sizeColumnHeader);
            this.messagesExtendedListView.EmptyText = "This mailbox contains no items.";
            this.messagesExtendedListView.Enabled = false;
            this.messagesExtendedListView.FullRowSelect = true;
            this.messagesExtendedListView.HideSelection = false;
            this.messagesExtendedListView.Location = new System.Drawing.Point(8, 48);
            this.messagesExtendedListView.MultiSelect = false;
            this.messagesExtendedListView.Name = "messagesExtendedListView";
            this.messagesExtendedListView.Size = new System.Drawing.Size(822, 257);
            this.messagesExtendedListView.TabIndex = 4;
            this.messagesExtendedListView.UseCompatibleStateImageBehavior = false;
            this.messagesExtendedListView.View = System.Windows.Forms.View.Details;
            this.messagesExtendedListView.SelectedIndexChanged += new System.EventHandler(this.messagesExtendedListView_SelectedIndexChanged);
            this.messagesExtendedListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.messagesExtendedListView_ColumnClick);
            // 
            // idExtendedColumnHeader
            // 
            this.idExtendedColumnHeader.Text = "ID";
            this.idExtendedColumnHeader.Width = 130;
            // 
            // fromExtendedColumnHeader
            // 
            this.fromExtendedColumnHeader.Text = "From";
            this.fromExtendedColumnHeader.Width = 150;
            // 
            // subjectExtendedColumnHeader
            // 
            this.subjectExtendedColumnHeader.Text = "Subject";
            this.subjectExtendedColumnHeader.Width = 309;
            // 
            // dateExtendedColumnHeader
            // 
            this.dateExtendedColumnHeader.Text = "Date";
            this.dateExtendedColumnHeader.Width = 150;
            // 
            // sizeColumnHeader
            // 
            this.sizeColumnHeader.Text = "Size";
            // 
            // mailboxLabel
            // 
            this.mailboxLabel.Location = new System.Drawing.Point(8, 19);
            this.mailboxLabel.Name = "mailboxLabel";
            this.mailboxLabel.Size = new System.Drawing.Size(48, 16);
            this.mailboxLabel.TabIndex = 0;
            this.mailboxLabel.Text = "Mailbox:";
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer.Location = new System.Drawing.Point(-2, -2);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.statusLabel);
            this.splitContainer.Panel1.Controls.Add(this.progressBar);
            this.splitContainer.Panel1.Controls.Add(this.cancelButton);
            this.splitContainer.Panel1.Controls.Add(this.mailboxLabel);
            this.splitContainer.Panel1.Controls.Add(this.messagesExtendedListView);
            this.splitContainer.Panel1.Controls.Add(this.connectButton);
            this.splitContainer.Panel1.Controls.Add(this.mailboxComboBox);
            this.splitContainer.Panel1MinSize = 100;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.messageDataLabel);
            this.splitContainer.Panel2.Controls.Add(this.messageDataTextBox);
            this.splitContainer.Panel2.Controls.Add(this.deleteButton);
            this.splitContainer.Panel2.Controls.Add(this.closeButton);
            this.splitContainer.Panel2MinSize = 100;
            this.splitContainer.Size = new System.Drawing.Size(842, 514);
            this.splitContainer.SplitterDistance = 317;
            this.splitContainer.TabIndex = 0;
            // 
            // cancelButton
            // 
            this.cancelButton.Enabled = false;
            this.cancelButton.Location = new System.Drawing.Point(464, 16);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(688, 16);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(144, 23);
            this.progressBar.TabIndex = 5;
            this.progressBar.Visible = false;
            // 
            // statusLabel
            // 
            this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.statusLabel.Location = new System.Drawing.Point(552, 19);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(120, 15);
            this.statusLabel.TabIndex = 6;
            this.statusLabel.Visible = false;
            // 
            // ServerMessageViewForm
            // 
            this.AcceptButton = this.connectButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(840, 512);
            this.Controls.Add(this.splitContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "ServerMessageViewForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Server Message View";
            this.controlMnemonicProvider.SetUseAutoMnemonics(this, true);
            this.Load += new System.EventHandler(this.ServerMessageViewForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ServerMessageViewForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.controlMnemonicProvider)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button closeButton;
        private TELTANOR.Components.Windows.Forms.ControlMnemonicProvider controlMnemonicProvider;
        private System.Windows.Forms.Label messageDataLabel;
        private System.Windows.Forms.TextBox messageDataTextBox;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Button connectButton;
        private System.Windows.Forms.ComboBox mailboxComboBox;
        private TELTANOR.Components.Windows.Forms.ExtendedListView messagesExtendedListView;
        private TELTANOR.Components.Windows.Forms.ExtendedColumnHeader idExtendedColumnHeader;
        private TELTANOR.Components.Windows.Forms.ExtendedColumnHeader fromExtendedColumnHeader;
        private TELTANOR.Components.Windows.Forms.ExtendedColumnHeader subjectExtendedColumnHeader;
        private TELTANOR.Components.Windows.Forms.ExtendedColumnHeader dateExtendedColumnHeader;
        private TELTANOR.Components.Windows.Forms.ExtendedColumnHeader sizeColumnHeader;
        private System.Windows.Forms.Label mailboxLabel;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.ProgressBar progressBar;

        public ServerMessageViewForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Worker-thread body started by connectButton_Click with the selected Pop3Mailbox as
        /// parameter. It reports progress steps 1, 2 and 3 for connect, login and header retrieval,
        /// then lets ShowMessages drive the percentage. The list is enabled only after a successful
        /// login.
        /// </summary>
        private void LoadMessages(object parameter)
        {
            try
            {
                Pop3Mailbox mailbox = (Pop3Mailbox)parameter;
                Pop3Connection conn = new Pop3Connection(mailbox.ServerName, mailbox.ServerPort, mailbox.UseSsl, 
                    mailbox.Timeout, mailbox.DisableAPop);
                try
                {
                    EnableDisableCancelButton(true);

                    UpdateStatus("Connecting to server...", 1);
                    conn.Open();
                    UpdateStatus("Logging into mailbox...", 2);
                    if (conn.Login(mailbox.Name, mailbox.Password, conn.IsAPopSupported))
                    {
                        UpdateStatus("Retrieving headers...", 3);

                        int messageCount = conn.GetMessageCount();
                        EnableDisableListView(true);
                        if (messageCount > 0)
                        {
                            // Only a warning; ShowMessages itself stops after 100 headers.
                            if (messageCount > 100)
                            {
                                string text = String.Format("This mailbox contains an extremely large number " +
                                    "of messages ({0}).\r\nOnly the first 100 will be displayed.", messageCount);
                                MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            ShowMessages(conn);
                        }
                    }
                    else
                    {
                        string text = "Unable to log into the mailbox. This could be because the service is currently " + 
                            "downloading from this mailbox.";
                        MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        EnableDisableListView(false);
                    }
                }
                catch (Pop3Exception pe)
                {
                    // Errors are shown only if the load was not cancelled. A cancel clears the
                    // flag first, so failures it causes stay silent.
                    if (isDownloading)
                    {
                        MessageBox.Show(pe.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (System.Net.Mail.SmtpException se)
                {
                    if (isDownloading)
                    {
                        MessageBox.Show(se.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    conn.Close();
                }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            finally
            {
                // Runs on every exit path: hides the status, disables Cancel, re-enables Connect
                // and clears the flag.
                UpdateStatus(null, 0);
                EnableDisableCancelButton(false);
                isDownloading = false;
            }
        }

        /// <summary>
        /// Marshals to the UI thread when called from the worker. Disabling Cancel also re-enables
        /// Connect, which connectButton_Click turned off. The IsDisposed check skips the update
        /// once the form has gone.
        /// </summary>
        private void EnableDisableCancelButton(bool enabled)
        {
            MethodInvoker mi = null;
            if (!IsDisposed)
            {
                if (InvokeRequired)
                {
                    mi = mi ?? new MethodInvoker(delegate { EnableDisableCancelButton(enabled); });
                    Invoke(mi);
                }
                else
                {
                    cancelButton.Enabled = enabled;
                    if (!enabled)
                    {
                        connectButton.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Thread-safe toggle of the message list, used by the worker after login succeeds or
        /// fails.
        /// </summary>
        private void EnableDisableListView(bool enabled)
        {
            MethodInvoker mi = null;
            if (!IsDisposed)
            {
                if (InvokeRequired)
                {
                    mi = mi ?? new MethodInvoker(delegate { EnableDisableListView(enabled); });
                    Invoke(mi);
                }
                else
                {
                    messagesExtendedListView.Enabled = enabled;
                }
            }
        }

        /// <summary>
        /// Fetches the header of each listed message in order and adds it to the list. It stops
        /// after 100 messages or as soon as isDownloading turns false. The percentage uses the
        /// index before the fetch: with 50 messages, i = 25 gives 25 / 50 * 100 = 50. The value
        /// stays within 0 to 99, so it never reaches 100.
        /// </summary>
        private void ShowMessages(Pop3Connection conn)
        {
            Pop3MailMessage[] messages = conn.GetMessageList();
            for (int i = 0; i < messages.Length && i < 100 && isDownloading; ++i)
            {
                Pop3MailMessage message = messages[i];
                conn.GetMessageHeader(message, message.Number);
                AddMessage(message);
                int percent = (int)((decimal)i / messages.Length * 100);
                UpdateStatus("Retrieving headers...", percent);
            }
        }

        /// <summary>
        /// After marshalling, the call returns at once because the invoked copy has already added
        /// the item. Columns follow the header order: ID, From, Subject, Date, Size.
        /// </summary>
        private void AddMessage(Pop3MailMessage message)
        {
            MethodInvoker mi = null;
            if (!IsDisposed)
            {
                if (InvokeRequired)
                {
                    mi = mi ?? new MethodInvoker(delegate { AddMessage(message); });
                    Invoke(mi);
                    return;
                }
                ListViewItem item = new ListViewItem();
                item.Text = message.ID;
                item.SubItems.Add(message.From);
                item.SubItems.Add(message.Subject);
                // Uses the parsed date when there is one, otherwise the raw date text from the
                // header.
                if (message.DateSent != null) item.SubItems.Add(message.DateSent.Value.ToString());
                else item.SubItems.Add(message.DateSentString);
                // Integer division by 1000 truncates, so 1999 bytes shows as "1 KB" and 999 bytes
                // as "0 KB".
                int sizeInKb = message.Size / 1000;
                item.SubItems.Add(String.Format("{0} KB", sizeInKb));
                // The message object is kept in Tag so selection and deletion can read its number
                // and ID later.
                item.Tag = message;
                messagesExtendedListView.Items.Add(item);
            }
        }

        /// <summary>
        /// Called on the UI thread when the server's ID for a message number no longer matches the
        /// listed one.
        /// </summary>
        private void ShowMessagesChangedError()
        {
            string text = "Unable to retrieve the selected message. The messages on the POP3 server have changed.\r\n" +
                "Please click Connect again to reconnect to the POP3 server.";
            MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            messageDataTextBox.Text = String.Empty;
        }

        /// <summary>
        /// Does nothing unless a load is running. The flag is cleared before Abort so the worker's
        /// loop and error reporting see the cancel. A ThreadStateException from the check or the
        /// abort is ignored.
        /// </summary>
        private void CancelActiveDownloads()
        {
            if (isDownloading)
            {
                isDownloading = false;
                try
                {
                    if (workerThread.IsAlive)
                    {
                        workerThread.Abort();
                    }
                }
                catch (System.Threading.ThreadStateException)
                {
                }
            }
        }

        /// <summary>
        /// A null message hides both the label and the bar. Otherwise both are shown, the text is
        /// set, and the bar is set to progressPercent, which callers keep between 0 and 99.
        /// </summary>
        private void UpdateStatus(string message, int progressPercent)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                MethodInvoker mi = delegate { UpdateStatus(message, progressPercent); };
                Invoke(mi);
            }
            else
            {
                if (message == null)
                {
                    statusLabel.Visible = false;
                    progressBar.Visible = false;
                }
                else
                {
                    statusLabel.Visible = true;
                    progressBar.Visible = true;
                    statusLabel.Text = message;
                    progressBar.Value = progressPercent;
                }
            }
        }

        #region Event Handlers

        /// <summary>
        /// Fills the picker with the Pop3Mailbox objects themselves, so SelectedItem can be cast
        /// back to a mailbox elsewhere.
        /// </summary>
        private void ServerMessageViewForm_Load(object sender, EventArgs e)
        {
            foreach (Pop3Mailbox mailbox in Configuration.Mailboxes)
            {
                mailboxComboBox.Items.Add(mailbox);
            }
        }

        /// <summary>
        /// Stops any running load so the worker does not keep going after the form closes.
        /// </summary>
        private void ServerMessageViewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CancelActiveDownloads();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Connect is disabled at once to prevent a second start. The worker re-enables it through
        /// EnableDisableCancelButton(false); if no mailbox is selected, it is re-enabled here.
        /// </summary>
        private void connectButton_Click(object sender, EventArgs e)
        {
            connectButton.Enabled = false;
            // Any earlier load is aborted before the list is cleared and a new worker starts.
            CancelActiveDownloads();
            if (mailboxComboBox.SelectedIndex > -1)
            {
                Cursor = Cursors.WaitCursor;
                messagesExtendedListView.Items.Clear();

                Pop3Mailbox mailbox = (Pop3Mailbox)mailboxComboBox.SelectedItem;
                ParameterizedThreadStart start = new ParameterizedThreadStart(LoadMessages);
                workerThread = new Thread(start);
                workerThread.Priority = ThreadPriority.BelowNormal;
                // Set before the worker starts, so a cancel that comes first still aborts it.
                isDownloading = true;
                workerThread.Start(mailbox);

                // Start returns at once, so the wait cursor lasts only while the thread is set up.
                Cursor = Cursors.Default;
            }
            else
            {
                MessageBox.Show("You must select a mailbox first.", Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                connectButton.Enabled = true;
            }
        }

        /// <summary>
        /// Delete is enabled only while a row is selected. Each selection opens its own short
        /// connection on the UI thread to fetch the first 100 lines of the message.
        /// </summary>
        private void messagesExtendedListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            deleteButton.Enabled = (messagesExtendedListView.SelectedItems.Count > 0);
            if (messagesExtendedListView.SelectedItems.Count > 0)
            {
                Cursor = Cursors.WaitCursor;
                
                Pop3MailMessage selectedMessage = (Pop3MailMessage)messagesExtendedListView.SelectedItems[0].Tag;

                Pop3Mailbox mailbox = (Pop3Mailbox)mailboxComboBox.SelectedItem;
                Pop3Connection conn = new Pop3Connection(mailbox.ServerName, mailbox.ServerPort, mailbox.UseSsl, 
                    mailbox.Timeout, mailbox.DisableAPop);
                try
                {
                    conn.Open();
                    if (conn.Login(mailbox.Name, mailbox.Password, conn.IsAPopSupported))
                    {
                        string id = conn.GetMessageIDByMessageNumber(selectedMessage.Number);
                        // POP3 message numbers can shift between sessions. The ID returned for the
                        // stored number must equal the listed ID, or the text is not fetched.
                        if (id == null || id != selectedMessage.ID)
                        {
                            ShowMessagesChangedError();
                        }
                        else
                        {
                            conn.GetMessageTop100Lines(selectedMessage);
                            messageDataTextBox.Text = selectedMessage.MessageData + "\r\nOnly the first 100 lines of the message are shown.";
                        }
                    }
                    else
                    {
                        // A failed login clears the list and text, since the listing can no longer
                        // be trusted.
                        messagesExtendedListView.Items.Clear();
                        messagesExtendedListView.Enabled = false;
                        messageDataTextBox.Text = String.Empty;
                    }
                }
                catch (Pop3Exception pe)
                {
                    MessageBox.Show(pe.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    messageDataTextBox.Text = String.Empty;
                }
                finally
                {
                    conn.Close();
                }

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Gives the list view a new comparer built from the clicked column and the current sort
        /// order. Assigning ListViewItemSorter makes the list re-sort.
        /// </summary>
        private void messagesExtendedListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            messagesExtendedListView.ListViewItemSorter = new MessageListViewItemComparer(e.Column, messagesExtendedListView.SortOrder);
        }

        /// <summary>
        /// Stops any load and resets the list, text and Delete button, because they belong to the
        /// previously selected mailbox.
        /// </summary>
        private void mailboxComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CancelActiveDownloads();
            messagesExtendedListView.Items.Clear();
            messagesExtendedListView.Enabled = false;
            messageDataTextBox.Text = String.Empty;
            deleteButton.Enabled = false;
        }

        /// <summary>
        /// Asks for confirmation, checks that the number still maps to the same ID, deletes the
        /// message, then reloads the list on a fresh session. Under POP3, messages marked for
        /// deletion are removed only when a session ends.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (messagesExtendedListView.SelectedItems.Count > 0)
            {
                string text = "Are you sure you want to delete the selected message permanently?";
                DialogResult result = MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning);
                if (result == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;

                    ListViewItem item = messagesExtendedListView.SelectedItems[0];
                    Pop3MailMessage selectedMessage = (Pop3MailMessage)item.Tag;

                    Pop3Mailbox mailbox = (Pop3Mailbox)mailboxComboBox.SelectedItem;
                    Pop3Connection conn = new Pop3Connection(mailbox.ServerName, mailbox.ServerPort, mailbox.UseSsl, 
                        mailbox.Timeout, mailbox.DisableAPop);
                    try
                    {
                        conn.Open();
                        if (conn.Login(mailbox.Name, mailbox.Password, conn.IsAPopSupported))
                        {
                            string id = conn.GetMessageIDByMessageNumber(selectedMessage.Number);
                            if (id == null || id != selectedMessage.ID)
                            {
                                ShowMessagesChangedError();
                            }
                            else
                            {
                                conn.DeleteMessage(selectedMessage);
                                conn.Close();
                                conn.Open();
                                if (conn.Login(mailbox.Name, mailbox.Password, conn.IsAPopSupported))
                                {
                                    messagesExtendedListView.Items.Clear();
                                    // ShowMessages loops only while the flag is set, so it is
                                    // raised around this synchronous reload on the UI thread.
                                    // Afterwards it is lowered and the status is hidden.
                                    isDownloading = true;
                                    try
                                    {
                                        ShowMessages(conn);
                                    }
                                    finally
                                    {
                                        isDownloading = false;
                                        UpdateStatus(null, 0);
                                    }
                                }
                                else
                                {
                                    messagesExtendedListView.Items.Clear();
                                    messagesExtendedListView.Enabled = false;
                                }
                            }
                        }
                        else
                        {
                            messagesExtendedListView.Items.Clear();
                            messagesExtendedListView.Enabled = false;
                        }

                        // Runs on all non-exception paths, because the selection and its text no
                        // longer apply.
                        deleteButton.Enabled = false;
                        messageDataTextBox.Text = String.Empty;
                    }
                    catch (Pop3Exception pe)
                    {
                        MessageBox.Show(pe.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        conn.Close();
                    }

                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Stops the current load; the worker's cleanup then resets the buttons and status.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            CancelActiveDownloads();
        }

        #endregion
    }
}
