/*
 * Collects one user or group name in a small modal dialog and exposes it as an
 * ActiveDirectoryObject. The four flag enums are the types of the ScopeType, ScopeFormat,
 * UplevelFilter and DownlevelFilter properties. When the dialog closes, OnClosed rebuilds
 * SelectedObjects from the trimmed text, so callers read it after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TELTANOR.Components.Windows.Forms
{
	// Stands in for the Windows directory object picker (a COM dialog this machine lacks): a plain
	// dialog in which the user types the name of a user or group. The scope and filter settings
	// are kept but not applied.

	[Flags]
	public enum ActiveDirectoryObjectPickerDialogScopeTypes
	{
		TargetComputer = 0x1,
		UplevelJoinedDomain = 0x2,
		DownLevelJoinedDomain = 0x4,
		EnterpriseDomain = 0x8,
		GlobalCatalog = 0x10,
		ExternalUplevelDomain = 0x20,
		ExternalDownlevelDomain = 0x40,
		Workgroup = 0x80,
		/// <summary>
		/// Combines the joined and external down-level scopes: 0x4 | 0x40 = 0x44.
		/// </summary>
		DownLevelDomain = DownLevelJoinedDomain | ExternalDownlevelDomain
	}

	[Flags]
	public enum ActiveDirectoryObjectPickerDialogScopeFormats
	{
		None = 0,
		Flat = 0x1,
		DownLevelName = 0x2
	}

	[Flags]
	public enum ActiveDirectoryObjectPickerDialogUplevelFilters
	{
		None = 0,
		User = 0x2,
		WellKnownInternationalPrincipals = 0x4000
	}

	[Flags]
	public enum ActiveDirectoryObjectPickerDialogDownlevelFilters
	{
		None = 0,
		User = 0x1,
		Group = 0x2,
		WellKnownPrincipals = 0x4
	}

	/// <summary>A user or group picked in the dialog.</summary>
	public class ActiveDirectoryObject
	{
		/// <summary>
		/// Kept exactly as given; the dialog passes it already trimmed.
		/// </summary>
		private readonly string name;

		public ActiveDirectoryObject(string name)
		{
			this.name = name;
		}

		public string Name { get { return name; } }
	}

	public class ActiveDirectoryObjectPickerDialog : Form
	{
		private readonly TextBox nameTextBox = new TextBox();
		/// <summary>
		/// Holds zero or one entry and is rebuilt on each close, never appended across closes.
		/// </summary>
		private readonly List<ActiveDirectoryObject> selectedObjects = new List<ActiveDirectoryObject>();
		private ActiveDirectoryObjectPickerDialogScopeTypes scopeType;
		private ActiveDirectoryObjectPickerDialogScopeFormats scopeFormat;
		private ActiveDirectoryObjectPickerDialogUplevelFilters uplevelFilter;
		private ActiveDirectoryObjectPickerDialogDownlevelFilters downlevelFilter;

		public ActiveDirectoryObjectPickerDialog()
		{
			Text = "Select User or Group";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 96);
			Label label = new Label();
			label.Text = "&Enter the name of the user or group:";
			label.Bounds = new Rectangle(8, 8, 340, 16);
			nameTextBox.Bounds = new Rectangle(8, 28, 340, 20);
			Button okButton = new Button();
			okButton.Text = "OK";
			// OK and Cancel close the dialog through their DialogResult without any check; an
			// empty name is dealt with on close.
			okButton.DialogResult = DialogResult.OK;
			okButton.Bounds = new Rectangle(192, 62, 75, 23);
			Button cancelButton = new Button();
			cancelButton.Text = "Cancel";
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Bounds = new Rectangle(273, 62, 75, 23);
			Controls.AddRange(new Control[] { label, nameTextBox, okButton, cancelButton });
			AcceptButton = okButton;
			CancelButton = cancelButton;
		}

		public ActiveDirectoryObjectPickerDialogScopeTypes ScopeType
		{
			get { return scopeType; }
			set { scopeType = value; }
		}

		public ActiveDirectoryObjectPickerDialogScopeFormats ScopeFormat
		{
			get { return scopeFormat; }
			set { scopeFormat = value; }
		}

		public ActiveDirectoryObjectPickerDialogUplevelFilters UplevelFilter
		{
			get { return uplevelFilter; }
			set { uplevelFilter = value; }
		}

		public ActiveDirectoryObjectPickerDialogDownlevelFilters DownlevelFilter
		{
			get { return downlevelFilter; }
			set { downlevelFilter = value; }
		}

		/// <summary>The picked object, when a name was entered and OK pressed.</summary>
		public IList<ActiveDirectoryObject> SelectedObjects { get { return selectedObjects; } }

		/// <summary>
		/// Runs after the dialog has closed, when DialogResult is final. The list is cleared first,
		/// so a Cancel after an earlier OK leaves it empty.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			selectedObjects.Clear();
			// For example, "  Sales Team " with OK yields one object named "Sales Team"; blank
			// text or Cancel yields none.
			if (DialogResult == DialogResult.OK && nameTextBox.Text.Trim().Length > 0)
				selectedObjects.Add(new ActiveDirectoryObject(nameTextBox.Text.Trim()));
			base.OnClosed(e);
		}
	}
}
