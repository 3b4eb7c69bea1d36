/*
 * Tests the Windows Forms components: ExtendedListView's empty-text label and numeric sorting,
 * ControlMnemonicProvider's automatic access keys, and ActivationWizard's choice to show a window
 * or not. The wizard test saves the licence record, overwrites it, and restores it in a finally
 * block, reusing ActivationTests.WriteTrialStart.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TELTANOR.Components.Activation.BusinessLogic;
using TELTANOR.Components.Activation.Windows.Forms;
using TELTANOR.Components.Windows.Forms;
using TELTANOR.ExchangeConnector.Service;
using Xunit;

namespace Tests
{
	[Collection("Configuration")]
	public class ComponentsTests
	{
		[Fact]
		public void ListViewSortsNumbersAsNumbersAndFlipsOnSecondClick()
		{
			using (Form form = new Form())
			{
				ExtendedListView list = new ExtendedListView { View = View.Details, EmptyText = "Nothing here" };
				list.Columns.Add("Priority");
				list.Columns.Add("Name");
				form.Controls.Add(list);
				// The form is shown, and Forms.Pump is called, before the list's child label is
				// inspected.
				form.Show();
				Forms.Pump(200);
				// The empty-text label is expected to be the list's only Label child, and it must
				// hide once items exist.
				Label empty = list.Controls.OfType<Label>().Single();
				Assert.True(empty.Visible);
				Assert.Equal("Nothing here", empty.Text);

				// Compared as text, these would sort as 10, 100, 9. The expected 9, 10, 100 shows
				// the column is sorted as numbers.
				foreach (string priority in new[] { "10", "9", "100" })
					list.Items.Add(priority).SubItems.Add("b" + priority);
				Forms.Pump(200);
				Assert.False(empty.Visible);

				list.SortColumn = 0;
				list.Sort();
				Assert.Equal(new[] { "9", "10", "100" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));

				// Two clicks on the column already sorted ascending must leave it descending, with
				// the items reversed.
				Forms.Call(list, "OnColumnClick", new ColumnClickEventArgs(0));
				Forms.Call(list, "OnColumnClick", new ColumnClickEventArgs(0));
				Assert.Equal(SortOrder.Descending, list.SortOrder);
				Assert.Equal(new[] { "100", "10", "9" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
			}
		}

		[Fact]
		public void MnemonicsWithoutClashesExcludedUntouched()
		{
			using (Form form = new Form())
			{
				// The controls are set up so that "Open" takes O, which forces "Options" on to p.
				// "&Exit" already owns E, so "Every item" must take v. The excluded label must
				// keep its text unchanged.
				Button open = new Button { Text = "Open" };
				Button options = new Button { Text = "Options" };
				Button exit = new Button { Text = "&Exit" };
				Label excluded = new Label { Text = "Other" };
				GroupBox group = new GroupBox { Text = "Every item" };
				group.Controls.Add(options);
				form.Controls.AddRange(new Control[] { open, group, exit, excluded });

				ControlMnemonicProvider provider = new ControlMnemonicProvider(new System.ComponentModel.Container());
				// The mnemonics are set between BeginInit and EndInit, and the assertions follow
				// EndInit.
				provider.BeginInit();
				provider.SetUseAutoMnemonics(form, true);
				provider.SetExcludeAutoMnemonics(excluded, true);
				provider.EndInit();

				Assert.Equal("&Open", open.Text);
				Assert.Equal("E&very item", group.Text);
				Assert.Equal("O&ptions", options.Text);
				Assert.Equal("&Exit", exit.Text);
				Assert.Equal("Other", excluded.Text);
			}
		}

		[Fact]
		public void WizardPassesInTrialWithoutShowingButNotWithUnreadableRecord()
		{
			// Loads the service's assembly, as in ActivationTests, before the record path is read.
			GC.KeepAlive(typeof(ExchangeConnectorService).Assembly);
			string recordPath = new ActivationService().RecordPath;
			string saved = File.Exists(recordPath) ? File.ReadAllText(recordPath) : null;
			try
			{
				// A trial started 3 days ago must let the wizard return true without opening any
				// form.
				ActivationTests.WriteTrialStart(recordPath, 3);
				Assert.True(new ActivationWizard().Show());
				Assert.Empty(Application.OpenForms.Cast<Form>());

				// An unreadable trial start must make the wizard show a window and return false.
				File.WriteAllText(recordPath, "<Licence TrialStart=\"garbage\" Activated=\"false\" />");
				string shown = null;
				// This Windows Forms timer ticks on the UI thread while Show's window is open.
				// After 300 ms it records the text of the first open form's controls and closes
				// that form, so Show returns.
				using (Timer timer = new Timer { Interval = 300 })
				{
					timer.Tick += delegate
					{
						foreach (Form open in Application.OpenForms)
						{
							shown = String.Join(" ", open.Controls.Cast<Control>().Select(c => c.Text));
							open.Close();
							return;
						}
					};
					timer.Start();
					Assert.False(new ActivationWizard().Show());
				}
				Assert.Contains("trial has expired", shown);
			}
			finally
			{
				if (saved == null) File.Delete(recordPath); else File.WriteAllText(recordPath, saved);
			}
		}
	}
}
