/*
 * Tracks root controls marked with UseAutoMnemonics and controls marked with ExcludeAutoMnemonics.
 * Roots get access keys at once, or at EndInit while initialization runs. Assignment first gathers
 * the keys that existing ampersands claim, then gives each other control the first free letter or
 * digit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace TELTANOR.Components.Windows.Forms
{
	/// <summary>
	/// Gives every button, check box, radio button, label and group box of a control that uses
	/// auto mnemonics an access key (the first letter of its text not taken yet), leaving alone
	/// the controls that already have one and those excluded.
	/// </summary>
	[ProvideProperty("UseAutoMnemonics", typeof(Control))]
	[ProvideProperty("ExcludeAutoMnemonics", typeof(Control))]
	public class ControlMnemonicProvider : Component, IExtenderProvider, ISupportInitialize
	{
		private readonly List<Control> roots = new List<Control>();
		private readonly List<Control> excluded = new List<Control>();
		private bool isInitializing;

		public ControlMnemonicProvider(IContainer container)
		{
			container.Add(this);
		}

		public bool CanExtend(object extendee)
		{
			return extendee is Control;
		}

		public bool GetUseAutoMnemonics(Control control) { return roots.Contains(control); }

		public void SetUseAutoMnemonics(Control control, bool value)
		{
			// Removing first keeps each control in the list at most once when the property is set
			// twice.
			roots.Remove(control);
			if (value)
			{
				roots.Add(control);
				// Between BeginInit and EndInit the children and their texts may not be set yet,
				// so assignment waits for EndInit.
				if (!isInitializing)
					AssignMnemonics(control);
			}
		}

		public bool GetExcludeAutoMnemonics(Control control) { return excluded.Contains(control); }

		public void SetExcludeAutoMnemonics(Control control, bool value)
		{
			excluded.Remove(control);
			if (value)
				excluded.Add(control);
		}

		public void BeginInit()
		{
			isInitializing = true;
		}

		public void EndInit()
		{
			isInitializing = false;
			foreach (Control root in roots)
				AssignMnemonics(root);
		}

		private void AssignMnemonics(Control root)
		{
			List<Control> controls = new List<Control>();
			Collect(root, controls);

			List<char> taken = new List<char>();
			foreach (Control control in controls)
			{
				int index = MnemonicIndex(control.Text);
				// Keys held by excluded controls are counted too, so no other control gets the
				// same key.
				if (index >= 0)
					taken.Add(Char.ToUpperInvariant(control.Text[index + 1]));
			}

			foreach (Control control in controls)
			{
				if (excluded.Contains(control) || MnemonicIndex(control.Text) >= 0)
					continue;
				string text = control.Text;
				for (int i = 0; i < text.Length; i++)
				{
					char key = Char.ToUpperInvariant(text[i]);
					if (Char.IsLetterOrDigit(key) && !taken.Contains(key))
					{
						taken.Add(key);
						// For example, with "&Open" present, "Options" skips the taken O and
						// becomes "O&ptions". A control whose letters and digits are all taken
						// keeps its text.
						control.Text = text.Insert(i, "&");
						break;
					}
				}
			}
		}

		private static void Collect(Control parent, List<Control> controls)
		{
			foreach (Control control in parent.Controls)
			{
				// LinkLabel derives from Label and is left out. The recursion enters every
				// control, so buttons inside panels are reached.
				if ((control is ButtonBase || control is GroupBox || (control is Label && !(control is LinkLabel))) && !String.IsNullOrEmpty(control.Text))
					controls.Add(control);
				Collect(control, controls);
			}
		}

		/// <summary>The position of the access key's ampersand, ignoring "&amp;&amp;"; -1 for none.</summary>
		private static int MnemonicIndex(string text)
		{
			// Stops one short of the end, so a trailing ampersand counts as none and index + 1
			// stays within the text. For example, "Save && &Exit" returns 8.
			for (int i = 0; i < text.Length - 1; i++)
			{
				if (text[i] == '&')
				{
					if (text[i + 1] != '&')
						return i;
					i++;
				}
			}
			return -1;
		}
	}
}
