/*
 * Drives activation from one lazily initialized ActivationService that ActivationWizard and
 * AboutDialog share. Show returns at once for an activated or trial copy; otherwise it opens a
 * modal dialog that shows the request code. Activate sends the typed code through ValidateWeb and
 * closes that dialog only when the code is accepted. AboutDialog reads the same service to show
 * the licence state, opens the activation dialog and refreshes its label afterwards.
 */
using System;
using System.Drawing;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using TELTANOR.AutoUpdate.Windows.Forms;
using TELTANOR.Components.Activation.BusinessLogic;

namespace TELTANOR.Components.Activation.Windows.Forms
{
	/// <summary>
	/// Asks for activation once the trial is over: shows the request code and takes the
	/// activation code, which the activation server must accept.
	/// </summary>
	public class ActivationWizard
	{
		/// <summary>
		/// There is one service per wizard, and AboutDialog reaches it through the wizard, so both
		/// see the same licence state.
		/// </summary>
		private readonly ActivationService activationService = new ActivationService();
		private bool isInitialized;

		public ActivationService ActivationService
		{
			get
			{
				// Initialize runs on first access and is tried again on every later access for as
				// long as it returns false.
				if (!isInitialized)
					isInitialized = activationService.Initialize();
				return activationService;
			}
		}

		/// <summary>
		/// True at once while the product is activated or in its trial; otherwise, and when the
		/// licence record can't be read, asks for activation and tells whether it succeeded.
		/// </summary>
		public bool Show()
		{
			if (ActivationService.HasActivated || IsInTrial)
				return true;
			return ShowActivation(null);
		}

		/// <summary>Whether days of the trial remain; never when the licence record can't be read.</summary>
		private bool IsInTrial
		{
			// The ActivationService getter runs before isInitialized is read, so the flag reflects
			// this access's initialization. A failed initialization makes this false whatever
			// DaysRemaining holds, and Show then asks for activation.
			get { return ActivationService.DaysRemaining > 0 && isInitialized; }
		}

		/// <summary>Shows the activation dialog; true when the product was activated.</summary>
		public bool ShowActivation(IWin32Window owner)
		{
			using (Form dialog = new Form())
			{
				dialog.Text = Application.ProductName + " Activation";
				dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
				dialog.MaximizeBox = dialog.MinimizeBox = false;
				dialog.StartPosition = FormStartPosition.CenterScreen;
				dialog.ClientSize = new Size(420, 190);
				// For example, 12 remaining days gives "12 days of the trial remain.", while zero
				// days or a failed initialization gives the expired text.
				string state = IsInTrial
					? String.Format("{0} days of the trial remain.", ActivationService.DaysRemaining)
					: "The 30 day trial has expired.";
				Label info = new Label();
				info.Bounds = new Rectangle(8, 8, 404, 44);
				info.Text = state + " To activate, send the request code to TELTANOR and enter the activation code you receive.";
				Label requestLabel = new Label();
				requestLabel.Bounds = new Rectangle(8, 60, 110, 16);
				requestLabel.Text = "Request code:";
				TextBox requestTextBox = new TextBox();
				requestTextBox.Name = "requestCodeTextBox";
				requestTextBox.Bounds = new Rectangle(120, 58, 292, 20);
				requestTextBox.ReadOnly = true;
				// Read-only, so the code can be selected and copied but not changed.
				requestTextBox.Text = ActivationService.RequestCode;
				Label codeLabel = new Label();
				codeLabel.Bounds = new Rectangle(8, 92, 110, 16);
				codeLabel.Text = "&Activation code:";
				TextBox codeTextBox = new TextBox();
				codeTextBox.Name = "activationCodeTextBox";
				codeTextBox.Bounds = new Rectangle(120, 90, 292, 20);
				Button activateButton = new Button();
				activateButton.Name = "activateButton";
				activateButton.Text = "Acti&vate";
				activateButton.Bounds = new Rectangle(256, 156, 75, 23);
				Button cancelButton = new Button();
				cancelButton.Name = "cancelButton";
				cancelButton.Text = "Cancel";
				cancelButton.DialogResult = DialogResult.Cancel;
				cancelButton.Bounds = new Rectangle(337, 156, 75, 23);
				// The Activate button has no DialogResult of its own, so a rejected code leaves
				// the dialog open for another try. Only success sets OK, which closes the modal
				// dialog.
				activateButton.Click += delegate
				{
					if (Activate(dialog, codeTextBox.Text.Trim()))
						dialog.DialogResult = DialogResult.OK;
				};
				dialog.Controls.AddRange(new Control[] { info, requestLabel, requestTextBox, codeLabel, codeTextBox, activateButton, cancelButton });
				dialog.AcceptButton = activateButton;
				dialog.CancelButton = cancelButton;
				// Cancel or closing the window gives Cancel, so the result is false.
				return dialog.ShowDialog(owner) == DialogResult.OK;
			}
		}

		/// <summary>
		/// Returns true only when the server accepts the code. An invalid code and a WebException
		/// each end in one error box and false; other exceptions from ValidateWeb are not caught
		/// here.
		/// </summary>
		private bool Activate(IWin32Window owner, string activationCode)
		{
			string message;
			try
			{
				if (ActivationService.ValidateWeb(activationCode))
				{
					MessageBox.Show(owner, "Thank you. " + Application.ProductName + " has been activated.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return true;
				}
				message = "The activation code is not valid.";
			}
			catch (WebException ex)
			{
				message = "The activation server did not accept the activation code.\r\nDetails: " + ex.Message;
			}
			MessageBox.Show(owner, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			return false;
		}
	}

	/// <summary>
	/// The product's name, version and licence state, with Activate and Check for Update buttons.
	/// </summary>
	public class AboutDialog : Form
	{
		private readonly ActivationWizard activationWizard;
		private readonly Label licenceLabel = new Label();
		private readonly Button activateButton = new Button();
		private readonly Button checkForUpdateButton = new Button();

		public AboutDialog(ActivationWizard activationWizard)
		{
			this.activationWizard = activationWizard;
			Text = "About " + Application.ProductName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			ClientSize = new Size(360, 150);
			Label nameLabel = new Label();
			nameLabel.Bounds = new Rectangle(8, 8, 344, 20);
			nameLabel.Text = Application.CompanyName + " " + Application.ProductName;
			nameLabel.Font = new Font(Font, FontStyle.Bold);
			Label versionLabel = new Label();
			versionLabel.Bounds = new Rectangle(8, 32, 344, 16);
			versionLabel.Text = "Version " + Application.ProductVersion;
			licenceLabel.Bounds = new Rectangle(8, 56, 344, 32);
			licenceLabel.Name = "licenceLabel";
			activateButton.Text = "&Activate...";
			activateButton.Bounds = new Rectangle(8, 116, 100, 23);
			// Whatever the activation dialog returned, the label and button are then refreshed
			// from the service.
			activateButton.Click += delegate { activationWizard.ShowActivation(this); ShowLicence(); };
			checkForUpdateButton.Text = "Check for &Update";
			checkForUpdateButton.Bounds = new Rectangle(114, 116, 110, 23);
			// Passes the shared service's ProductID to the update check.
			checkForUpdateButton.Click += delegate { UpdateClient.CheckForUpdates(this, activationWizard.ActivationService.ProductID); };
			Button okButton = new Button();
			okButton.Text = "OK";
			okButton.DialogResult = DialogResult.OK;
			okButton.Bounds = new Rectangle(277, 116, 75, 23);
			Controls.AddRange(new Control[] { nameLabel, versionLabel, licenceLabel, activateButton, checkForUpdateButton, okButton });
			AcceptButton = CancelButton = okButton;
		}

		public bool ShowActivate
		{
			get { return activateButton.Visible; }
			set { activateButton.Visible = value; }
		}

		public bool ShowCheckForUpdate
		{
			get { return checkForUpdateButton.Visible; }
			set { checkForUpdateButton.Visible = value; }
		}

		protected override void OnLoad(EventArgs e)
		{
			// Filled before base.OnLoad raises Load, so Load handlers already see the licence
			// text.
			ShowLicence();
			base.OnLoad(e);
		}

		private void ShowLicence()
		{
			ActivationService service = activationWizard.ActivationService;
			licenceLabel.Text = service.HasActivated ? "This copy is activated." : String.Format("Trial version: {0} days remaining.", service.DaysRemaining);
			// Once the copy is activated, the Activate button stays disabled.
			activateButton.Enabled = !service.HasActivated;
		}
	}
}
