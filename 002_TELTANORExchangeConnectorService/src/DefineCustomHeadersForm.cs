/*
 * Lets the user edit the list of custom header names used to search for recipients. On load the
 * list is filled from the keys of Configuration.CustomRecipientHeaders. The user adds names from
 * the text box, and removes or renames the selected entry in place. OK rewrites that collection
 * from the list's texts, each with a null value. Cancel closes through its DialogResult and leaves
 * the configuration untouched. The Add, Remove and Rename buttons are enabled or disabled from the
 * text box contents and the list selection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TELTANOR.Components.Windows.Forms;
using TELTANOR.ExchangeConnector.BusinessLogic;

namespace TELTANOR.ExchangeConnector.ServiceManager
{
	public class DefineCustomHeadersForm : Form
	{
		private string additionalPropertyName;
		private Guid additionalPropertyValue;
		private IContainer components;
		private Label label1;
		private Button renameButton;
		private ExtendedListView listView;
		private ExtendedColumnHeader extendedColumnHeader;
		private Button cancelButton;
		private Button okButton;
		private Button removeButton;
		private TextBox textBox;
		private Button addButton;

		public DefineCustomHeadersForm()
		{
			InitializeComponent();
		}
		public string DisplayMember
		{
			get { return extendedColumnHeader.MappingName; }
			set { extendedColumnHeader.MappingName = value; }
		}
		public string ValueMember
		{
			get { return listView.ValueMember; }
			set { listView.ValueMember = value; }
		}
		public int MaxLength
		{
			get { return textBox.MaxLength; }
			set { textBox.MaxLength = value; }
		}

		public string AdditionalPropertyName
		{
			get { return additionalPropertyName; }
			set { additionalPropertyName = value; }
		}
		public Guid AdditionalPropertyValue
		{
			get { return additionalPropertyValue; }
			set { additionalPropertyValue = value; }
		}

		/// <summary>
		/// Expects exactly one selected item. Remove is only enabled while there is a selection,
		/// and MultiSelect is off, so index 0 is that item. The text is copied into the text box
		/// before removal so the user can correct it and add it again.
		/// </summary>
		private void RemoveSelectedItem()
		{
			textBox.Text = listView.SelectedItems[0].Text;

			listView.Items.RemoveAt(listView.SelectedIndices[0]);
			removeButton.Enabled = false;
			renameButton.Enabled = false;
			textBox.Focus();
		}

		/// <summary>
		/// Only the collection's keys are shown; its values are not loaded here, and OK writes
		/// every value back as null.
		/// </summary>
		private void DefineCustomHeadersForm_Load(object sender, EventArgs e)
		{
			foreach (string header in Configuration.CustomRecipientHeaders.Keys)
			{					
				listView.Items.Add(header);
			}
		}
		private void listView_DoubleClick(object sender, EventArgs e)
		{
			if (listView.SelectedItems.Count > 0)
			{
				listView.SelectedItems[0].BeginEdit();
			}
		}
		private void listView_SelectedIndexChanged(object sender, EventArgs e)
		{
			removeButton.Enabled = listView.SelectedItems.Count > 0;
			renameButton.Enabled = listView.SelectedItems.Count > 0;
		}
		/// <summary>
		/// A null Label means the in-place edit ended without a new text, so the edit is cancelled
		/// and the item keeps its old text.
		/// </summary>
		private void listView_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
			if (e.Label == null)
			{
				e.CancelEdit = true;
			}
		}

		/// <summary>
		/// The duplicate check uses String.Equals, which is case-sensitive, so "X-To" and "x-to"
		/// can both be added. Selecting the new item raises SelectedIndexChanged, which enables
		/// Remove and Rename for it.
		/// </summary>
		private void addButton_Click(object sender, EventArgs e)
		{
			string message;

			foreach (ListViewItem item in listView.Items)
			{
				if (item.Text.Equals(textBox.Text))
				{
					message = String.Format("The item '{0}' already exists in this list.", textBox.Text);
					System.Windows.Forms.MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
			}

			listView.Items.Add(textBox.Text);
			listView.Items[listView.Items.Count - 1].Selected = true;
		}
		private void removeButton_Click(object sender, EventArgs e)
		{
			RemoveSelectedItem();
		}
		private void renameButton_Click(object sender, EventArgs e)
		{
			listView.SelectedItems[0].BeginEdit();
		}
		/// <summary>
		/// Any non-empty text enables Add, including text made only of spaces.
		/// </summary>
		private void textBox_TextChanged(object sender, EventArgs e)
		{
			addButton.Enabled = (textBox.Text.Length > 0);
		}
		/// <summary>
		/// The collection is cleared first and then rebuilt from the list. A rename can make two
		/// entries equal, and ContainsKey keeps only the first of them.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			Configuration.CustomRecipientHeaders.Clear();

			foreach (ListViewItem item in listView.Items)
			{
				if (!Configuration.CustomRecipientHeaders.ContainsKey(item.Text))
				{
					Configuration.CustomRecipientHeaders.Add(item.Text, null);
				}
			}

			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Add, Remove and Rename start disabled. The list allows single selection only and
		/// in-place label editing, which Rename and double-click rely on.
		/// </summary>
		private void InitializeComponent()
		{
			label1 = new Label();
			renameButton = new Button();
			listView = new ExtendedListView();
			extendedColumnHeader = new ExtendedColumnHeader();
			cancelButton = new Button();
			okButton = new Button();
			removeButton = new Button();
			textBox = new TextBox();
			addButton = new Button();
			SuspendLayout();
			// 
			// label1
			// 
			label1.Location = new Point(8, 8);
			label1.Name = "label1";
			label1.Size = new Size(200, 16);
			label1.TabIndex = 0;
			label1.Text = "Custom headers to search for recipients:";
			// 
			// renameButton
			// 
			renameButton.Enabled = false;
			renameButton.Location = new Point(168, 56);
			renameButton.Name = "renameButton";
			renameButton.Size = new Size(75, 23);
			renameButton.TabIndex = 4;
			renameButton.Text = "Rename";
			renameButton.UseVisualStyleBackColor = true;
			renameButton.Click += new EventHandler(renameButton_Click);
			// 
			// listView
			// 
			listView.Columns.Add(extendedColumnHeader);
			listView.FullRowSelect = true;
			listView.HeaderStyle = ColumnHeaderStyle.None;
			listView.HideSelection = false;
			listView.LabelEdit = true;
			listView.Location = new Point(8, 88);
			listView.MultiSelect = false;
			listView.Name = "listView";
			listView.ShowGroups = false;
			listView.Size = new Size(264, 240);
			listView.TabIndex = 5;
			listView.UseCompatibleStateImageBehavior = false;
			listView.View = View.Details;
			listView.AfterLabelEdit += new LabelEditEventHandler(listView_AfterLabelEdit);
			listView.SelectedIndexChanged += new EventHandler(listView_SelectedIndexChanged);
			listView.DoubleClick += new EventHandler(listView_DoubleClick);
			// 
			// extendedColumnHeader
			// 
			extendedColumnHeader.Text = "";
			extendedColumnHeader.Width = 260;
			// 
			// cancelButton
			// 
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(192, 336);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new Size(75, 23);
			cancelButton.TabIndex = 7;
			cancelButton.Text = "Cancel";
			// 
			// okButton
			// 
			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new Point(112, 336);
			okButton.Name = "okButton";
			okButton.Size = new Size(75, 23);
			okButton.TabIndex = 6;
			okButton.Text = "OK";
			okButton.Click += new EventHandler(okButton_Click);
			// 
			// removeButton
			// 
			removeButton.Enabled = false;
			removeButton.Location = new Point(88, 56);
			removeButton.Name = "removeButton";
			removeButton.Size = new Size(75, 23);
			removeButton.TabIndex = 3;
			removeButton.Text = "Remove";
			removeButton.Click += new EventHandler(removeButton_Click);
			// 
			// textBox
			// 
			textBox.Location = new Point(8, 32);
			textBox.Name = "textBox";
			textBox.Size = new Size(264, 20);
			textBox.TabIndex = 1;
			textBox.TextChanged += new EventHandler(textBox_TextChanged);
			// 
			// addButton
			// 
			addButton.Enabled = false;
			addButton.Location = new Point(8, 56);
			addButton.Name = "addButton";
			addButton.Size = new Size(75, 23);
			addButton.TabIndex = 2;
			addButton.Text = "Add";
			addButton.Click += new EventHandler(addButton_Click);
			// 
			// DefineCustomHeadersForm
			// 
			AcceptButton = okButton;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = cancelButton;
			ClientSize = new Size(280, 368);
			Controls.Add(renameButton);
			Controls.Add(listView);
			Controls.Add(cancelButton);
			Controls.Add(okButton);
			Controls.Add(removeButton);
			Controls.Add(textBox);
			Controls.Add(addButton);
			Controls.Add(label1);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DefineCustomHeadersForm";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Define Custom Headers";
			Load += new EventHandler(DefineCustomHeadersForm_Load);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
