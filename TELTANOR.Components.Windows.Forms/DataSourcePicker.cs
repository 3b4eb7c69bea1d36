/*
 * Lays out five rows top to bottom and maps their values to and from a SQL Server connection
 * string through SqlConnectionStringBuilder. The Windows authentication check box disables the
 * user name and password boxes while it is ticked.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TELTANOR.Components.Windows.Forms
{
	/// <summary>
	/// Picks a SQL Server data source: server, database and either Windows authentication or a
	/// user name and password, read and written as a connection string.
	/// </summary>
	public class DataSourcePicker : UserControl
	{
		private readonly TextBox serverTextBox = new TextBox();
		private readonly TextBox databaseTextBox = new TextBox();
		private readonly CheckBox integratedSecurityCheckBox = new CheckBox();
		private readonly TextBox userTextBox = new TextBox();
		private readonly TextBox passwordTextBox = new TextBox();
		private bool showBrowse = true;
		private bool showProvider = true;

		public DataSourcePicker()
		{
			int y = 0;
			foreach (Control[] row in new Control[][] {
				new Control[] { CreateLabel("Server:"), serverTextBox },
				new Control[] { CreateLabel("Database:"), databaseTextBox },
				new Control[] { integratedSecurityCheckBox },
				new Control[] { CreateLabel("User name:"), userTextBox },
				new Control[] { CreateLabel("Password:"), passwordTextBox } })
			{
				// Labels are 80 pixels wide and 3 pixels lower so they line up with the 20 pixel
				// boxes at x 84; the lone check box row spans 300 pixels.
				row[0].SetBounds(0, y + 3, row.Length == 1 ? 300 : 80, 20);
				if (row.Length == 2)
					row[1].SetBounds(84, y, 200, 20);
				Controls.AddRange(row);
				// Five rows at 24 pixels each give the control a height of 120.
				y += 24;
			}
			integratedSecurityCheckBox.Text = "Use Windows authentication";
			integratedSecurityCheckBox.CheckedChanged += delegate { userTextBox.Enabled = passwordTextBox.Enabled = !integratedSecurityCheckBox.Checked; };
			passwordTextBox.UseSystemPasswordChar = true;
			Size = new Size(290, y);
		}

		private static Label CreateLabel(string text)
		{
			Label label = new Label();
			label.Text = text;
			return label;
		}

		public string ConnectionString
		{
			get
			{
				SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
				builder.DataSource = serverTextBox.Text;
				builder.InitialCatalog = databaseTextBox.Text;
				builder.IntegratedSecurity = integratedSecurityCheckBox.Checked;
				// With Windows authentication the user name and password are left out of the
				// string, even when the boxes hold text.
				if (!integratedSecurityCheckBox.Checked)
				{
					builder.UserID = userTextBox.Text;
					builder.Password = passwordTextBox.Text;
				}
				return builder.ConnectionString;
			}
			set
			{
				// The string is parsed before any box changes, so a string the builder rejects
				// leaves the fields as they were.
				SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(value);
				serverTextBox.Text = builder.DataSource;
				databaseTextBox.Text = builder.InitialCatalog;
				// A change of Checked raises CheckedChanged, which enables or disables the user
				// name and password boxes to match.
				integratedSecurityCheckBox.Checked = builder.IntegratedSecurity;
				// These are filled even under Windows authentication, where the boxes are only
				// disabled.
				userTextBox.Text = builder.UserID;
				passwordTextBox.Text = builder.Password;
			}
		}

		public bool UseIntegratedSecurity
		{
			get { return integratedSecurityCheckBox.Checked; }
			set { integratedSecurityCheckBox.Checked = value; }
		}

		/// <summary>Whether a browse button for servers on the network is offered; none is here.</summary>
		public bool ShowBrowse
		{
			get { return showBrowse; }
			set { showBrowse = value; }
		}

		/// <summary>Whether a choice of data provider is offered; SQL Server is the only one here.</summary>
		public bool ShowProvider
		{
			get { return showProvider; }
			set { showProvider = value; }
		}
	}
}
