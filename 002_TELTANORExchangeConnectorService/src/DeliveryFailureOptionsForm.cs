/*
 * Builds a fixed dialog over the shared Configuration settings for tagging messages that go to the
 * fallback recipient. The constructor loads the flag and tag into the controls, and OK checks
 * them, copies them back into Configuration and writes it out. The tag box is enabled only while
 * the check box is ticked.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using TELTANOR.ExchangeConnector.BusinessLogic;

namespace TELTANOR.ExchangeConnector.ServiceManager
{
	/// <summary>
	/// Sets whether, and with which tag, the subject of a message is marked when it goes to the
	/// fallback recipient because no recipient was detected. OK saves the configuration.
	/// </summary>
	public class DeliveryFailureOptionsForm : Form
	{
		private readonly CheckBox tagCheckBox = new CheckBox();
		private readonly TextBox tagTextBox = new TextBox();

		public DeliveryFailureOptionsForm()
		{
			Text = "Delivery Failure Message Tagging";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 120);
			Label infoLabel = new Label();
			infoLabel.Bounds = new Rectangle(8, 8, 344, 30);
			infoLabel.Text = "When no recipient is detected and a message is delivered to the fallback recipient:";
			tagCheckBox.Bounds = new Rectangle(8, 42, 344, 20);
			tagCheckBox.Text = "&Tag the subject of the message with:";
			tagCheckBox.CheckedChanged += delegate { tagTextBox.Enabled = tagCheckBox.Checked; };
			tagTextBox.Bounds = new Rectangle(26, 64, 326, 20);
			Button okButton = new Button();
			okButton.Text = "OK";
			okButton.Bounds = new Rectangle(196, 92, 75, 23);
			okButton.Click += okButton_Click;
			Button cancelButton = new Button();
			cancelButton.Text = "Cancel";
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Bounds = new Rectangle(277, 92, 75, 23);
			Controls.AddRange(new Control[] { infoLabel, tagCheckBox, tagTextBox, okButton, cancelButton });
			AcceptButton = okButton;
			CancelButton = cancelButton;
			tagTextBox.Text = Configuration.DeliveryFailureTag;
			tagCheckBox.Checked = Configuration.TagDeliveryFailureMessages;
			// Setting Checked raises CheckedChanged only when the value changes, so this line is
			// needed. When the flag loads as false the check box stays unchecked, no event fires,
			// and the text box would otherwise stay enabled.
			tagTextBox.Enabled = tagCheckBox.Checked;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// A tag of only spaces counts as empty, and the dialog stays open so it can be
			// corrected.
			if (tagCheckBox.Checked && tagTextBox.Text.Trim().Length == 0)
			{
				MessageBox.Show("You must enter the tag.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// The values go into Configuration before WriteXml because WriteXml saves what
			// Configuration holds.
			Configuration.TagDeliveryFailureMessages = tagCheckBox.Checked;
			Configuration.DeliveryFailureTag = tagTextBox.Text.Trim();
			try
			{
				Configuration.WriteXml();
			}
			catch (IOException ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (XmlException ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Also reached after a failed write, so the dialog closes with OK and the new values
			// stay in memory.
			DialogResult = DialogResult.OK;
		}
	}
}
