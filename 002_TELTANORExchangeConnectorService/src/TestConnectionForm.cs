/*
 * Runs a POP3 login test on a background thread behind a small modal dialog. Load starts a worker
 * that runs TestConnection, which opens a Pop3Connection with the configured server, port, SSL,
 * timeout and APOP settings. It then logs in, shows the result in a message box and closes the
 * form. The worker reads the fields directly, so the properties must be set before the form is
 * shown. Every UI change from the worker goes through a helper that calls itself again on the UI
 * thread while InvokeRequired is true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using TELTANOR.ExchangeConnector.BusinessLogic;

namespace TELTANOR.ExchangeConnector.ServiceManager
{
	public class TestConnectionForm : Form
	{
		#region PrivateDeclarations

		private delegate void BlankDelegate();
		private delegate void CursorUpdateDelegate(Cursor newCursor);
		private delegate void NotifyUserDelegate(string message, MessageBoxIcon messageBoxIcon);
		private delegate void StatusUpdateDelegate(string newStatus);

		private IContainer components;
		private Label statusLabel;
		private Button cancelButton;
		private PictureBox pictureBox;

		private string mailboxName;
		private string serverName;
		/// <summary>
		/// 110 is the standard POP3 port, used unless ServerPort is set.
		/// </summary>
		private int serverPort = 110;
		private bool useSsl;
		private bool disableAPop;
		private int timeout = 30;
		private string password;
		private Thread workerThread;
		/// <summary>
		/// Shared by the worker and the Cancel handler; volatile so each thread sees the other's
		/// write. Once it is true, Cancel no longer aborts the worker.
		/// </summary>
		private volatile bool hasFinished;
		#endregion


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TestConnectionForm));
			pictureBox = new PictureBox();
			statusLabel = new Label();
			cancelButton = new Button();
			((ISupportInitialize)pictureBox).BeginInit();
			SuspendLayout();
			// 
			// pictureBox
			// 
			pictureBox.Image = (Image)resources.GetObject("pictureBox.Image");
			pictureBox.Location = new Point(8, 16);
			pictureBox.Name = "pictureBox";
			pictureBox.Size = new Size(48, 48);
			pictureBox.TabIndex = 0;
			pictureBox.TabStop = false;
			// 
			// statusLabel
			// 
			statusLabel.Location = new Point(64, 16);
			statusLabel.Name = "statusLabel";
			statusLabel.Size = new Size(200, 16);
			statusLabel.TabIndex = 0;
			statusLabel.Text = "Connecting to the POP3 server...";
			// 
			// cancelButton
			// 
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(96, 56);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new Size(75, 23);
			cancelButton.TabIndex = 1;
			cancelButton.Text = "Cancel";
			cancelButton.Click += new EventHandler(cancelButton_Click);
			// 
			// TestConnectionForm
			// 
			AcceptButton = cancelButton;
			AutoScaleBaseSize = new Size(5, 13);
			CancelButton = cancelButton;
			ClientSize = new Size(266, 88);
			ControlBox = false;
			Controls.Add(cancelButton);
			Controls.Add(statusLabel);
			Controls.Add(pictureBox);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "TestConnectionForm";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Testing Connection...";
			Load += new EventHandler(TestConnectionForm_Load);
			((ISupportInitialize)pictureBox).EndInit();
			ResumeLayout(false);
		}

		public TestConnectionForm()
		{
			InitializeComponent();
		}
		
		public string MailboxName
		{
			get { return mailboxName; }
			set { mailboxName = value; }
		}
		public string ServerName
		{
			get { return serverName; }
			set { serverName = value; }
		}
		public int ServerPort
		{
			get { return serverPort; }
			set { serverPort = value; }
		}
		public bool UseSsl
		{
			get { return useSsl; }
			set { useSsl = value; }
		}
		public bool DisableAPop
		{
			get { return disableAPop; }
			set { disableAPop = value; }
		}
		public int Timeout
		{
			get { return timeout; }
			set { timeout = value; }
		}
		public string Password
		{
			get { return password; }
			set { password = value; }
		}

		/// <summary>
		/// The connection's finally closes it even after a Pop3Exception or an abort. The outer
		/// finally then restores the cursor and closes the form on every path through this method.
		/// </summary>
		private void TestConnection()
		{
			try
			{
				Pop3Connection connection = new Pop3Connection(serverName, serverPort, useSsl, timeout, disableAPop);

				UpdateCursor(Cursors.WaitCursor);
				try
				{
					connection.Open();

					UpdateStatus("Logging in to the POP3 server...");

					if (connection.Login(mailboxName, password, connection.IsAPopSupported))
					{
						hasFinished = true;
						NotifyUser("Test connection succeeded.", MessageBoxIcon.Information);
					}
					else
					{
						// Cancel may already have set the flag; in that case no failure message is
						// shown for a test the user abandoned.
						if (!hasFinished)
						{
							hasFinished = true;
							NotifyUser("Unable to login to the specified POP3 server.", MessageBoxIcon.Error);
						}
					}
				}
				catch (Pop3Exception exception)
				{
					hasFinished = true;
					NotifyUser(exception.Message, MessageBoxIcon.Error);
				}
				finally
				{
					connection.Close();
				}
			}
			catch (ThreadAbortException)
			{
				// Cancel aborts this thread. ResetAbort stops the exception from being raised
				// again at the end of this catch, so the thread ends normally after the finally
				// closes the form.
				Thread.ResetAbort();
			}
			finally
			{
				UpdateCursor(Cursors.Default);
				CloseForm();
			}
		}
		/// <summary>
		/// Invoke is synchronous, so the worker waits here until the UI thread has closed the form;
		/// the other helpers use the same pattern.
		/// </summary>
		private void CloseForm()
		{
			if (InvokeRequired)
			{
				Invoke(new BlankDelegate(CloseForm));
				return;
			}

			Close();
		}
		private void UpdateCursor(Cursor newCursor)
		{
			if (InvokeRequired)
			{
				Invoke(new CursorUpdateDelegate(UpdateCursor), new object[] {newCursor});
				return;
			}

			Cursor = newCursor;
		}
		private void UpdateStatus(string newStatus)
		{
			if (InvokeRequired)
			{
				Invoke(new StatusUpdateDelegate(UpdateStatus), new object[] {newStatus});
				return;
			}

			statusLabel.Text = newStatus;
		}
		private void NotifyUser(string message, MessageBoxIcon messageBoxIcon)
		{
			if (InvokeRequired)
			{
				Invoke(new NotifyUserDelegate(NotifyUser), new object[] {message, messageBoxIcon});
				return;
			}

			MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, messageBoxIcon);
		}

		private void TestConnectionForm_Load(object sender, EventArgs e)
		{
			// Background status means this thread does not keep the process alive if the
			// application exits during a test.
			if (workerThread == null)
			{
				ThreadStart start = new ThreadStart(TestConnection);
				workerThread = new Thread(start);
				workerThread.IsBackground = true;
			}
			workerThread.Start();
		}
		private void cancelButton_Click(object sender, EventArgs e)
		{
			// The button's DialogResult closes the dialog by itself; this handler only stops a
			// worker that is still running and has not yet reported a result.
			if (!hasFinished && (workerThread != null) && workerThread.IsAlive)
			{
				hasFinished = true;
				workerThread.Abort();
			}
		}
	}
}
