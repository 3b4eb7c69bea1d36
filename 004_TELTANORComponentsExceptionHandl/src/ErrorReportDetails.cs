/*
 * Shows text supplied from outside in a read-only, multiline, vertically scrolling box inside a
 * fixed modal dialog centred on its parent. Its only button closes the dialog with a Cancel
 * result, whether clicked or triggered by Enter or Escape.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TELTANOR.Components.ExceptionHandling.Windows.Forms
{
	/// <summary>
	/// Summary description for ErrorReportDetails.
	/// </summary>
	internal class ErrorReportDetails : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox exceptionDetailsTextBox;
		private System.Windows.Forms.Button okButton;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ErrorReportDetails()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public string ExceptionDetails
		{
			set
			{
				// Set this after construction and before ShowDialog. The constructor already
				// created the box through InitializeComponent, so the field is not null here.
				exceptionDetailsTextBox.Text = value;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.exceptionDetailsTextBox = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// exceptionDetailsTextBox
			// 
			this.exceptionDetailsTextBox.Location = new System.Drawing.Point(8, 16);
			this.exceptionDetailsTextBox.Multiline = true;
			this.exceptionDetailsTextBox.Name = "exceptionDetailsTextBox";
			this.exceptionDetailsTextBox.ReadOnly = true;
			this.exceptionDetailsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.exceptionDetailsTextBox.Size = new System.Drawing.Size(384, 168);
			this.exceptionDetailsTextBox.TabIndex = 0;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.okButton.Location = new System.Drawing.Point(312, 192);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			// 
			// ErrorReportDetails
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(401, 225);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.exceptionDetailsTextBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ErrorReportDetails";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Error Report Details";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
