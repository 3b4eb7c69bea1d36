/*
 * Crash dialog that tells the user the program must close and offers to send an error report. At
 * construction the window title is set to Application.ProductName, and that name also replaces a
 * placeholder in two labels. The caller sets the exception and then shows the dialog. The send
 * button mails the exception's full text before the dialog closes with OK. The underlined label
 * opens ErrorReportDetails with the same text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Net.Mail;
using System.Windows.Forms;

namespace TELTANOR.Components.ExceptionHandling.Windows.Forms
{
	internal class SendErrorReportForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label whiteBackgroundLabel;
		private System.Windows.Forms.Button dontSendButton;
		private System.Windows.Forms.Button sendErrorReportButton;
		private System.Windows.Forms.Label dataLostLabel;
		private System.Windows.Forms.Label pleaseTellTeltanorLabel;
		private System.Windows.Forms.Label errorReportLabel;
		private System.Windows.Forms.Label encounteredProblemLabel;
		private System.Windows.Forms.Label clickHereLabel;
		private System.Windows.Forms.Label fullStopLabel;
		private System.Windows.Forms.Label seeWhatContainsLabel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Stays null unless the caller sets the Exception property; both handlers below skip the
		/// exception text when it is null.
		/// </summary>
		private Exception exception;

		public SendErrorReportForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Text = Application.ProductName;
			encounteredProblemLabel.Text = encounteredProblemLabel.Text.Replace("[Product Name]", Application.ProductName);
			dataLostLabel.Text = dataLostLabel.Text.Replace("[Product Name]", Application.ProductName);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.whiteBackgroundLabel = new System.Windows.Forms.Label();
			this.encounteredProblemLabel = new System.Windows.Forms.Label();
			this.dataLostLabel = new System.Windows.Forms.Label();
			this.dontSendButton = new System.Windows.Forms.Button();
			this.sendErrorReportButton = new System.Windows.Forms.Button();
			this.pleaseTellTeltanorLabel = new System.Windows.Forms.Label();
			this.errorReportLabel = new System.Windows.Forms.Label();
			this.seeWhatContainsLabel = new System.Windows.Forms.Label();
			this.clickHereLabel = new System.Windows.Forms.Label();
			this.fullStopLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// whiteBackgroundLabel
			// 
			this.whiteBackgroundLabel.BackColor = System.Drawing.Color.White;
			this.whiteBackgroundLabel.Location = new System.Drawing.Point(0, 0);
			this.whiteBackgroundLabel.Name = "whiteBackgroundLabel";
			this.whiteBackgroundLabel.Size = new System.Drawing.Size(408, 56);
			this.whiteBackgroundLabel.TabIndex = 0;
			// 
			// encounteredProblemLabel
			// 
			this.encounteredProblemLabel.BackColor = System.Drawing.Color.White;
			this.encounteredProblemLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.encounteredProblemLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.encounteredProblemLabel.Location = new System.Drawing.Point(16, 16);
			this.encounteredProblemLabel.Name = "encounteredProblemLabel";
			this.encounteredProblemLabel.Size = new System.Drawing.Size(368, 32);
			this.encounteredProblemLabel.TabIndex = 1;
			this.encounteredProblemLabel.Text = "[Product Name] has encountered a problem and needs to close. We are sorry for the" +
				" inconvenience.";
			// 
			// dataLostLabel
			// 
			this.dataLostLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.dataLostLabel.Location = new System.Drawing.Point(16, 72);
			this.dataLostLabel.Name = "dataLostLabel";
			this.dataLostLabel.Size = new System.Drawing.Size(368, 32);
			this.dataLostLabel.TabIndex = 2;
			this.dataLostLabel.Text = "Any unsaved data will be lost. When you restart [Product Name], please check your" +
				" data to see what has been lost.";
			// 
			// dontSendButton
			// 
			this.dontSendButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.dontSendButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.dontSendButton.Location = new System.Drawing.Point(312, 208);
			this.dontSendButton.Name = "dontSendButton";
			this.dontSendButton.Size = new System.Drawing.Size(75, 23);
			this.dontSendButton.TabIndex = 6;
			this.dontSendButton.Text = "&Don\'t Send";
			// 
			// sendErrorReportButton
			// 
			this.sendErrorReportButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.sendErrorReportButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.sendErrorReportButton.Location = new System.Drawing.Point(200, 208);
			this.sendErrorReportButton.Name = "sendErrorReportButton";
			this.sendErrorReportButton.Size = new System.Drawing.Size(104, 23);
			this.sendErrorReportButton.TabIndex = 5;
			this.sendErrorReportButton.Text = "&Send Error Report";
			this.sendErrorReportButton.Click += new System.EventHandler(this.sendErrorReportButton_Click);
			// 
			// pleaseTellTeltanorLabel
			// 
			this.pleaseTellTeltanorLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.pleaseTellTeltanorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pleaseTellTeltanorLabel.Location = new System.Drawing.Point(16, 112);
			this.pleaseTellTeltanorLabel.Name = "pleaseTellTeltanorLabel";
			this.pleaseTellTeltanorLabel.Size = new System.Drawing.Size(368, 16);
			this.pleaseTellTeltanorLabel.TabIndex = 3;
			this.pleaseTellTeltanorLabel.Text = "Please tell Northwind Labs about this problem.";
			// 
			// errorReportLabel
			// 
			this.errorReportLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.errorReportLabel.Location = new System.Drawing.Point(16, 136);
			this.errorReportLabel.Name = "errorReportLabel";
			this.errorReportLabel.Size = new System.Drawing.Size(360, 32);
			this.errorReportLabel.TabIndex = 4;
			this.errorReportLabel.Text = "An error report has been created which will help us to resolve this problem. No p" +
				"ersonally identifiable information will be sent with the error report.";
			// 
			// seeWhatContainsLabel
			// 
			this.seeWhatContainsLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.seeWhatContainsLabel.Location = new System.Drawing.Point(16, 176);
			this.seeWhatContainsLabel.Name = "seeWhatContainsLabel";
			this.seeWhatContainsLabel.Size = new System.Drawing.Size(208, 16);
			this.seeWhatContainsLabel.TabIndex = 7;
			this.seeWhatContainsLabel.Text = "To see what data the error report contains,";
			// 
			// clickHereLabel
			// 
			this.clickHereLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.clickHereLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.clickHereLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.clickHereLabel.ForeColor = System.Drawing.Color.Blue;
			this.clickHereLabel.Location = new System.Drawing.Point(221, 176);
			this.clickHereLabel.Name = "clickHereLabel";
			this.clickHereLabel.Size = new System.Drawing.Size(51, 16);
			this.clickHereLabel.TabIndex = 8;
			this.clickHereLabel.Text = "click here";
			this.clickHereLabel.Click += new System.EventHandler(this.clickHereLabel_Click);
			// 
			// fullStopLabel
			// 
			this.fullStopLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fullStopLabel.Location = new System.Drawing.Point(268, 176);
			this.fullStopLabel.Name = "fullStopLabel";
			this.fullStopLabel.Size = new System.Drawing.Size(8, 16);
			this.fullStopLabel.TabIndex = 9;
			this.fullStopLabel.Text = ".";
			// 
			// SendErrorReportForm
			// 
			this.AcceptButton = this.sendErrorReportButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.dontSendButton;
			this.ClientSize = new System.Drawing.Size(402, 240);
			this.Controls.Add(this.fullStopLabel);
			this.Controls.Add(this.clickHereLabel);
			this.Controls.Add(this.seeWhatContainsLabel);
			this.Controls.Add(this.errorReportLabel);
			this.Controls.Add(this.pleaseTellTeltanorLabel);
			this.Controls.Add(this.sendErrorReportButton);
			this.Controls.Add(this.dontSendButton);
			this.Controls.Add(this.dataLostLabel);
			this.Controls.Add(this.encounteredProblemLabel);
			this.Controls.Add(this.whiteBackgroundLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SendErrorReportForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.MainForm_Paint);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		public Exception Exception
		{
			set
			{
				this.exception = value;
			}
		}

		/// <summary>
		/// Draws a gray line and then a white line at the bottom edge of the white banner label, at
		/// y 56 and 57 for its 408x56 size, which forms a divider. Both pens are created on every
		/// paint and disposed of at the end.
		/// </summary>
		private void MainForm_Paint(object sender, PaintEventArgs e)
		{
			Pen blackPen = new Pen(Color.Gray, 1);
			Pen whitePen = new Pen(Color.White, 1);
			
			// gray line
			e.Graphics.DrawLine(blackPen, 0, whiteBackgroundLabel.Height, 
				whiteBackgroundLabel.Width, whiteBackgroundLabel.Height);
			
			// white line
			e.Graphics.DrawLine(whitePen, 0, whiteBackgroundLabel.Height + 1, 
				whiteBackgroundLabel.Width, whiteBackgroundLabel.Height + 1);

			blackPen.Dispose();
			whitePen.Dispose();
		}

		/// <summary>
		/// Runs on click, and the button's DialogResult then closes the form with OK. Nothing is
		/// sent when no exception was set. Only SmtpException is caught, so any other exception
		/// thrown by the client or Send leaves this handler.
		/// </summary>
		private void sendErrorReportButton_Click(object sender, EventArgs e)
		{
			if (exception != null)
			{
				MailMessage mailMessage = new MailMessage();
				mailMessage.To.Add("info@northwindlabs.example");
				mailMessage.From = new MailAddress("info@northwindlabs.example");
				mailMessage.Subject = Application.ProductName + " " + Application.ProductVersion + " - Error Report";
				mailMessage.Body = exception.ToString();

				try
				{
					SmtpClient smtp = new SmtpClient();
					smtp.Send(mailMessage);
				}
				catch (SmtpException)
				{
					// Not much we can do here...
				}
			}
		}

		/// <summary>
		/// Opens the details dialog modally over this one, with an empty box when no exception was
		/// set. ShowDialog does not dispose the form it closes, so Dispose is called here.
		/// </summary>
		private void clickHereLabel_Click(object sender, System.EventArgs e)
		{
			ErrorReportDetails errorReportDetails = new ErrorReportDetails();
			if (exception != null)
			{
				errorReportDetails.ExceptionDetails = exception.ToString();
			}
			errorReportDetails.ShowDialog();
			errorReportDetails.Dispose();
		}
	}
}
